using System.ComponentModel;
using System.Web.UI;

namespace DrameTec.Splitter2
{
    /// <summary>
    /// One part of a splitter panel: its Header, Content or Footer. What stands between the tags
    /// in the page becomes its children; Url names a page that the client script loads instead.
    /// </summary>
    [ToolboxItem(false)]
    [ParseChildren(false)]
    [PersistChildren(true)]
    public class SplitterPanelComponent : Control
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public SplitterPanelComponent(enumSplitterComponentType _splitterComponentType, enumSplitterPanelType _splitterPanelType)
        {
            _componentType = _splitterComponentType;
            _panelType = _splitterPanelType;
        }

        /// <summary>
        /// Initializes a new instance of the class as the Content part of the panel.
        /// </summary>
        public SplitterPanelComponent(enumSplitterPanelType _splitterPanelType)
            : this(enumSplitterComponentType.Content, _splitterPanelType)
        {
        }

        #endregion

        #region Propertis

        [Bindable(true)]
        [DefaultValue("")]
        [Description("Url of the page loaded in this part.")]
        public string Url
        {
            get
            {
                string s = (string)ViewState["Url"];
                if (s == null)
                    return string.Empty;
                else
                    return s;
            }
            set { ViewState["Url"] = value; }
        }

        #endregion

        #region internal vars

        /// <summary>
        /// The whole class attribute, such as class="ob_spl_leftpanelheader", or empty.
        /// </summary>
        internal string CSSClass
        {
            get
            {
                return _CSSClass;
            }
            set
            {
                _CSSClass = value;
            }
        }

        /// <summary>
        /// The client ID of the splitter that owns this part.
        /// </summary>
        internal string ControlID
        {
            get
            {
                return _ControlID;
            }
            set
            {
                _ControlID = value;
            }
        }

        #endregion

        #region private vars

        private string _CSSClass;
        private string _ControlID;
        private enumSplitterComponentType _componentType;
        private enumSplitterPanelType _panelType;

        #endregion

        // render
        protected override void Render(HtmlTextWriter writer)
        {
            // The client script finds the part by this id, for example "split1_LeftP_Content".
            writer.Write("<div id=\"" + ControlID + "_" + _panelType + "_" + _componentType + "\" " + CSSClass + ">");
            RenderChildren(writer);
            writer.Write("</div>");
        }
    }
}
