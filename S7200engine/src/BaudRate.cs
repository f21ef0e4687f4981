/*
 * Serial speeds; casting a member to int yields its rate, e.g. 9600.
 */
namespace S7200engine
{
    public enum BaudRate
    {
        _38400 = 38400,
        _19200 = 19200,
        _9600 = 9600,
        _4800 = 4800,
        _2400 = 2400,
        _1200 = 1200
    }
}
