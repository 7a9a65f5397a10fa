namespace DrameTec.Splitter2
{
    /// <summary>
    /// Horizontal load hiding.
    /// </summary>
    public enum HorizontalHideBeforeLoadType
    {
        /// <summary>
        /// None.
        /// </summary>
        none,
        /// <summary>
        /// Should hide both panels.
        /// </summary>
        both,
        /// <summary>
        /// Top panel should disapper
        /// </summary>
        top,
        /// <summary>
        /// Bottom panel should disapper
        /// </summary>
        bottom
    };
}
