using System;
using System.Collections.Generic;

namespace S7200engine.RunTime.Instructions
{
    /// <summary>
    /// One line of a routine. The templates, one per known instruction code, are filled on first
    /// use.
    /// </summary>
    public class cl
    {
        internal Instruction m_Instruction = new Instruction();
        internal static Dictionary<UInt16, cl> m_Templatecls = new Dictionary<UInt16, cl>();
        internal static bool m_TemplateclsLoaded;
    }
}
