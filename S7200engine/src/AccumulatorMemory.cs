namespace S7200engine
{
    /// <summary>
    /// One of the four 32-bit accumulators AC0-AC3.
    /// </summary>
    internal sealed class AccumulatorMemory : Memory
    {
        internal AccumulatorMemory() : base(PLCMemoryType.ACC, "ac", 4) { }
    }
}
