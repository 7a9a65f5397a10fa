namespace DrameTec.Splitter2
{
    /// <summary>
    /// Vertical load hiding.
    /// </summary>
    public enum VerticalHideBeforeLoadType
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
        /// Left panel should disapper.
        /// </summary>
        left,
        /// <summary>
        /// Right panel should disapper.
        /// </summary>
        right
    };
}
