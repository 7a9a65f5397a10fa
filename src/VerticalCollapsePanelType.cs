namespace DrameTec.Splitter2
{
    /// <summary>
    /// Vertical collapse type.
    /// </summary>
    public enum VerticalCollapsePanelType
    {
        /// <summary>
        /// None
        /// </summary>
        none,
        /// <summary>
        /// Left
        /// </summary>
        left,
        /// <summary>
        /// Right
        /// </summary>
        right
    };
}
