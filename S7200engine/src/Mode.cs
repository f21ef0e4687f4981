namespace S7200engine
{
    /// <summary>
    /// Backed by a byte. The values run from 0 to 6 without gaps, so casting any other byte gives
    /// an unnamed mode.
    /// </summary>
    public enum Mode : byte
    {
        /// <summary>
        /// STOP Mode
        /// </summary>
        MODE_STOP = 0,
        /// <summary>
        /// Error Mode
        /// </summary>
        MODE_ERROR = 1,
        /// <summary>
        /// RUN Mode
        /// </summary>
        MODE_RUN = 2,
        /// <summary>
        /// Set Mode : SF ON
        /// </summary>
        MODE_SF_ON = 3,
        /// <summary>
        /// Set Mode : SF OFF
        /// </summary>
        MODE_SF_OFF = 4,
        MODE_POWER_UP = 5,
        MODE_POWER_DOWN = 6,
    }
}
