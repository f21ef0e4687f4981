/*
 * Declares the internal byte codes used when building and reading frames: the remote-operation
 * control byte, service codes, extended header ids, memory area and type selectors, access
 * results, argument kinds and sizes, and data types. Two public enums at the end, the status chart
 * element width and the switch position, live in the outer S7200engine namespace.
 */
using System;


namespace S7200engine.Struct
{
    #region Overrides - enums
    internal enum ROSCTR : byte
    {
        AcknowledgementWextHeader = 0x07,
        AcknowledgementWParDat = 0x03,
        AcknowledgementWoParDat = 0x02,
        AcknowledgedReqest = 0x01,
    }
    internal enum Service : byte
    {
        /// <summary>
        /// RW_TOD and ESTABLISH share 0xF0, so converting that byte back to the enum cannot tell
        /// them apart and ToString may print either name.
        /// </summary>
        RW_TOD = 0xF0,
        COMMON = 0x00,
        WRITE_MEMORY = 0x05,
        READ_MEMORY = 0x04,
        ESTABLISH = 0xF0,

        TEXT_CMD2 = 0x29,
        TEXT_CMD = 0x28,
        /// <summary>
        /// STOP_ shares 0x29 with TEXT_CMD2.
        /// </summary>
        STOP_ = 0x29,

        UploadEnded = 0x1F,
        UploadBlock = 0x1E,
        RequestUpload = 0x1D,
        DownloadEnded = 0x1C,
        DownloadBlock = 0x1B,
        RequestDownload = 0x1A,

    }

    internal enum ExtendedHeaderID_1 : byte
    {
        GetEventHistory = 0x18,
        GetMemoryCardInfo = 0x17,
        x12 = 0x12,

        GetCodeStatus = 0x11,
        SelCodeForStatus = 0x10,

        ResetScanRate = 0x0F,
        x0C = 0x0C,

        PowerUpReset = 0x0D,

        Force = 0x0B,
        ExicuteNScan = 0x09,
        GetBlockInfo = 0x03,
        GetListBlocksOfType = 0x02,
        GetListBlocks = 0x01,
    }

    internal enum MemoryArea : byte
    {
        VariableMemory = 0x84,
        Markers = 0x83,
        DiscreteOutputs = 0x82,
        DiscreteInputs = 0x81,
        HighSpeedCounters = 0x20,
        Counters = 0x1E,
        AnalogOutputs = 0x07,
        AnalogInputs = 0x06,
        SystemMarkers = 0x05,
        Stage = 0x04,
        /// <summary>
        /// Timers, Counters and HighSpeedCounters use the same byte values as Timer, Counter and
        /// HSCounter in MemoryType, so a cast between the two enums keeps those kinds.
        /// </summary>
        Timers = 0x1F,
        System = 0x03
    }

    internal enum MemoryType : byte
    {
        HSCounter = 0x20,
        DWord = 0x06,
        Word = 0x04,
        @byte = 0x02,
        Timer = 0x1F,
        Boolean = 0x01,
        Counter = 0x1E
    }

    internal enum AccessResult : byte
    {
        NotExistOrLenghtError = 0x0A,
        DateTypeNotSupported = 0x06,
        InvalidAddress = 0x05,
        IllegalObjectAccess = 0x03,
        HardwareFault = 0x01,
        /// <summary>
        /// NoError is 0xFF, not zero, so a default-initialised AccessResult holds no defined member
        /// and does not read as success.
        /// </summary>
        NoError = 0xFF
    }

    internal enum ArgType : byte
    {
        AC3 = 15,
        AC2 = 14,
        AC1 = 13,
        AC0 = 12,
        RefAC3 = 11,
        RefAC2 = 10,
        RefAC1 = 9,
        RefVD = 8,
        Address = 7,
        UIntegerConst = 5,
        IntegerConst = 4,
        StringConst = 2,
        BitConst = 1,
        Pointer = 0
    }

    internal enum ArgTypeLen : byte
    {
        STRING = 0x07,
        REAL = 0xDC,
        DINT = 0x06,
        BIT = 0x01,
        UNDEF = 0x00,
        INT = 0x05,
        DWORD = 0x04,
        WORD = 0x03,
        BYTE = 0x02
    }
    internal enum DataType : byte
    {
        BCD = 0x09,        // 00001001
        ByteWordDWordAccess = 0x04, // 00000100;
        BitAccess = 0x03,           // 00000011;
        Error = 0x00,            // 00000000;
        /// <summary>
        /// Error and NoData are both zero, so a default DataType equals both.
        /// </summary>
        NoData = 0x00, 
    }

    #endregion
}

namespace S7200engine
{
    public enum StatusChartType : byte
    {
        WORD = 1,
        BYTE = 0
    }
    public enum SwitchPos : byte
    {
        RUN = 2,
        TERM = 1,
        STOP = 0

    }
}
