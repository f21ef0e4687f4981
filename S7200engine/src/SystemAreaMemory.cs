/*
 * Wraps a Memory buffer as a system area. Its constructors preload a fixed ASCII identification
 * text, and its properties read and write error and mode values at constant offsets through the
 * base ReadWord, ReadByte and Write calls. The only linked state is between the non-fatal error
 * line number and its existence word, which the line-number setter keeps in step.
 */
using System;

namespace S7200engine
{
    internal sealed class SystemAreaMemory : Memory
    {
        /// <summary>
        /// Bytes 0x00 to 0x13 are stored one at a time straight into m_RawData. Then "0000" is
        /// handed to WriteStringWOlen starting at 0x14, directly after them. Any caller data in
        /// that leading range is replaced, and the buffer must be long enough to hold the four
        /// characters from 0x14 on.
        /// </summary>
        internal SystemAreaMemory(String Name, Byte[] RawData) : base(PLCMemoryType.StatusWordMemory, Name, RawData)
        {
            // fill in ascii string for CPU version
            m_RawData[0x00] = (Byte)'C';
            m_RawData[0x01] = (Byte)'P';
            m_RawData[0x02] = (Byte)'U';
            m_RawData[0x03] = (Byte)' ';
            m_RawData[0x04] = (Byte)'2';
            m_RawData[0x05] = (Byte)'2';
            m_RawData[0x06] = (Byte)'6';
            m_RawData[0x07] = (Byte)' ';
            m_RawData[0x08] = (Byte)' ';
            m_RawData[0x09] = (Byte)' ';
            m_RawData[0x0A] = (Byte)' ';
            m_RawData[0x0B] = (Byte)' ';
            m_RawData[0x0C] = (Byte)' ';
            m_RawData[0x0D] = (Byte)' ';
            m_RawData[0x0E] = (Byte)' ';
            m_RawData[0x0F] = (Byte)' ';
            m_RawData[0x10] = (Byte)'0';
            m_RawData[0x11] = (Byte)'2';
            m_RawData[0x12] = (Byte)'0';
            m_RawData[0x13] = (Byte)'0';
            WriteStringWOlen(0x0014, "0000");
        }
        /// <summary>
        /// Applies the same preload as the byte-array constructor to a buffer of Size bytes.
        /// Properties reach up to 0x0203, so all of them need Size of at least 0x0204.
        /// </summary>
        internal SystemAreaMemory(String Name, Int32 Size) : base(PLCMemoryType.StatusWordMemory, Name, Size)
        {
            // fill in ascii string for CPU version
            m_RawData[0x00] = (Byte)'C';
            m_RawData[0x01] = (Byte)'P';
            m_RawData[0x02] = (Byte)'U';
            m_RawData[0x03] = (Byte)' ';
            m_RawData[0x04] = (Byte)'2';
            m_RawData[0x05] = (Byte)'2';
            m_RawData[0x06] = (Byte)'6';
            m_RawData[0x07] = (Byte)' ';
            m_RawData[0x08] = (Byte)' ';
            m_RawData[0x09] = (Byte)' ';
            m_RawData[0x0A] = (Byte)' ';
            m_RawData[0x0B] = (Byte)' ';
            m_RawData[0x0C] = (Byte)' ';
            m_RawData[0x0D] = (Byte)' ';
            m_RawData[0x0E] = (Byte)' ';
            m_RawData[0x0F] = (Byte)' ';
            m_RawData[0x10] = (Byte)'0';
            m_RawData[0x11] = (Byte)'2';
            m_RawData[0x12] = (Byte)'0';
            m_RawData[0x13] = (Byte)'0';
            WriteStringWOlen(0x0014, "0000");
        }
        /// <summary>
        /// Skips the identification preload, so the leading bytes stay as the base default leaves
        /// them.
        /// </summary>
        internal SystemAreaMemory() : base() { }

        internal UInt16 m_FatalError
        {
            get { return ReadWord(0x01D6); }
            set { Write(0x01D6, value); }
        }

        internal UInt16 m_NonFatalError
        {
            get { return ReadWord(0x01D8); }
            set { Write(0x01D8, value); }
        }

        internal UInt16 m_NonFatalErrorExist
        {
            get { return ReadWord(0x01DA); }
            set { Write(0x01DA, value); }
        }

        /// <summary>
        /// Writing the line number also sets m_NonFatalErrorExist: zero stores 0x0000, and any
        /// other value stores 0x0001. For example, setting 0x002A leaves 0x002A at 0x01DC and
        /// 0x0001 at 0x01DA. Writing m_NonFatalErrorExist directly does not change the line number.
        /// </summary>
        internal UInt16 m_NonFatalErrorLineNumber
        {
            get { return ReadWord(0x01DC); }
            set
            {
                Write(0x01DC, value);
                if (value == 0x0000)
                    m_NonFatalErrorExist = 0x0000;
                else
                    m_NonFatalErrorExist = 0x0001;
            }
        }

        internal Byte m_OperMODE
        {
            get { return ReadByte(0x01E3); }
            set { Write(0x01E3, value); }
        }

        internal UInt16 m_LastFatalError
        {
            get { return ReadWord(0x0200); }
            set { Write(0x0200, value); }
        }

        internal UInt16 m_TotalFatalErrors
        {
            get { return ReadWord(0x0202); }
            set { Write(0x0202, value); }
        }
    }
}
