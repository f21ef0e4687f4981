namespace S7200engine
{
    public enum PLCMemoryType : byte
    {
        /// <summary>
        /// Accumulator
        /// </summary>
        ACC = 1,
        /// <summary>
        /// Local Data 256
        /// </summary>
        L = 224,
        /// <summary>
        /// Analog Output
        /// </summary>
        AQ = 208,
        /// <summary>
        /// Analog Input
        /// </summary>
        AI = 192,
        /// <summary>
        /// High-Speed Counter
        /// </summary>
        HC = 176,
        /// <summary>
        /// Counter
        /// </summary>
        C = 160,
        /// <summary>
        /// Temporary Timers
        /// </summary>
        Tb = 80,
        /// <summary>
        /// SMB0-SMB29
        /// </summary>
        SM = 64,
        /// <summary>
        /// Sequence Control Relay
        /// </summary>
        S = 48,
        M = 32,
        /// <summary>
        /// Discrete Output
        /// </summary>
        Q = 16,
        /// <summary>
        /// Discrete Inputs
        /// </summary>
        I = 0,
        /// <summary>
        /// Timer
        /// </summary>
        T = 144,
        /// <summary>
        /// Variables
        /// </summary>
        V = 128,
        /// <summary>
        /// Special memory and system area
        /// </summary>
        StatusWordMemory = 240,
    }
}
