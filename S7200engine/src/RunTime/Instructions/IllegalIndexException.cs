/*
 * Exception that carries no message or data beyond the Exception base.
 */
namespace S7200engine.RunTime.Instructions
{
    using System;

    internal sealed class IllegalIndexException : Exception
    {
        public IllegalIndexException()
        {
        }
    }
}
