/*
 * Byte values for a frame's function code field, kept internal; four names hold station states,
 * and UNDEF is 0xFF.
 */
namespace S7200engine.Struct
{
    #region Override - enums
    internal enum FunctionCode : byte
    {
        FDL_ST_MASTER_IN_NW = 0x30,
        FDL_ST_MASTER_READY = 0x20,
        FDL_ST_MASTER_LISTEN = 0x10,
        FDL_ST_SLAVE = 0x0,
        FDL_STATUS = 0x49,
        FCB2 = 0x7C,
        FCB1 = 0x5C,
        RESET_FCB = 0x6C,
        RESPONSE = 0x08,
        NACK_NAVAL = 0x03,
        NACK_NREADY = 0x02,
        UNDEF = 0xFF
    }
    #endregion
}
