/*
 * Treats a block's body as its data area, starting after the 36-byte header, with its length read
 * from header bytes 34-35.
 */
using System;

namespace S7200engine
{
    class DataBlock : Block
    {
		internal DataBlock(Memory Memory, UInt16 ToalLenght)
			: base(Memory, ToalLenght)
		{
		}

		internal DataBlock()
		{
			// The base Block() constructor has already created and pinned a new Memory, so
			// m_Memory is set here.
			m_Memory.m_Name = "i_rs";
		}

		/// <summary>
		/// Data bytes occupy the block body.
		/// </summary>
		internal UInt16 m_DataOffset
		{
			get
			{
				return m_BodyOffset;
			}
		}

		internal UInt16 m_DataLenght
		{
			get
			{
				return m_BodyLenght;
			}
		}

    }
}
