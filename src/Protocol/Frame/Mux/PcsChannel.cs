namespace Protocol.Frame.Mux
{
    /// <summary>
    /// Channel numeration
    /// </summary>
    public enum PcsChannel : byte
    {
        /// <summary>
        /// Configuration
        /// </summary>
        Config,
        /// <summary>
        /// Archive
        /// </summary>
        Archive,
        /// <summary>
        /// Management
        /// </summary>
        McSoftware,
    }
}
