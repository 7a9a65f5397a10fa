/*
 * Holds the default stylesheet as one CSS string that is built from six static image-URL fields.
 * Callers set those fields first and then read GetStyle, whose text includes whatever URLs the
 * fields hold at that moment.
 */
namespace DrameTec.Splitter2
{
    /// <summary>
    /// The default stylesheet written by both splitters when no CSSPath is set. The Render methods
    /// assign the image URLs of the embedded resources before they read GetStyle.
    /// </summary>
    internal class Style
    {
        /// <summary>
        /// Static, so one value is shared by every page in the application domain. While a field
        /// stays empty, its rule gets url() with nothing inside.
        /// </summary>
        public static string arrow_left = string.Empty;
        public static string arrow_right = string.Empty;
        public static string arrow_top = string.Empty;
        public static string arrow_bottom = string.Empty;
        /// <summary>
        /// The horizontal divider image tiles across with repeat-x, and the vertical one tiles down
        /// with repeat-y.
        /// </summary>
        public static string dividerHorizontal = string.Empty;
        public static string dividerVertical = string.Empty;

        /// <summary>
        /// The CSS text for every class name the two Render methods write.
        /// </summary>
        public static string GetStyle
        {
            // The string is rebuilt on every read, so a later change to a URL field shows up in
            // the next read.
            get
            {
                // Dividers and resize bars are 5px thick. Left and right collapse buttons are 5 by
                // 30 pixels, and top and bottom ones are 30 by 5, each with its arrow centered.
                return
                    ".ob_spl_panel {font: 9pt verdana, arial, sans-serif;}" +
                    ".ob_spl_leftpanel, .ob_spl_rightpanel, .ob_spl_toppanel, .ob_spl_bottompanel {background-color: #ffffff;}" +
                    ".ob_spl_leftpanelheader, .ob_spl_rightpanelheader, .ob_spl_toppanelheader, .ob_spl_bottompanelheader," +
                    ".ob_spl_leftpanelfooter, .ob_spl_rightpanelfooter, .ob_spl_toppanelfooter, .ob_spl_bottompanelfooter {background-color: #eeeeee; padding: 2px;}" +
                    ".ob_spl_leftpanelcontent, .ob_spl_rightpanelcontent, .ob_spl_toppanelcontent, .ob_spl_bottompanelcontent {padding: 0px;}" +
                    ".ob_spl_dividervertical {width: 5px; background: #c0c0c0 url(" + dividerVertical + ") repeat-y;}" +
                    ".ob_spl_dividerhorizontal {height: 5px; background: #c0c0c0 url(" + dividerHorizontal + ") repeat-x;}" +
                    ".ob_spl_resizebarvertical {width: 5px; background-color: #808080;}" +
                    ".ob_spl_resizebarhorizontal {height: 5px; background-color: #808080;}" +
                    ".ob_spl_collapseleft {width: 5px; height: 30px; cursor: pointer; background: #808080 url(" + arrow_left + ") no-repeat center;}" +
                    ".ob_spl_collapseright {width: 5px; height: 30px; cursor: pointer; background: #808080 url(" + arrow_right + ") no-repeat center;}" +
                    ".ob_spl_collapsetop {width: 30px; height: 5px; cursor: pointer; background: #808080 url(" + arrow_top + ") no-repeat center;}" +
                    ".ob_spl_collapsebottom {width: 30px; height: 5px; cursor: pointer; background: #808080 url(" + arrow_bottom + ") no-repeat center;}";
            }
        }
    }
}
