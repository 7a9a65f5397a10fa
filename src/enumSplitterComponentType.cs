namespace DrameTec.Splitter2
{
    /// <summary>
    /// Splitter2 Component Types
    /// </summary>
    public enum enumSplitterComponentType
    {
        /// <summary>
        /// Identifies the Header Component
        /// </summary>
        Header = 0,
        /// <summary>
        /// Identifies the Content Component
        /// </summary>
        Content = 1,
        /// <summary>
        /// Identifies the Footer Component
        /// </summary>
        Footer = 2
    }
}
