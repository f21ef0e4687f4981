/*
 * Gives typed, named access to a fixed byte layout held by the Memory base class. Each property
 * maps to a constant offset, plus a bit index for flags, and forwards to the base ReadBoolean,
 * ReadByte or ReadWord getters and the matching Write overload. No state is kept here beyond the
 * base buffer, so every property reads back the bytes stored at its offset. Both sizing
 * constructors seed the ID bytes at 0x06 through 0x14, while the parameterless one leaves the
 * buffer as the base creates it.
 */
using System;

namespace S7200engine
{
    /// <summary>
    /// Property offsets run from 0x00 up to 0x23, so a buffer of at least 0x24 bytes is needed for
    /// every accessor, the last one being m_Time_1_Intrvl at 0x23.
    /// </summary>
    internal sealed class SpecialMemory : Memory
    {
        /// <summary>
        /// Passes the caller's bytes to the base, then overwrites offsets 0x06, 0x07 and the seven
        /// even offsets 0x08 to 0x14 with the defaults, so whatever RawData held there is replaced.
        /// The odd error bytes 0x09 to 0x15 keep the values RawData supplied. RawData needs at
        /// least 0x15 bytes for the last of these writes to land inside it.
        /// </summary>
        internal SpecialMemory(String Name, Byte[] RawData) : base(PLCMemoryType.StatusWordMemory, Name, RawData)
        {
            // fill in registers with data that indicates no attached modules
            m_CPU_ID = 0x90;
            m_CPU_I0 = 0x32;
            m_EM0_ID = 0xff;
            m_EM1_ID = 0xff;
            m_EM2_ID = 0xff;
            m_EM3_ID = 0xff;
            m_EM4_ID = 0xff;
            m_EM5_ID = 0xff;
            m_EM6_ID = 0xff;
        }
        /// <summary>
        /// Same seeding as the byte-array constructor, applied to a buffer the base builds from
        /// Size. A Size below 0x15 puts the m_EM6_ID write past the end.
        /// </summary>
        internal SpecialMemory(String Name, Int32 Size) : base(PLCMemoryType.StatusWordMemory, Name, Size)
        {
            // fill in registers with data that indicates no attached modules
            m_CPU_ID = 0x90;
            m_CPU_I0 = 0x32;
            m_EM0_ID = 0xff;
            m_EM1_ID = 0xff;
            m_EM2_ID = 0xff;
            m_EM3_ID = 0xff;
            m_EM4_ID = 0xff;
            m_EM5_ID = 0xff;
            m_EM6_ID = 0xff;
        }
        /// <summary>
        /// Skips all seeding, so the ID bytes read as whatever the base default buffer holds rather
        /// than 0xff.
        /// </summary>
        internal SpecialMemory() : base() { }

        /// <summary>
        /// Byte 0x00 carries eight single-bit flags in declaration order, bit 0 through bit 7.
        /// Every property passes the same offset with a different bit index.
        /// </summary>
        internal Boolean m_Always_On
        {
            get { return ReadBoolean(0x0000, 0); }
            set { Write(0x0000, 0, value); }
        }

        internal Boolean m_First_Scan_On
        {
            get { return ReadBoolean(0x0000, 1); }
            set { Write(0x0000, 1, value); }
        }

        internal Boolean m_Retentive_Lost
        {
            get { return ReadBoolean(0x0000, 2); }
            set { Write(0x0000, 2, value); }
        }

        internal Boolean m_RUN_Power_Up
        {
            get { return ReadBoolean(0x0000, 3); }
            set { Write(0x0000, 3, value); }
        }

        internal Boolean m_Clock_60s
        {
            get { return ReadBoolean(0x0000, 4); }
            set { Write(0x0000, 4, value); }
        }

        internal Boolean m_Clock_1s
        {
            get { return ReadBoolean(0x0000, 5); }
            set { Write(0x0000, 5, value); }
        }

        internal Boolean m_Clock_Scan
        {
            get { return ReadBoolean(0x0000, 6); }
            set { Write(0x0000, 6, value); }
        }

        internal Boolean m_Mode_Switch
        {
            get { return ReadBoolean(0x0000, 7); }
            set { Write(0x0000, 7, value); }
        }

        /// <summary>
        /// Byte 0x01 holds eight more flags, bits 0 to 7, addressed the same way as byte 0x00.
        /// </summary>
        internal Boolean m_Result_0
        {
            get { return ReadBoolean(0x0001, 0); }
            set { Write(0x0001, 0, value); }
        }

        internal Boolean m_Overflow_Illegal
        {
            get { return ReadBoolean(0x0001, 1); }
            set { Write(0x0001, 1, value); }
        }

        internal Boolean m_Neg_Result
        {
            get { return ReadBoolean(0x0001, 2); }
            set { Write(0x0001, 2, value); }
        }

        internal Boolean m_Divide_By_0
        {
            get { return ReadBoolean(0x0001, 3); }
            set { Write(0x0001, 3, value); }
        }

        internal Boolean m_Table_Overflow
        {
            get { return ReadBoolean(0x0001, 4); }
            set { Write(0x0001, 4, value); }
        }

        internal Boolean m_Table_Empty
        {
            get { return ReadBoolean(0x0001, 5); }
            set { Write(0x0001, 5, value); }
        }

        internal Boolean m_Not_BCD
        {
            get { return ReadBoolean(0x0001, 6); }
            set { Write(0x0001, 6, value); }
        }

        internal Boolean m_Not_Hex
        {
            get { return ReadBoolean(0x0001, 7); }
            set { Write(0x0001, 7, value); }
        }

        /// <summary>
        /// This is a whole byte rather than a flag, so it is read and written at 0x02 with no bit
        /// index.
        /// </summary>
        internal Byte m_Receive_Char
        {
            get { return ReadByte(0x0002); }
            set { Write(0x0002, value); }
        }

        /// <summary>
        /// Only bit 0 of byte 0x03 is exposed, and bits 1 to 7 have no property here.
        /// </summary>
        internal Boolean m_Parity_Err
        {
            get { return ReadBoolean(0x0003, 0); }
            set { Write(0x0003, 0, value); }
        }

        /// <summary>
        /// Byte 0x04 is fully mapped again, bit 0 through bit 7.
        /// </summary>
        internal Boolean m_Comm_Int_Ovr
        {
            get { return ReadBoolean(0x0004, 0); }
            set { Write(0x0004, 0, value); }
        }

        internal Boolean m_Input_Int_Ovr
        {
            get { return ReadBoolean(0x0004, 1); }
            set { Write(0x0004, 1, value); }
        }

        internal Boolean m_Timed_Int_Ovr
        {
            get { return ReadBoolean(0x0004, 2); }
            set { Write(0x0004, 2, value); }
        }

        internal Boolean m_RUN_Err
        {
            get { return ReadBoolean(0x0004, 3); }
            set { Write(0x0004, 3, value); }
        }

        internal Boolean m_Int_Enable
        {
            get { return ReadBoolean(0x0004, 4); }
            set { Write(0x0004, 4, value); }
        }

        internal Boolean m_Xmit0_Idle
        {
            get { return ReadBoolean(0x0004, 5); }
            set { Write(0x0004, 5, value); }
        }

        internal Boolean m_Xmit1_Idle
        {
            get { return ReadBoolean(0x0004, 6); }
            set { Write(0x0004, 6, value); }
        }

        internal Boolean m_Force_On
        {
            get { return ReadBoolean(0x0004, 7); }
            set { Write(0x0004, 7, value); }
        }

        /// <summary>
        /// Only bits 0 to 3 and bit 7 of byte 0x05 are mapped. Bits 4 to 6 have no property, so
        /// only direct base calls reach them.
        /// </summary>
        internal Boolean m_IO_Err
        {
            get { return ReadBoolean(0x0005, 0); }
            set { Write(0x0005, 0, value); }
        }

        internal Boolean m_Too_Many_D_IO
        {
            get { return ReadBoolean(0x0005, 1); }
            set { Write(0x0005, 1, value); }
        }

        internal Boolean m_Too_Many_A_IO
        {
            get { return ReadBoolean(0x0005, 2); }
            set { Write(0x0005, 2, value); }
        }

        internal Boolean m_Too_Many_IM
        {
            get { return ReadBoolean(0x0005, 3); }
            set { Write(0x0005, 3, value); }
        }

        internal Boolean m_DP_Err
        {
            get { return ReadBoolean(0x0005, 7); }
            set { Write(0x0005, 7, value); }
        }

        /// <summary>
        /// Both sizing constructors seed this byte with 0x90.
        /// </summary>
        internal Byte m_CPU_ID
        {
            get { return ReadByte(0x0006); }
            set { Write(0x0006, value); }
        }

        internal Byte m_CPU_I0
        {
            get { return ReadByte(0x0007); }
            set { Write(0x0007, value); }
        }

        /// <summary>
        /// Offsets 0x08 to 0x15 form seven pairs, EM0 through EM6, with the ID on the even offset
        /// and its error byte on the next odd one. For example, EM3 uses 0x0E and 0x0F.
        /// </summary>
        internal Byte m_EM0_ID
        {
            get { return ReadByte(0x0008); }
            set { Write(0x0008, value); }
        }

        /// <summary>
        /// Neither constructor seeds the error bytes, unlike the ID bytes.
        /// </summary>
        internal Byte m_EM0_Err
        {
            get { return ReadByte(0x0009); }
            set { Write(0x0009, value); }
        }

        internal Byte m_EM1_ID
        {
            get { return ReadByte(0x000A); }
            set { Write(0x000A, value); }
        }

        internal Byte m_EM1_Err
        {
            get { return ReadByte(0x000B); }
            set { Write(0x000B, value); }
        }

        internal Byte m_EM2_ID
        {
            get { return ReadByte(0x000C); }
            set { Write(0x000C, value); }
        }

        internal Byte m_EM2_Err
        {
            get { return ReadByte(0x000D); }
            set { Write(0x000D, value); }
        }

        internal Byte m_EM3_ID
        {
            get { return ReadByte(0x000E); }
            set { Write(0x000E, value); }
        }

        internal Byte m_EM3_Err
        {
            get { return ReadByte(0x000F); }
            set { Write(0x000F, value); }
        }

        internal Byte m_EM4_ID
        {
            get { return ReadByte(0x0010); }
            set { Write(0x0010, value); }
        }

        internal Byte m_EM4_Err
        {
            get { return ReadByte(0x0011); }
            set { Write(0x0011, value); }
        }

        internal Byte m_EM5_ID
        {
            get { return ReadByte(0x0012); }
            set { Write(0x0012, value); }
        }

        internal Byte m_EM5_Err
        {
            get { return ReadByte(0x0013); }
            set { Write(0x0013, value); }
        }

        internal Byte m_EM6_ID
        {
            get { return ReadByte(0x0014); }
            set { Write(0x0014, value); }
        }

        internal Byte m_EM6_Err
        {
            get { return ReadByte(0x0015); }
            set { Write(0x0015, value); }
        }

        /// <summary>
        /// Each word takes two bytes, so the three scan values sit at 0x16, 0x18 and 0x1A and end
        /// at 0x1B, which leaves 0x1C for m_Pot0_Value.
        /// </summary>
        internal UInt16 m_Last_Scan
        {
            get { return ReadWord(0x0016); }
            set { Write(0x0016, value); }
        }

        internal UInt16 m_Minimum_Scan
        {
            get { return ReadWord(0x0018); }
            set { Write(0x0018, value); }
        }

        internal UInt16 m_Maximum_Scan
        {
            get { return ReadWord(0x001A); }
            set { Write(0x001A, value); }
        }

        /// <summary>
        /// These are two single bytes at 0x1C and 0x1D, one per numbered value.
        /// </summary>
        internal Byte m_Pot0_Value
        {
            get { return ReadByte(0x001C); }
            set { Write(0x001C, value); }
        }

        internal Byte m_Pot1_Value
        {
            get { return ReadByte(0x001D); }
            set { Write(0x001D, value); }
        }

        internal Byte m_P0_Config
        {
            get { return ReadByte(0x001E); }
            set { Write(0x001E, value); }
        }

        internal Byte m_Save_to_EEPROM
        {
            get { return ReadByte(0x001F); }
            set { Write(0x001F, value); }
        }

        /// <summary>
        /// This two-byte word covers 0x20 and 0x21, so m_Time_0_Intrvl starts at 0x22 right after
        /// it.
        /// </summary>
        internal UInt16 m_Save_Address
        {
            get { return ReadWord(0x0020); }
            set { Write(0x0020, value); }
        }

        internal Byte m_Time_0_Intrvl
        {
            get { return ReadByte(0x0022); }
            set { Write(0x0022, value); }
        }

        internal Byte m_Time_1_Intrvl
        {
            get { return ReadByte(0x0023); }
            set { Write(0x0023, value); }
        }

    }
}
