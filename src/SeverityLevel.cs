using System.Web;

namespace DrameTec.Splitter2
{
    /// <summary>
    /// Different severity levels to be logged for the provided exception
    /// </summary>
    public enum SeverityLevel
    {
        /// <summary>
        /// Severity level for Fatal exception
        /// </summary>
        Fatal = 0,
        /// <summary>
        /// Severity level for Critical exception
        /// </summary>
        Critical = 1,
        /// <summary>
        /// Severity level for Information exception
        /// </summary>
        Information = 2
    }
}
