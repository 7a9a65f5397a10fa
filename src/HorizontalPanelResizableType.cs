namespace DrameTec.Splitter2
{
    /// <summary>
    /// Which panel is resizable.
    /// </summary>
    public enum HorizontalPanelResizableType
    {
        /// <summary>
        /// Top panel is resizable.
        /// </summary>
        top,
        /// <summary>
        /// Bottom panel is resizable.
        /// </summary>
        bottom
    };
}
