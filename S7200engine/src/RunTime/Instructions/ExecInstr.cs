using System;
using System.Collections.Generic;

namespace S7200engine.RunTime.Instructions
{
    /// <summary>
    /// Delegate for execute a Instruction
    /// </summary>
    /// <param name="p"></param>
    /// <param name="arg"></param>
    internal delegate void ExecInstr(Instruction p, List<S7200engine.RunTime.Argument> arg);
}
