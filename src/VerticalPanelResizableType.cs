namespace DrameTec.Splitter2
{
    /// <summary>
    /// Which panel is resizable.
    /// </summary>
    public enum VerticalPanelResizableType
    {
        /// <summary>
        /// Left panel is resizable.
        /// </summary>
        left,
        /// <summary>
        /// Right panel is resizable.
        /// </summary>
        right
    };
}
