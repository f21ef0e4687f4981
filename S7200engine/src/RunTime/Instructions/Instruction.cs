using System;
using System.Collections.Generic;

namespace S7200engine.RunTime.Instructions
{
    /// <summary>
    /// An instruction code and its arguments.
    /// </summary>
    public class Instruction
    {
        internal UInt16 m_code;
        internal List<S7200engine.RunTime.Argument> m_Arguments = new List<S7200engine.RunTime.Argument>();
    }
}
