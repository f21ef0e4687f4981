using System;

namespace S7200engine
{
    /// <summary>
    /// The tests expect this when SR runs past the end of a memory area.
    /// </summary>
    sealed class OperandOutOfRangeException : Exception
    {
        public OperandOutOfRangeException()
        { }
    }
}
