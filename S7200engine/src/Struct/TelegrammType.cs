/*
 * Internal byte codes for telegram kinds; UNDEF is zero, the enum's default.
 */
namespace S7200engine.Struct
{
    #region Override - enums
    internal enum TelegrammType : byte
    {
        SC = 0xE5,
        SD4 = 0xDC,
        SD2 = 0x68,
        SD1 = 0x10,
        NO_NEED_ANSWER = 0x02,
        NO_ANSWER = 0x01,
        UNDEF = 0x00
    }
        
    #endregion
}
