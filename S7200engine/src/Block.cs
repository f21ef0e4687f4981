/*
 * Gives indexed access to a raw byte image laid out as a fixed 36-byte header, then a body whose
 * length is stored big-endian in header bytes 34 and 35, then a tailer that follows the body. Body
 * and tailer offsets are recomputed from the raw data on every access, so changing bytes 34 and 35
 * moves the tailer at once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace S7200engine
{
    class Block
    {
		internal Memory m_Memory;
		internal UInt16 m_ToalLenght;
		internal static UInt16 m_HeaderOffset = 0;
		internal static UInt16 m_HeaderLenght = 36;
		internal unsafe byte* m_Header;
		internal unsafe byte* m_Config;

		/// <summary>
		/// Leaves m_Header and m_Config unset, so only the index accessors work on blocks built
		/// this way.
		/// </summary>
		internal Block(Memory Memory, UInt16 ToalLenght)
		{
			m_Memory = Memory;
			m_ToalLenght = ToalLenght;
		}

		/// <summary>
		/// The raw data stays pinned, so writes through m_Header and m_Config land in it.
		/// </summary>
		internal unsafe Block()
		{
			m_Memory = new Memory();
			m_ToalLenght = m_HeaderLenght;
			m_Header = (byte*)GCHandle.Alloc(m_Memory.m_RawData, GCHandleType.Pinned).AddrOfPinnedObject();
			m_Config = m_Header + m_BodyOffset;
		}

		internal UInt16 m_BodyOffset 
		{
			get
			{
				return m_HeaderLenght;
			}
		}

		internal UInt16 m_BodyLenght
		{
			get
			{
				// Example: byte 34 = 0x01 and byte 35 = 0x20 give 288, so m_TailerOffset is 36 +
				// 288 = 324.
				return (UInt16)((m_Memory.m_RawData[34] << 8) | m_Memory.m_RawData[35]);
			}
		}
		internal UInt16 m_TailerOffset
		{
			get
			{
				return (UInt16)(m_BodyOffset + m_BodyLenght);
			}
		}


		internal byte get_m_Header(int index)
		{
			return m_Memory.m_RawData[index];
		}

		internal void set_m_Header(int index, byte value)
		{
			m_Memory.m_RawData[index] = value;
		}

		internal byte get_m_Body(int index)
		{
			return m_Memory.m_RawData[index + m_BodyOffset];
		}

		internal void set_m_Body(int index, byte value)
		{
			m_Memory.m_RawData[index + m_BodyOffset] = value;
		}

		[IndexerName("m_Tailer")]
		internal byte this[int index]
		{
			get
			{
				return m_Memory.m_RawData[index + m_TailerOffset];
			}
			set
			{
				m_Memory.m_RawData[index + m_TailerOffset] = value;
			}
		}
    }
}
