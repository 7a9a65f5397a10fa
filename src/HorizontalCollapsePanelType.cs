namespace DrameTec.Splitter2
{
    /// <summary>
    /// Horizontal collapse type.
    /// </summary>
    public enum HorizontalCollapsePanelType
    {
        /// <summary>
        /// None
        /// </summary>
        none,
        /// <summary>
        /// Top
        /// </summary>
        top,
        /// <summary>
        /// Bottom
        /// </summary>
        bottom
    };
}
