using System;

namespace S7200engine.RunTime
{
    /// <summary>
    /// One argument of an instruction.
    /// </summary>
    public class Argument
    {
        internal UInt16 m_wConstValue;
    }
}
