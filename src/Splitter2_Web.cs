/*
 * Defines the two panel controls that form the sides of a splitter, one sized by heights and one
 * by widths, otherwise alike. Each panel keeps its size settings and its header, content and
 * footer components in ViewState, and creates a component the first time its property is read.
 * OnInit adds the three components as child controls. Render then gives each component a CSS class
 * name from the CSSDetails struct and the naming container's ClientID, and renders header, content
 * and footer in that order. CSSDetails must be assigned before rendering; left unassigned, its
 * class names are null.
 */
#region Using
using System;
using System.Web;
using System.Web.UI;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

#endregion
namespace DrameTec.Splitter2
{
    /// <summary>
    /// ParseChildren(true) makes the page parser read inner tags as properties, which is how
    /// Header, Content and Footer markup reaches the properties below instead of becoming child
    /// controls.
    /// </summary>
    [ToolboxItem(false)] // added 7/22/2009 - this will hide the class in the toolbox
    [Browsable(false)] // used to prevent association of these subcontrols with the SplitterContainer control
    [ParseChildren(true)]
    [PersistChildren(true)]
    public class HorizontalSplitterPanel : Control, INamingContainer
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public HorizontalSplitterPanel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public HorizontalSplitterPanel(enumSplitterPanelType _splitterPanelType)
            : this()
        {
            // A component captures the panel type only when it is first created, so this must be
            // set before the first Header, Content or Footer read; the parameterless constructor
            // leaves the enum at its default value.
            _panelType = _splitterPanelType;
        }

        #endregion

        #region Propertis
        
        [Category("Horizontal Splitter settings")]
        [Bindable(true)]
        [Description("Default height of the panel.")]
        [DefaultValue(200)]
        public int HeightDefault
        {
            get
            {
                object objHeightDefault = ViewState["HeightDefault"];
                // An unset or negative value falls back to 200, so storing -5 reads back as 200;
                // IsHeightDefaultSet tells an explicit 200 apart from the fallback.
                if ((objHeightDefault != null) && ((int)objHeightDefault >= 0))
                    return (int)objHeightDefault;
                else
                {
                    // The user didn't set this height, use a default value (200px suits nice for most situations)
                    return 200;
                }
            }
            set { ViewState["HeightDefault"] = value; }
        }

        
        [DefaultValue(-1)]
        [Category("Horizontal Splitter settings")]
        [Bindable(true)]
        [Description("Minimum height of the panel. The other panel takes up remaining width.")]
        public int HeightMin
        {
            get
            {
                object objHeightMin = ViewState["HeightMin"];
                // Unlike HeightDefault, any stored value comes back unchanged, negatives included;
                // -1 means no minimum was given.
                if (objHeightMin != null)
                    return (int)objHeightMin;
                else
                {
                    // NOTE: No default is set
                    return -1;
                }
            }
            set { ViewState["HeightMin"] = value; }
        }

        
        [Bindable(true)]
        [DefaultValue(-1)]
        [Category("Horizontal Splitter settings")]
        [Description("Maximum height of the panel. The other panel takes up remaining width.")]        
        public int HeightMax
        {
            get
            {
                object objHeightMax = ViewState["HeightMax"];
                // Returns -1 when unset and applies no range check, the same as HeightMin.
                if (objHeightMax != null)
                    return (int)objHeightMax;
                else
                {
                    // NOTE: No default is set
                    return -1;
                }
            }
            set { ViewState["HeightMax"] = value; }
        }

        #endregion

        // render
        protected override void Render(HtmlTextWriter writer)
        {
            // Class name and ID are applied just before each component renders, so a CSSDetails
            // assigned at any point before Render takes effect.
            Header.CSSClass = CSSDetails.CSSPanelHeader;
            // NamingContainer is the nearest ancestor naming container, not this panel, so all
            // three components receive the same ClientID.
            Header.ControlID = this.NamingContainer.ClientID;
            Header.RenderControl(writer);

            Content.CSSClass = CSSDetails.CSSPanelContent;
            Content.ControlID = this.NamingContainer.ClientID;
            Content.RenderControl(writer);

            Footer.CSSClass = CSSDetails.CSSPanelFooter;
            Footer.ControlID = this.NamingContainer.ClientID;
            Footer.RenderControl(writer);
        }

        protected override void OnInit(EventArgs e)
        {
            // The Header and Footer getters create their component on demand, so these checks
            // always pass and all three components become children in header, content, footer
            // order.
            if (Header != null)
            {
                Controls.Add(Header);
            }

            Controls.Add(Content);

            if (Footer != null)
            {
                Controls.Add(Footer);
            }

            // The components are added before base.OnInit runs, so they join the control tree
            // during this panel's init.
            base.OnInit(e);
        }

        #region added 7/27/2009 - allows user to use the tag <SplitterPanelHeader /> instead of the whole asp:Panel tag

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Browsable(false)]
        public SplitterPanelComponent Header
        {
            get
            {
                // the if statement makes it so that the Header component is only created when asked for
                if (ViewState["PanelHeader"] == null)
                {
                    // Kept in ViewState under a fixed key, so within a request every read after
                    // the first returns this same instance.
                    ViewState["PanelHeader"] = new SplitterPanelComponent(enumSplitterComponentType.Header, this._panelType);
                }
                return (SplitterPanelComponent)ViewState["PanelHeader"];
            }
        }

        [Browsable(false)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public SplitterPanelComponent Content
        {
            get
            {

                // the if statement makes it so that the Content component is only created when asked for
                if (ViewState["PanelContent"] == null)
                {
                    // Content is built from the panel type alone; header and footer also pass
                    // their component kind.
                    ViewState["PanelContent"] = new SplitterPanelComponent(_panelType);
                }
                return (SplitterPanelComponent)ViewState["PanelContent"];
            }
        }

        [Browsable(false)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public SplitterPanelComponent Footer
        {
            get
            {

                // the if statement makes it so that the Footer component is only created when asked for
                if (ViewState["PanelFooter"] == null)
                {
                    ViewState["PanelFooter"] = new SplitterPanelComponent(enumSplitterComponentType.Footer, this._panelType);
                }
                return (SplitterPanelComponent)ViewState["PanelFooter"];
            }
        }

        internal string HeaderUrl
        {
            // Reading any of these URLs creates the matching component if it does not exist yet.
            get { return Header.Url; }
        }

        internal string ContentUrl
        {
            get { return Content.Url; }
        }

        internal string FooterUrl
        {
            get { return Footer.Url; }
        }

        #endregion

        #region private vars

        private CSSDetails _CSSDetails;

        private enumSplitterPanelType _panelType;

        #endregion

        #region internal vars

        /// <summary>
        /// CSSDetails is a struct, so the getter returns a copy; change class names by assigning a
        /// whole struct, not by setting one member on the returned value.
        /// </summary>
        internal CSSDetails CSSDetails
        {
            get
            {
                return _CSSDetails;
            }
            set
            {
                _CSSDetails = value;
            }
        }

        internal bool IsHeightDefaultSet
        {
            get
            {
                object objHeightDefault = ViewState["HeightDefault"];
                // True only for a stored value of zero or more, the same test HeightDefault uses
                // to choose between the stored value and 200.
                if ((objHeightDefault != null) && ((int)objHeightDefault >= 0))
                    return true;
                else
                {
                    return false;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Value type holding the three class names Render passes to header, content and footer; each
    /// is null until assigned.
    /// </summary>
    internal struct CSSDetails
    {
        #region private vars

        private string _CSSPanelHeader;
        private string _CSSPanelContent;
        private string _CSSPanelFooter;

        #endregion

        #region public vars

        public string CSSPanelHeader
        {
            get
            {
                return _CSSPanelHeader;
            }
            set
            {
                _CSSPanelHeader = value;
            }
        }

        public string CSSPanelContent
        {
            get
            {
                return _CSSPanelContent;
            }
            set
            {
                _CSSPanelContent = value;
            }
        }

        public string CSSPanelFooter
        {
            get
            {
                return _CSSPanelFooter;
            }
            set
            {
                _CSSPanelFooter = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Width-based counterpart of HorizontalSplitterPanel, with the same component ViewState keys,
    /// lazy creation and render order, and WidthDefault, WidthMin and WidthMax in place of the
    /// height settings.
    /// </summary>
    [ParseChildren(true)]
    [ToolboxItem(false)] // added 7/22/2009 - this will hide the class in the toolbox
    [Browsable(false)] // used to prevent association of these subcontrols with the SplitterContainer control
    [PersistChildren(true)]
    public class SplitterPanel : Control, INamingContainer
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public SplitterPanel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public SplitterPanel(enumSplitterPanelType _splitterPanelType)
            : this()
        {
            _panelType = _splitterPanelType;
        }

        #endregion

        #region Propertis

        [DefaultValue(200)]
        [Category("Splitter settings")]
        [Bindable(true)]
        [Description("Default width of the panel.")]
        public int WidthDefault
        {
            get
            {
                object objWidthDefault = ViewState["WidthDefault"];
                // A stored 0 is kept because the test is zero or more; unset or negative values
                // return 200, and IsWidthDefaultSet tells an explicit 200 from the fallback.
                if ((objWidthDefault != null) && ((int)objWidthDefault >= 0))
                    return (int)objWidthDefault;
                else
                {
                    // The user didn't set this width, use a default value (200px suits nice for most situations)
                    return 200;
                }
            }
            set { ViewState["WidthDefault"] = value; }
        }

        [DefaultValue(-1)]
        [Category("Splitter settings")]
        [Bindable(true)]
        [Description("Minimum width of the panel. The other panel takes up remaining width.")]
        public int WidthMin
        {
            get
            {
                object objWidthMin = ViewState["WidthMin"];
                // Any stored value is returned unchanged; -1 means no minimum was given.
                if (objWidthMin != null)
                    return (int)objWidthMin;
                else
                {
                    // NOTE: No default is set
                    return -1;
                }
            }
            set { ViewState["WidthMin"] = value; }
        }

        [Bindable(true)]
        [DefaultValue(-1)]
        [Category("Splitter settings")]
        [Description("Maximum width of the panel. The other panel takes up remaining width.")]        
        public int WidthMax
        {
            get
            {
                object objWidthMax = ViewState["WidthMax"];
                // Returns -1 when unset, with no range check.
                if (objWidthMax != null)
                    return (int)objWidthMax;
                else
                {
                    // NOTE: No default is set
                    return -1;
                }
            }
            set { ViewState["WidthMax"] = value; }
        }

        #endregion

        // render
        protected override void Render(HtmlTextWriter writer)
        {
            // Each component receives its class name and the naming container's ClientID right
            // before rendering, in header, content, footer order.
            Header.CSSClass = CSSDetails.CSSPanelHeader;
            Header.ControlID = this.NamingContainer.ClientID;
            Header.RenderControl(writer);

            Content.CSSClass = CSSDetails.CSSPanelContent;
            Content.ControlID = this.NamingContainer.ClientID;
            Content.RenderControl(writer);

            Footer.CSSClass = CSSDetails.CSSPanelFooter;
            Footer.ControlID = this.NamingContainer.ClientID;
            Footer.RenderControl(writer);
        }

        protected override void OnInit(EventArgs e)
        {
            // This getter never returns null, so the check always passes; reading it here also
            // creates the component in ViewState.
            if (Header != null)
            {
                Controls.Add(Header);
            }

            Controls.Add(Content);

            if (Footer != null)
            {
                Controls.Add(Footer);
            }

            // Children are added before base.OnInit runs.
            base.OnInit(e);
        }

        #region added 7/27/2009 - allows user to use the tag <SplitterPanelHeader /> instead of the whole asp:Panel tag

        [Browsable(false)]
        [PersistenceMode(PersistenceMode.InnerProperty)]        
        public SplitterPanelComponent Header
        {
            get
            {
                // the if statement makes it so that the Header component is only created when asked for
                if (ViewState["PanelHeader"] == null)
                {
                    ViewState["PanelHeader"] = new SplitterPanelComponent(enumSplitterComponentType.Header, this._panelType);
                }
                return (SplitterPanelComponent)ViewState["PanelHeader"];
            }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Browsable(false)]
        public SplitterPanelComponent Content
        {
            get
            {

                // the if statement makes it so that the Content component is only created when asked for
                if (ViewState["PanelContent"] == null)
                {
                    // Like the other two components, Content is created once and then reused from
                    // ViewState; it takes only the panel type.
                    ViewState["PanelContent"] = new SplitterPanelComponent(_panelType);
                }
                return (SplitterPanelComponent)ViewState["PanelContent"];
            }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Browsable(false)]
        public SplitterPanelComponent Footer
        {
            get
            {

                // the if statement makes it so that the Footer component is only created when asked for
                if (ViewState["PanelFooter"] == null)
                {
                    ViewState["PanelFooter"] = new SplitterPanelComponent(enumSplitterComponentType.Footer, this._panelType);
                }
                return (SplitterPanelComponent)ViewState["PanelFooter"];
            }
        }

        internal string HeaderUrl
        {
            // Reading a URL creates the matching component if it is missing.
            get { return Header.Url; }
        }

        internal string ContentUrl
        {
            get { return Content.Url; }
        }

        internal string FooterUrl
        {
            get { return Footer.Url; }
        }

        #endregion

        #region private vars

        private CSSDetails _CSSDetails;

        private enumSplitterPanelType _panelType;

        #endregion

        #region internal vars

        /// <summary>
        /// Returns a copy of the struct, so class names change only when a whole CSSDetails is
        /// assigned.
        /// </summary>
        internal CSSDetails CSSDetails
        {
            get
            {
                return _CSSDetails;
            }
            set
            {
                _CSSDetails = value;
            }
        }

        internal bool IsWidthDefaultSet
        {
            get
            {
                object objWidthDefault = ViewState["WidthDefault"];
                // True only for a stored value of zero or more, matching the test WidthDefault
                // uses.
                if ((objWidthDefault != null) && ((int)objWidthDefault >= 0))
                    return true;
                else
                {
                    return false;
                }
            }
        }

        #endregion

    }
}
