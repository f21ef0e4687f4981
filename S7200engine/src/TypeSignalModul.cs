/*
 * Public signal module codes; no member takes the value one.
 */
namespace S7200engine
{
    public enum TypeSignalModul : byte
    {

        DI8 = 0,

        DI16 = 2,

        DI32 = 3,

        AI4 = 4
    }
}
