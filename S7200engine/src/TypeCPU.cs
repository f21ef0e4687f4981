/*
 * Public CPU model codes, numbered zero to four from CPU222 upward.
 */
namespace S7200engine
{
    public enum TypeCPU : byte
    {
        CPU226XP = 4,
        CPU226 = 3,
        CPU224XP = 2,
        CPU224 = 1,
        CPU222 = 0
    }
}
