using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;

namespace S7200engine
{
    /// <summary>
    /// A named byte area of the controller. Words and double words are stored big-endian; bit 0 is
    /// the lowest bit of its byte. The name is the key the area is saved and loaded under.
    /// </summary>
    internal class Memory
    {
        internal static int m_Num;
        internal String m_Name;
        internal Byte[] m_RawData;
        internal readonly object RWlock = new object();

        /// <summary>
        /// Large enough for the timer layout (1 ms snapshots up to byte 1280 + 4 * 255 + 3) and for
        /// the 362-byte system block.
        /// </summary>
        internal Memory()
            : this(PLCMemoryType.V, String.Empty, 1280 + 4 * 256)
        {
        }

        internal Memory(PLCMemoryType Type, String Name, Int32 Size)
            : this(Type, Name, new Byte[Size])
        {
        }

        internal Memory(PLCMemoryType Type, String Name, Byte[] RawData)
        {
            m_Name = Name;
            m_RawData = RawData;
        }

        internal Byte ReadByte(int nByteOffset)
        {
            return m_RawData[nByteOffset];
        }

        internal virtual UInt16 ReadWord(int nByteOffset)
        {
            return (UInt16)((m_RawData[nByteOffset] << 8) | m_RawData[nByteOffset + 1]);
        }

        internal UInt32 ReadDWord(int nByteOffset)
        {
            return (UInt32)((m_RawData[nByteOffset] << 24) | (m_RawData[nByteOffset + 1] << 16)
                | (m_RawData[nByteOffset + 2] << 8) | m_RawData[nByteOffset + 3]);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal virtual bool ReadBoolean(int nByteOffset, int nBitOffset)
        {
            return (m_RawData[nByteOffset] & (1 << nBitOffset)) != 0;
        }

        internal void Write(int Offset, Byte value)
        {
            m_RawData[Offset] = value;
        }

        internal virtual void Write(int Offset, UInt16 value)
        {
            m_RawData[Offset] = (Byte)(value >> 8);
            m_RawData[Offset + 1] = (Byte)value;
        }

        internal void Write(int Offset, UInt32 value)
        {
            m_RawData[Offset] = (Byte)(value >> 24);
            m_RawData[Offset + 1] = (Byte)(value >> 16);
            m_RawData[Offset + 2] = (Byte)(value >> 8);
            m_RawData[Offset + 3] = (Byte)value;
        }

        internal virtual void Write(int Offset, int nBitOffset, [MarshalAs(UnmanagedType.U1)]bool value)
        {
            if (value)
                m_RawData[Offset] |= (Byte)(1 << nBitOffset);
            else
                m_RawData[Offset] &= (Byte)~(1 << nBitOffset);
        }

        /// <summary>
        /// Sets or resets nNum bits from nByteNumber.nBitNumber on; a range running past the end of
        /// the area changes nothing and throws.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal virtual bool SR(int nByteNumber, int nBitNumber, int nNum, [MarshalAs(UnmanagedType.U1)]bool bValue)
        {
            int AddressValue = nByteNumber * 8 + nBitNumber;

            if (AddressValue + nNum > m_RawData.Length * 8)
            {
                throw new OperandOutOfRangeException();
            }

            for (int i = AddressValue; i < AddressValue + nNum; i++)
            {
                Write(i / 8, i % 8, bValue);
            }
            return true;
        }

        internal void WriteStringWOlen(int Offset, String value)
        {
            Encoding.ASCII.GetBytes(value, 0, value.Length, m_RawData, Offset);
        }

        internal void Save(SerializationInfo info)
        {
            info.AddValue(m_Name, m_RawData, typeof(Byte[]));
        }

        internal static Memory Load(SerializationInfo info, String Name)
        {
            return new Memory(PLCMemoryType.V, Name, (Byte[])info.GetValue(Name, typeof(Byte[])));
        }
    }
}
