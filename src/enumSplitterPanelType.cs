namespace DrameTec.Splitter2
{
    /// <summary>
    /// Splitter2 Available Panel Types
    /// </summary>
    public enum enumSplitterPanelType
    {
        /// <summary>
        /// Identifies an LeftPanel Panel
        /// </summary>
        LeftP = 0,
        /// <summary>
        /// Identifies an RightPanel Panel
        /// </summary>
        RightP = 1
    }
}
