/*
 * Renders a two-panel vertical splitter as an HTML table, plus a client-side constructor call that
 * builds the interactive splitter in the browser. Settings live in ViewState-backed properties
 * that return fixed defaults when unset, and the two SplitterPanel children are created lazily and
 * added to Controls in OnInit. Per-panel scroll offsets make a round trip through hidden form
 * fields: OnPreRender writes them and registers the control for postback, and LoadPostData reads
 * them back on the next request. OnLoad tries to attach the embedded script to the page head.
 * Render writes a script tag itself if that failed, then writes CSS, the constructor call (as a
 * startup script in AJAX contexts, inline otherwise) and the table markup.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Drawing;
using DrameTec.Splitter2.Design;
using System.IO;

namespace DrameTec.Splitter2
{
	/// <summary>
	/// A server control that defines a splitter with two scrollable panels.
	/// </summary>
	[
	PersistChildren(false),
	Designer(typeof(VerticalDesigner)),
	ParseChildren(true),
	ToolboxData("<{0}:Splitter runat=server>\n<LeftPanel>\n<Content>\n...left panel content here...\n</Content>\n</LeftPanel>\n<RightPanel>\n<Content>\n...right panel content here...\n</Content>\n</RightPanel></{0}:Splitter>"),
	ToolboxBitmap(typeof(Splitter), "splitter.png")
	]
	public class Splitter : Control, INamingContainer, IPostBackDataHandler
	{
		#region properties

		/// <summary>
		/// Scroll offsets for header, content and footer. Prefix 1 belongs to the first (left)
		/// group and prefix 2 to the second (right) group, in the same order used in Render's
		/// _scroll array. They start at zero on each new instance and are not kept in ViewState, so
		/// they carry across postbacks only through the hidden fields written in OnPreRender.
		/// </summary>
		private int _1HeaderScrollX, _1HeaderScrollY, _1ContentScrollX, _1ContentScrollY, _1FooterScrollX, _1FooterScrollY;
		private int _2HeaderScrollX, _2HeaderScrollY, _2ContentScrollX, _2ContentScrollY, _2FooterScrollX, _2FooterScrollY;

		/// <summary>
		/// Set in OnLoad from RegisterScriptResource's result. Render writes a script tag directly
		/// when this is false and then sets it to true, so the script include is emitted at most
		/// once through that path.
		/// </summary>
		bool ScriptResourceRendered;

		#region Interface Implementation IPostBackEventHandler/IPostBackDataHandler
		/// <summary>
		/// Intentionally empty; LoadPostData always returns false, so the framework has no change
		/// to report for this control.
		/// </summary>
		public void RaisePostDataChangedEvent() { }

		/// <summary>
		/// Runs on postback because OnPreRender calls Page.RegisterRequiresPostBack. It reads
		/// twelve fields named "h_" + ClientID + suffix, and these keys must match the names
		/// OnPreRender registers exactly. Example: with ClientID "spl1", the posted value
		/// "h_spl1_1ContentY"="240" sets _1ContentScrollY to 240. When RememberScrollPosition is
		/// false, nothing is read and all offsets stay at zero.
		/// </summary>
		public bool LoadPostData(string postDataKey, NameValueCollection postCollection) {
			if (this.RememberScrollPosition) {
				int scroll;

				// logic for panel 1
				string scrollX1 = postCollection["h_" + ClientID + "_1HeaderX"];
				string scrollY1 = postCollection["h_" + ClientID + "_1HeaderY"];
				string scrollX2 = postCollection["h_" + ClientID + "_1ContentX"];
				string scrollY2 = postCollection["h_" + ClientID + "_1ContentY"];
				string scrollX3 = postCollection["h_" + ClientID + "_1FooterX"];
				string scrollY3 = postCollection["h_" + ClientID + "_1FooterY"];

				// TryParse fails on a missing (null) or non-integer value, and the field then
				// keeps its previous value, which is zero on a fresh instance. Each of the twelve
				// values is handled on its own, so one bad value does not block the others.
				if (int.TryParse(scrollX1, out scroll))
					_1HeaderScrollX = scroll;
				if (int.TryParse(scrollY1, out scroll))
					_1HeaderScrollY = scroll;
				if (int.TryParse(scrollX2, out scroll))
					_1ContentScrollX = scroll;
				if (int.TryParse(scrollY2, out scroll))
					_1ContentScrollY = scroll;
				if (int.TryParse(scrollX3, out scroll))
					_1FooterScrollX = scroll;
				if (int.TryParse(scrollY3, out scroll))
					_1FooterScrollY = scroll;

				// logic for panel 2
				string scrollX5 = postCollection["h_" + ClientID + "_2HeaderX"];
				string scrollY5 = postCollection["h_" + ClientID + "_2HeaderY"];
				string scrollX6 = postCollection["h_" + ClientID + "_2ContentX"];
				string scrollY6 = postCollection["h_" + ClientID + "_2ContentY"];
				string scrollX7 = postCollection["h_" + ClientID + "_2FooterX"];
				string scrollY7 = postCollection["h_" + ClientID + "_2FooterY"];

				if (int.TryParse(scrollX5, out scroll))
					_2HeaderScrollX = scroll;
				if (int.TryParse(scrollY5, out scroll))
					_2HeaderScrollY = scroll;
				if (int.TryParse(scrollX6, out scroll))
					_2ContentScrollX = scroll;
				if (int.TryParse(scrollY6, out scroll))
					_2ContentScrollY = scroll;
				if (int.TryParse(scrollX7, out scroll))
					_2FooterScrollX = scroll;
				if (int.TryParse(scrollY7, out scroll))
					_2FooterScrollY = scroll;
			}
			// Returning false means RaisePostDataChangedEvent is never requested; the scroll
			// values only feed rendering.
			return false;
		}
		#endregion

        /// <summary>
        /// the template for the left panel (HTML tags and controls can be added)
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SplitterPanel LeftPanel
        {
            // Creates the left SplitterPanel on first access and stores it in ViewState, so every
            // later call in the request returns that same instance. OnInit adds this instance to
            // Controls, and Render later calls RenderControl on it.
            get
            {
                if (this.ViewState["LeftPanel"] == null)
                    this.ViewState["LeftPanel"] = new SplitterPanel(enumSplitterPanelType.LeftP);
                return (SplitterPanel)this.ViewState["LeftPanel"];
            }
        }

        /// <summary>
        /// the template for the right panel (HTML tags and controls can be added)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty)]
        public SplitterPanel RightPanel
        {
            // Same lazy pattern as LeftPanel, using the RightP panel type and its own ViewState
            // key.
            get
            {
                if (this.ViewState["RightPanel"] == null)
                    this.ViewState["RightPanel"] = new SplitterPanel(enumSplitterPanelType.RightP);
                return (SplitterPanel)this.ViewState["RightPanel"];
            }
        }

        /// <summary>
        /// the splitter width in pixels
        /// </summary>
        [
        Bindable(true),
        Category("Splitter settings"),
        DefaultValue(-1),
        Description("Width of the whole splitter.")
        ]
        public int Width
        {
            // Returns -1 when unset. Render turns any negative value into the JavaScript literal
            // null and otherwise writes the number as the seventh constructor argument.
            get
            {
                object s = ViewState["Width"];
                if (s == null) return -1;
                else return (int)s;
            }
            set
            {
                ViewState["Width"] = value;
            }
        }

        /// <summary>
        /// the footer height
        /// </summary>
        [
        Bindable(true),
        Category("Splitter settings"),
        DefaultValue(0),
        Description("Height of the footer below splitter.")
        ]
        public int FooterHeight
        {
            // A missing or negative stored value reads back as 0; for example, setting -5 yields
            // 0. The setter stores the raw value, so the clamp happens on each read.
            get
            {
                object s = ViewState["FooterHeight"];
                if (s == null || (int)s < 0)
                    return 0;
                else
                    return (int)s;
            }
            set
            {
                ViewState["FooterHeight"] = value;
            }
        }

        /// <summary>
        /// How much the cookie lives on the client
        /// </summary>
        [
        Bindable(true),
        Category("Splitter settings"),
        DefaultValue(30),
        Description("Number of days to keep splitter position in cookie.")
        ]
        public int CookieDays
        {
            // Defaults to 30 when unset. The value is written unchanged as the third constructor
            // argument; no range check is made here.
            get
            {
                object s = ViewState["CookieDays"];
                if (s == null) return 30;
                else return (int)s;
            }
            set
            {
                ViewState["CookieDays"] = value;
            }
        }

        /// <summary>
        /// The CSS class applied to the panel
        /// </summary>
        [
        Bindable(true),
        Category("Splitter appearance"),
        DefaultValue(""),
        Description("CSS class name for panel.")
        ]
        public string CSSPanel
        {
            get
            {
                // Like the other CSS class getters below, this turns null into string.Empty.
                // Render treats an empty string as "write no class attribute".
                string s = (string)ViewState["CSSPanel"];
                if (s == null)
                    return string.Empty;
                else
                    return s;
            }
            set
            {
                ViewState["CSSPanel"] = value;
            }
        }

        /// <summary>
        /// The CSS class applied to the left panel
        /// </summary>
        [
        Bindable(true),
        Category("Splitter appearance"),
        DefaultValue(""),
        Description("CSS class name for left panel.")
        ]
        public string CSSLeftPanel
        {
            get
            {
                // Render wraps a non-empty value in a class attribute on the left panel's div. Any
                // StyleFolder, or an empty CSSPath, replaces it with a fixed class name.
                string s = (string)ViewState["CSSLeftPanel"];
                if (s == null)
                    return string.Empty;
                else
                    return s;
            }
            set
            {
                ViewState["CSSLeftPanel"] = value;
            }
        }

        /// <summary>
        /// The CSS class applied to the left panel header
        /// </summary>
        [
        Bindable(true),
        Category("Splitter appearance"),
        DefaultValue(""),
        Description("CSS class name for left panel header.")
        ]
        public string CSSLeftPanelHeader
        {
            get
            {
                // Passed to the left panel through CSSDetails as a ready-made class attribute
                // string.
                string s = (string)ViewState["CSSLeftPanelHeader"];
                if (s == null)
                    return string.Empty;
                else
                    return s;
            }
            set
            {
                ViewState["CSSLeftPanelHeader"] = value;
            }
        }

        /// <summary>
        /// The CSS class applied to the left panel content
        /// </summary>
        [
        Bindable(true),
        Category("Splitter appearance"),
        DefaultValue(""),
        Description("CSS class name for left panel content.")
        ]
        public string CSSLeftPanelContent
        {
            get
            {
                // Passed to the left panel through CSSDetails, like the header class.
                string s = (string)ViewState["CSSLeftPanelContent"];
                if (s == null)
                    return string.Empty;
                else
                    return s;
            }
            set
            {
                ViewState["CSSLeftPanelContent"] = value;
            }
        }

        /// <summary>
        /// The CSS class applied to the left panel footer
        /// </summary>
        [
        Bindable(true),
        Category("Splitter appearance"),
        DefaultValue(""),
        Description("CSS class name for left panel footer.")
        ]
        public string CSSLeftPanelFooter
        {
            get
            {
                string s = (string)ViewState["CSSLeftPanelFooter"];
                if (s == null)
                    return string.Empty;
                else
                    return s;
            }
            set
            {
                ViewState["CSSLeftPanelFooter"] = value;
            }
        }

        /// <summary>
        /// The CSS class applied to the right panel
        /// </summary>
        [
        Bindable(true),
        Category("Splitter appearance"),
        DefaultValue(""),
        Description("CSS class name for right panel.")
        ]
        public string CSSRightPanel
        {
            get
            {
                // Applied to the right panel's div in Render, under the same override rules as
                // CSSLeftPanel.
                string s = (string)ViewState["CSSRightPanel"];
                if (s == null)
                    return string.Empty;
                else
                    return s;
            }
            set
            {
                ViewState["CSSRightPanel"] = value;
            }
        }

        /// <summary>
        /// The CSS class applied to the right panel header
        /// </summary>
        [
        Bindable(true),
        Category("Splitter appearance"),
        DefaultValue(""),
        Description("CSS class name for right panel header.")
        ]
        public string CSSRightPanelHeader
        {
            get
            {
                string s = (string)ViewState["CSSRightPanelHeader"];
                if (s == null)
                    return string.Empty;
                else
                    return s;
            }
            set
            {
                ViewState["CSSRightPanelHeader"] = value;
            }
        }

        /// <summary>
        /// The CSS class applied to the right panel content
        /// </summary>
        [
        Bindable(true),
        Category("Splitter appearance"),
        DefaultValue(""),
        Description("CSS class name for right panel content.")
        ]
        public string CSSRightPanelContent
        {
            get
            {
                string s = (string)ViewState["CSSRightPanelContent"];
                if (s == null)
                    return string.Empty;
                else
                    return s;
            }
            set
            {
                ViewState["CSSRightPanelContent"] = value;
            }
        }

        /// <summary>
        /// The CSS class applied to the right panel footer
        /// </summary>
        [
        Bindable(true),
        Category("Splitter appearance"),
        DefaultValue(""),
        Description("CSS class name for right panel footer.")
        ]
        public string CSSRightPanelFooter
        {
            get
            {
                string s = (string)ViewState["CSSRightPanelFooter"];
                if (s == null)
                    return string.Empty;
                else
                    return s;
            }
            set
            {
                ViewState["CSSRightPanelFooter"] = value;
            }
        }

        /// <summary>
        /// The CSS class applied to the divider
        /// </summary>
        [
        Bindable(true),
        Category("Splitter appearance"),
        DefaultValue(""),
        Description("CSS class name for divider.")
        ]
        public string CSSDivider
        {
            get
            {
                // Applied to the divider cell between the two panels.
                string s = (string)ViewState["CSSDivider"];
                if (s == null)
                    return string.Empty;
                else
                    return s;
            }
            set
            {
                ViewState["CSSDivider"] = value;
            }
        }

        /// <summary>
        /// The CSS class applied to the resize bar
        /// </summary>
        [
        Bindable(true),
        Category("Splitter appearance"),
        DefaultValue(""),
        Description("CSS class name for resize bar.")
        ]
        public string CSSResizeBar
        {
            get
            {
                // Applied to the absolutely positioned span written after the table.
                string s = (string)ViewState["CSSResizeBar"];
                if (s == null)
                    return string.Empty;
                else
                    return s;
            }
            set
            {
                ViewState["CSSResizeBar"] = value;
            }
        }

        /// <summary>
        /// The CSS class applied to the left collapse image
        /// </summary>
        [
        Bindable(true),
        Category("Splitter appearance"),
        DefaultValue(""),
        Description("CSS class name for left collapse image.")
        ]
        public string CSSCollapseLeft
        {
            get
            {
                // Used only when CollapsePanel is left, on the divider image.
                string s = (string)ViewState["CSSCollapseLeft"];
                if (s == null)
                    return string.Empty;
                else
                    return s;
            }
            set
            {
                ViewState["CSSCollapseLeft"] = value;
            }
        }

        /// <summary>
        /// The CSS class applied to the right collapse image
        /// </summary>
        [
        Bindable(true),
        Category("Splitter appearance"),
        DefaultValue(""),
        Description("CSS class name for right collapse image.")
        ]
        public string CSSCollapseRight
        {
            get
            {
                // Used only when CollapsePanel is right, on the divider image.
                string s = (string)ViewState["CSSCollapseRight"];
                if (s == null)
                    return string.Empty;
                else
                    return s;
            }
            set
            {
                ViewState["CSSCollapseRight"] = value;
            }
        }

        /// <summary>
        /// the full path to the css file
        /// </summary>
        [
        Bindable(true),
        Category("Splitter appearance"),
        DefaultValue(""),
        Description("Full path to CSS file.")
        ]
        public string CSSPath
        {
            // When empty at render time, Render writes an inline default style block; otherwise it
            // writes a stylesheet link to this path. A non-empty StyleFolder overwrites this value
            // during Render.
            get
            {
                string s = (string)ViewState["CSSPath"];
                if (s == null)
                    return string.Empty;
                else
                    return s;
            }
            set
            {
                ViewState["CSSPath"] = value;
            }
        }

        /// <summary>
        /// the path to the folder with splitter style on the server
        /// </summary>
		[
		Bindable(true),
		Category("Splitter appearance"),
		DefaultValue(""),
		Description("Path to folder with splitter style.")
		]
		public string StyleFolder
		{
			// A non-empty value makes Render use fixed ob_spl_ class names and sets CSSPath to
			// style.css inside this folder.
			get
			{
				string s = (string)ViewState["StyleFolder"];
				if (s == null)
					return "";
				else
					return s;
			}
			set
			{
				ViewState["StyleFolder"] = value;
			}
		}

        /// <summary>
        /// Specify if splitter is resizable
        /// </summary>
        [
        Bindable(true),
        Category("Splitter settings"),
        DefaultValue(true),
        Description("When true, the splitter is resizable.")
        ]
        public bool IsResizable
        {
            // Defaults to true. It chooses the e-resize or auto cursor on the divider and resize
            // bar, and is sent to the client as a boolean literal.
            get
            {
                object s = ViewState["IsResizable"];
                return (s == null) ? true : (bool)s;
            }
            set
            {
                ViewState["IsResizable"] = value;
            }
        }

        /// <summary>
        /// Specify if the panels should resize on mouse up or on mouse move
        /// </summary>
        [
        Bindable(true),
        Category("Splitter settings"),
        DefaultValue(false),
        Description("When true, the panels will be able to resize on splitter separator moving.")
        ]
        public bool LiveResize
        {
            // Defaults to false; sent to the client as the fourteenth constructor argument.
            get
            {
                object s = ViewState["LiveResize"];
                return (s == null) ? false : (bool)s;
            }
            set
            {
                ViewState["LiveResize"] = value;
            }
        }

        /// <summary>
        /// Specify which panel should be resized when the window is resizing.
        /// Accepted values are "left" and "right".
        /// </summary>
        [
        Bindable(true),
        Category("Splitter settings"),
        DefaultValue("VerticalPanelResizableType.right"),
        Description("Specify which panel should be resized when the window is resizing.  Accepted values are left, right.")
        ]
        public VerticalPanelResizableType PanelResizable
        {
            // Defaults to right. Render writes the enum name in double quotes, for example
            // "right".
            get
            {
                if (this.ViewState["PanelResizable"] == null)
                    return VerticalPanelResizableType.right;
                return (VerticalPanelResizableType)this.ViewState["PanelResizable"];
            }
            set
            {
                this.ViewState["PanelResizable"] = value;
            }
        }

        /// <summary>
        /// Specify which panel should be hidden before splitter is created.
        /// Accepted values are "none", "both", "left" and "right".
        /// </summary>
        [
        Bindable(true),
        Category("Splitter settings"),
        DefaultValue("VerticalHideBeforeLoadType.both"),
        Description("Specify which panels to hide before splitter is initialized.  Accepted values are none, both, left, right.")
        ]
        public VerticalHideBeforeLoadType HideBeforeLoad
        {
            // Defaults to both. In Render, both hides the whole table, left hides only the left
            // div, right hides only the right div, and none adds no visibility style.
            get
            {
                if (this.ViewState["HideBeforeLoad"] == null)
                    return VerticalHideBeforeLoadType.both;
                return (VerticalHideBeforeLoadType)this.ViewState["HideBeforeLoad"];
            }
            set
            {
                this.ViewState["HideBeforeLoad"] = value;
            }
        }

        /// <summary>
        /// Specify if the panels should keeps their state after postback
        /// </summary>
        [
        Bindable(true),
        Category("Splitter settings"),
        DefaultValue(false),
        Description("When true, the splitter panels are keeping their scroll position after postback.")
        ]
        public bool RememberScrollPosition
        {
            // Controls both the reading of posted offsets in LoadPostData and the hidden fields in
            // OnPreRender. The flag is also sent to the client.
            get
            {
                object s = ViewState["RememberScrollPosition"];
                return (s == null) ? false : (bool)s;
            }
            set
            {
                ViewState["RememberScrollPosition"] = value;
            }
        }

        /// <summary>
        /// Specify if the left content scroll follows the right content scroll
        /// </summary>
        [
        Bindable(true),
        Category("Splitter settings"),
        DefaultValue(false),
        Description("When true, the left content scroll is synchronized with the right content scroll.")
        ]
        public bool SynchronizeScroll
        {
            // Defaults to false; sent to the client as the twelfth constructor argument.
            get
            {
                object s = ViewState["SynchronizeScroll"];
                return (s == null) ? false : (bool)s;
            }
            set
            {
                ViewState["SynchronizeScroll"] = value;
            }
        }

        /// <summary>
        /// identify specific panel that will be collapsed
        /// </summary>
        [
        Bindable(true),
        Category("Splitter settings"),
        DefaultValue("VerticalCollapsePanelType.none"),
        Description("Specify wich panel to collapse.  Accepted values are none, left, right.")
        ]
        public VerticalCollapsePanelType CollapsePanel
        {
            // Defaults to none. Render puts a collapse image and mousedown handler in the divider
            // only for left or right; any other value writes a non-breaking space.
            get
            {
                if (this.ViewState["CollapsePanel"] == null)
                    return VerticalCollapsePanelType.none;
                return (VerticalCollapsePanelType)this.ViewState["CollapsePanel"];
            }
            set
            {
                this.ViewState["CollapsePanel"] = value;
            }
        }

		/// <summary>
		/// the tooltip that appears when mouse is over the left panel collapse image
		/// </summary>
		[
			Bindable(true),
			Category("Splitter appearance"),
			DefaultValue("Collapse the left panel"),
			Description("The collapsing left image tooltip")
		]
		public string CollapseLeftTooltip
		{
			get
			{
				// The default text is returned when unset. The value is JavaScript-escaped in the
				// tooltip array and also written as the alt text of the left collapse image.
				string s = (string)ViewState["CollapseLeftTooltip"];
				if (s == null)
				{
					return "Collapse the left panel";
				}
				else
				{
					return s;
				}
			}
			set { this.ViewState["CollapseLeftTooltip"] = value; }
		}

		/// <summary>
		/// the tooltip that appears when mouse is over the right panel collapse image
		/// </summary>
		[
			Bindable(true),
			Category("Splitter appearance"),
			DefaultValue("Collapse the right panel"),
			Description("The collapsing right image tooltip")
		]
		public string CollapseRightTooltip
		{
			get
			{
				// Same pattern as CollapseLeftTooltip, used for the right collapse image.
				string s = (string)ViewState["CollapseRightTooltip"];
				if (s == null)
				{
					return "Collapse the right panel";
				}
				else
				{
					return s;
				}
			}
			set { this.ViewState["CollapseRightTooltip"] = value; }
		}

		/// <summary>
		/// the tooltip that appears when mouse is over the left panel expand image
		/// </summary>
		[
			Bindable(true),
			Category("Splitter appearance"),
			DefaultValue("Expand the left panel"),
			Description("The expanding left image tooltip")
		]
		public string ExpandLeftTooltip
		{
			get
			{
				// Only reaches the client through the tooltip array; Render writes no element with
				// this text itself.
				string s = (string)ViewState["ExpandLeftTooltip"];
				if (s == null)
				{
					return "Expand the left panel";
				}
				else
				{
					return s;
				}
			}
			set { this.ViewState["ExpandLeftTooltip"] = value; }
		}

		/// <summary>
		/// the tooltip that appears when mouse is over the right panel expand image
		/// </summary>
		[
			Bindable(true),
			Category("Splitter appearance"),
			DefaultValue("Expand the right panel"),
			Description("The expanding right image tooltip")
		]
		public string ExpandRightTooltip
		{
			get
			{
				string s = (string)ViewState["ExpandRightTooltip"];
				if (s == null)
				{
					return "Expand the right panel";
				}
				else
				{
					return s;
				}
			}
			set { this.ViewState["ExpandRightTooltip"] = value; }
		}

		/// <summary>
		/// the name of the client event for the splitter resize
		/// </summary>
		[
			Bindable(true),
			Category("Splitter settings"),
			DefaultValue("ob_spl_OnSplitterResize"),
			Description("The name of the client event for the splitter resize.")
		]
		public string OnSplitterResize
		{
			get
			{
				// The name of a client function, placed inside single quotes in the clientEvents
				// object literal Render builds.
				string s = (string)ViewState["OnSplitterResize"];
				if (s == null)
				{
					return "ob_spl_OnSplitterResize";
				}
				else
				{
                    return s;
				}
			}
			set { this.ViewState["OnSplitterResize"] = value; }
		}

		/// <summary>
		/// the name of the client event for the splitter init end
		/// </summary>
		[
			Bindable(true),
			Category("Splitter settings"),
			DefaultValue("ob_spl_OnSplitterInitEnd"),
			Description("The name of the client event for the splitter init end.")
		]
		public string OnSplitterInitEnd
		{
			get
			{
				// Same handling as OnSplitterResize, under the OnSplitterInitEnd key.
				string s = (string)ViewState["OnSplitterInitEnd"];
				if (s == null)
				{
					return "ob_spl_OnSplitterInitEnd";
				}
				else
				{
					return s;
				}
			}
			set { this.ViewState["OnSplitterInitEnd"] = value; }
		}

		/// <summary>
		/// the name of the client event for the splitter collapse/expand event
		/// </summary>
		[
			Bindable(true),
			Category("Splitter settings"),
			DefaultValue("ob_spl_OnSplitterCollapseExpand"),
			Description("The name of the client event for the splitter collapse/expand event.")
		]
		public string OnSplitterCollapseExpand
		{
			get
			{
				// Same handling as OnSplitterResize, under the OnSplitterCollapseExpand key.
				string s = (string)ViewState["OnSplitterCollapseExpand"];
				if (s == null)
				{
					return "ob_spl_OnSplitterCollapseExpand";
				}
				else
				{
					return s;
				}
			}
			set { this.ViewState["OnSplitterCollapseExpand"] = value; }
		}
		#endregion

		#region public
		string _ClientID = string.Empty;
		/// <summary>
		/// Computed on the first read and cached for the life of the instance, so changing ID
		/// afterwards does not change it. With no ID the result is "spl" plus the framework
		/// ClientID. Otherwise the ID is used as is, without any naming container prefix. Render
		/// writes this value as a JavaScript global variable name and as the base of element ids.
		/// </summary>
		public override string ClientID
		{
			get
			{
				// An empty string marks the value as not yet computed.
				if (_ClientID == string.Empty)
				{
					// generate clientid for at the first call to ClientID
					if (this.ID == null)
						_ClientID = "spl" + base.ClientID;
					else
						_ClientID = this.ID;
				}
				return _ClientID;
			}
		}

		public override string UniqueID
		{
			get
			{
				// Passes through unchanged, unlike ClientID.
				return (base.UniqueID);
			}
		}
		#endregion

		#region protected
		/// <summary>
		/// Reading LeftPanel and RightPanel here creates them in ViewState if needed, and adds them
		/// as child controls before base.OnInit runs.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
            try
            {
                // Any exception from Controls.Add is swallowed. The panel is then left out of the
                // control tree, and initialization still continues.
                Controls.Add(LeftPanel);
            }
            catch (Exception)
            { }

            try
            {
                Controls.Add(RightPanel);
            }
            catch (Exception)
            { }

			base.OnInit(e);
		}

		/// <summary>
		/// Runs after LoadPostData, so the hidden fields carry the offsets posted by the browser,
		/// or zero on a first request, back into the next response.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);

			// save scroll position between postbacks
			#region save scroll position
			if (this.RememberScrollPosition)
			{
				// The field names here must stay identical to the keys LoadPostData reads, or
				// posted offsets are lost.
				Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_1HeaderX", _1HeaderScrollX.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_1HeaderY", _1HeaderScrollY.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_1ContentX", _1ContentScrollX.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_1ContentY", _1ContentScrollY.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_1FooterX", _1FooterScrollX.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_1FooterY", _1FooterScrollY.ToString());

				Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_2HeaderX", _2HeaderScrollX.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_2HeaderY", _2HeaderScrollY.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_2ContentX", _2ContentScrollX.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_2ContentY", _2ContentScrollY.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_2FooterX", _2FooterScrollX.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_2FooterY", _2FooterScrollY.ToString());
			}
			#endregion
			// Registered on every request, not only when RememberScrollPosition is on, so the page
			// calls LoadPostData on postback even though no form field carries this control's
			// UniqueID.
			Page.RegisterRequiresPostBack(this);
		}

		/// <summary>
		/// Returns true when the script is, or already was, included, and false when there is no
		/// server form or every attempt throws. Without a head element it goes straight to
		/// ScriptManagerHelper. With a head it adds a script element unless one with the same src
		/// already exists, and uses ScriptManagerHelper only if adding that element throws.
		/// </summary>
		public bool RegisterScriptResource(string url)
		{
			if (Page.Form == null)
			{
				return false;
			}

			//look for any other reference to the script
			HtmlHead head = Page.Header;
			// One helper instance serves both fallback paths below.
			ScriptManagerHelper smHelper = new ScriptManagerHelper(this);

			if (head == null)
			{//no HEAD element
				try
				{
					// The key "RegisterScriptReference" is fixed, so repeated registrations under
					// it refer to the same entry.
					smHelper.RegisterClientScriptInclude(this, "RegisterScriptReference", url);
					return true;
				}
				catch
				{
					return false;
				}
			}
			else
			{
				bool render = true;
				// Only direct children of the head that are HtmlGenericControl are checked. Their
				// src is compared to url case-insensitively.
				foreach (Control ctrl in head.Controls)
				{
					HtmlGenericControl htmlObj = ctrl as HtmlGenericControl;
					if (htmlObj != null)
					{
						//found the script, no need to render it again
						if (url.Equals(htmlObj.Attributes["src"], StringComparison.OrdinalIgnoreCase))
						{
							render = false;
							break;
						}
					}
				}
				if (render)
				{
					try
					{
						HtmlGenericControl headScript = new HtmlGenericControl("script");
						headScript.Attributes.Add("type", "text/javascript");
						headScript.Attributes.Add("src", url);
						headScript.Attributes.Add("id","joppa1");
						// Adding to the head's Controls can throw depending on when the page
						// allows it; the catch below then falls back to the script manager.
						head.Controls.Add(headScript);
					}
					catch
					{
						try
						{
							smHelper.RegisterClientScriptInclude(this, "RegisterScriptReference", url);
							return true;
						}
						catch
						{
							return false;
						}
					}
				}
				// Reached both when the element was added and when a matching script was already
				// present.
				return true;
			}
		}

		/// <summary>
		/// The embedded script's URL is resolved here, and the registration result is kept for
		/// Render's fallback check.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// get the url for the js resource embeded in the dll.
			string jsListUrl = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.oboutSplitter2.min.js");
			ScriptResourceRendered = RegisterScriptResource(jsListUrl);
		}

		/// <summary>
		/// Order matters here. The class attribute strings are built first, then the StyleFolder
		/// overrides are applied, and CSSDetails are handed to the panels. After that the CSS and
		/// script are written, then the constructor call, and last the table, whose panels render
		/// the CSSDetails they received.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			// Each of these strings is either empty or a full attribute, so it can be dropped
			// straight into a tag. For example, CSSPanel "box" gives class="box".
			string pC = this.CSSPanel == string.Empty ? "" : "class=\"" + this.CSSPanel + "\"";

			string lpC = this.CSSLeftPanel == string.Empty ? "" : "class=\"" + this.CSSLeftPanel + "\"";
			string lhC = this.CSSLeftPanelHeader == string.Empty ? "" : "class=\"" + this.CSSLeftPanelHeader + "\"";
			string lcC = this.CSSLeftPanelContent == string.Empty ? "" : "class=\"" + this.CSSLeftPanelContent + "\"";
			string lfC = this.CSSLeftPanelFooter == string.Empty ? "" : "class=\"" + this.CSSLeftPanelFooter + "\"";

			string rpC = this.CSSRightPanel == string.Empty ? "" : "class=\"" + this.CSSRightPanel + "\"";
			string rhC = this.CSSRightPanelHeader == string.Empty ? "" : "class=\"" + this.CSSRightPanelHeader + "\"";
			string rcC = this.CSSRightPanelContent == string.Empty ? "" : "class=\"" + this.CSSRightPanelContent + "\"";
			string rfC = this.CSSRightPanelFooter == string.Empty ? "" : "class=\"" + this.CSSRightPanelFooter + "\"";

			string dvC = this.CSSDivider == string.Empty ? "" : "class=\"" + this.CSSDivider + "\"";
			string rbC = this.CSSResizeBar == string.Empty ? "" : "class=\"" + this.CSSResizeBar + "\"";
			string clC = this.CSSCollapseLeft == string.Empty ? "" : "class=\"" + this.CSSCollapseLeft + "\"";
			string crC = this.CSSCollapseRight == string.Empty ? "" : "class=\"" + this.CSSCollapseRight + "\"";
 
			// An empty URL becomes the JavaScript literal null; anything else is wrapped in double
			// quotes. A left panel with only ContentUrl "a.aspx" gives [null,"a.aspx",null].
			string lHe = this.LeftPanel.HeaderUrl == string.Empty ? "null" : "\"" + this.LeftPanel.HeaderUrl + "\"";
			string lCo = this.LeftPanel.ContentUrl == string.Empty ? "null" : "\"" + this.LeftPanel.ContentUrl + "\"";
			string lFo = this.LeftPanel.FooterUrl == string.Empty ? "null" : "\"" + this.LeftPanel.FooterUrl + "\"";

			string left = "[" + lHe + "," + lCo + "," + lFo + "]";

			string rHe = this.RightPanel.HeaderUrl == string.Empty ? "null" : "\"" + this.RightPanel.HeaderUrl + "\"";
			string rCo = this.RightPanel.ContentUrl == string.Empty ? "null" : "\"" + this.RightPanel.ContentUrl + "\"";
			string rFo = this.RightPanel.FooterUrl == string.Empty ? "null" : "\"" + this.RightPanel.FooterUrl + "\"";

			string right = "[" + rHe + "," + rCo + "," + rFo + "]";
			
			// default width details
			string _width = "[";
			// The default width entry comes from the left panel when its default is set or when
			// neither default is set. It comes from the right panel only when the right one alone
			// is set. Example: right set, left not, gives ['right', RightPanel.WidthDefault, then
			// the four min/max values], six entries in all.
			if ((this.LeftPanel.IsWidthDefaultSet || !this.RightPanel.IsWidthDefaultSet)) _width += "'left', " + this.LeftPanel.WidthDefault + ", ";
			else if (this.RightPanel.IsWidthDefaultSet) _width += "'right', " + this.RightPanel.WidthDefault + ", ";

			// min, max width details
			_width += this.LeftPanel.WidthMin + ", " + this.LeftPanel.WidthMax + ", " + this.RightPanel.WidthMin + ", " + this.RightPanel.WidthMax;

			_width += "]";

			// Width feeds the seventh constructor argument: -1 gives null, and 600 gives 600.
			string _scrollposition = this.Width < 0 ? "null" : this.Width.ToString();

            // With a style folder, every class string is replaced by fixed ob_spl_ names, whatever
            // the individual CSS properties say.
            if (this.StyleFolder != string.Empty)
            {
                pC = "class=\"ob_spl_panel\"";
                lpC = "class=\"ob_spl_leftpanel\"";
                lhC = "class=\"ob_spl_leftpanelheader\"";
                lcC = "class=\"ob_spl_leftpanelcontent\"";
                lfC = "class=\"ob_spl_leftpanelfooter\"";
                rpC = "class=\"ob_spl_rightpanel\"";
                rhC = "class=\"ob_spl_rightpanelheader\"";
                rcC = "class=\"ob_spl_rightpanelcontent\"";
                rfC = "class=\"ob_spl_rightpanelfooter\"";
                dvC = "class=\"ob_spl_dividervertical\"";
                rbC = "class=\"ob_spl_resizebarvertical\"";
                clC = "class=\"ob_spl_collapseleft\"";
                crC = "class=\"ob_spl_collapseright\"";

                // For example, StyleFolder "~/styles/blue" becomes "~/styles/blue/style.css".
                // Backslashes are turned into slashes and ResolveUrl then maps "~" to the
                // application path. Storing the result in CSSPath makes the CSS step below write a
                // stylesheet link.
                string _CSSPath = Path.Combine(this.StyleFolder, "style.css");
                _CSSPath = _CSSPath.Replace("\\", "/");

                _CSSPath = this.ResolveUrl(_CSSPath);

                this.CSSPath = _CSSPath;
            }

			// The panels receive the class strings as they are at this point. The default-CSS
			// branch further down reassigns only the local strings, so it changes the divs,
			// divider and bar but not what the panels were given here.
			CSSDetails cssDetailsLeft = new CSSDetails();
			cssDetailsLeft.CSSPanelHeader = lhC;
			cssDetailsLeft.CSSPanelContent = lcC;
			cssDetailsLeft.CSSPanelFooter = lfC;

			this.LeftPanel.CSSDetails = cssDetailsLeft;

			CSSDetails cssDetailsRight = new CSSDetails();
			cssDetailsRight.CSSPanelHeader = rhC;
			cssDetailsRight.CSSPanelContent = rcC;
			cssDetailsRight.CSSPanelFooter = rfC;

			this.RightPanel.CSSDetails = cssDetailsRight;


			// Nested array of two groups (prefix 1, then prefix 2), each holding [x, y] pairs for
			// header, content and footer. For example, all zeros except _1ContentScrollY = 240
			// gives [0, 240] as the second pair of the first group.
			string _scroll = "[ [ [" + this._1HeaderScrollX + ", " + this._1HeaderScrollY + "],[" + this._1ContentScrollX + ", " + this._1ContentScrollY + "],[" + this._1FooterScrollX + ", " + this._1FooterScrollY + "]],[[" + this._2HeaderScrollX + ", " + this._2HeaderScrollY + "],[" + this._2ContentScrollX + ", " + this._2ContentScrollY + "],[" + this._2FooterScrollX + ", " + this._2FooterScrollY + "] ] ] ";

			// collapse / expand tooltips
			string _tooltips = " [ ['" + HttpUtility.JavaScriptStringEncode(this.CollapseLeftTooltip) + "', '" + HttpUtility.JavaScriptStringEncode(this.CollapseRightTooltip) + "'],['" + HttpUtility.JavaScriptStringEncode(this.ExpandLeftTooltip) + "', '" + HttpUtility.JavaScriptStringEncode(this.ExpandRightTooltip) + "'] ] ";

			// write the CSS for splitter
            if (this.CSSPath == string.Empty)
            {
                // no CSSPath specified => write default CSS used by the splitter
                pC = "class=\"ob_spl_panel\"";
                // With no CSSPath, fixed class names are used so they match the default style
                // block written next.
                lpC = "class=\"ob_spl_leftpanel\"";
                lhC = "class=\"ob_spl_leftpanelheader\"";
                lcC = "class=\"ob_spl_leftpanelcontent\"";
                lfC = "class=\"ob_spl_leftpanelfooter\"";
                rpC = "class=\"ob_spl_rightpanel\"";
                rhC = "class=\"ob_spl_rightpanelheader\"";
                rcC = "class=\"ob_spl_rightpanelcontent\"";
                rfC = "class=\"ob_spl_rightpanelfooter\"";
                dvC = "class=\"ob_spl_dividervertical\"";
                rbC = "class=\"ob_spl_resizebarvertical\"";
                clC = "class=\"ob_spl_collapseleft\"";
                crC = "class=\"ob_spl_collapseright\"";

                writer.Write("<style type=\"text/css\">");

                // Style is reached through its type name, so these image URLs are static members
                // shared by every instance. They are assigned from embedded resources before
                // Style.GetStyle is written.
                Style.arrow_left = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.arrow_left.gif");

                Style.arrow_right = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.arrow_right.gif");

                Style.arrow_top = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.arrow_top.gif");

                Style.arrow_bottom = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.arrow_bottom.gif");

                Style.dividerHorizontal = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.dividerHorizontal.gif");

                Style.dividerVertical = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.dividerVertical.gif");

                writer.Write(Style.GetStyle);

                writer.Write("</style>");
            }
            else // the CSSPath property set => use custom CSS (specified in .css file)
            {
                // Reached when CSSPath was set directly or derived from StyleFolder above.
                writer.Write("<link rel=\"stylesheet\" href=\"" + this.CSSPath + "\" media=\"screen\" />");
            }			

			// Runs only when OnLoad could not register the script. Setting the flag afterwards
			// keeps this from being written again.
			if (!ScriptResourceRendered)
			{
				//register the script with the header.
				string jsListUrl = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.oboutSplitter2.min.js");
				writer.Write("<script type=\"text/javascript\" src=\"" + jsListUrl + "\" id=\"joppa3\"></script>");
				ScriptResourceRendered = true;
			}

			#region register client events
			// An object literal mapping each client event key to the configured function name, for
			// example {'OnSplitterResize':'ob_spl_OnSplitterResize', ...}.
			string clientEvents = "{'OnSplitterResize':'" + this.OnSplitterResize + "', 'OnSplitterInitEnd':'" + this.OnSplitterInitEnd + "', 'OnSplitterCollapseExpand':'" + this.OnSplitterCollapseExpand + "'}";
			
			#endregion


			// if in Ajax context, render parameters in the AJAX way.
			ScriptManagerHelper smHelper = new ScriptManagerHelper(this);
			// Both branches build the same constructor call with nineteen arguments in the same
			// order; any change to one branch must be made to the other. They differ in the init
			// flag, in how the call reaches the page, and in which callback flags feed the
			// eighteenth argument.
			if (smHelper.IsAjax)
			{
				StringBuilder jsScript = new StringBuilder();
				// The variable is named after ClientID, so ClientID must be a valid JavaScript
				// identifier. Later scripts call methods on this global.
				jsScript.Append("var " + this.ClientID + " = new obout_Splitter2(\"" + this.ClientID + "\"");
				jsScript.Append(",");
				jsScript.Append(_width);
				jsScript.Append(",");
				jsScript.Append(this.CookieDays.ToString());
				jsScript.Append(",");
				jsScript.Append(this.FooterHeight.ToString());
				jsScript.Append(",");
				jsScript.Append(left);
				jsScript.Append(",");
				jsScript.Append(right);
				jsScript.Append(",");
				jsScript.Append(_scrollposition);
				jsScript.Append(",");
				jsScript.Append(_scroll);
				jsScript.Append(",");
				jsScript.Append(_tooltips);
				jsScript.Append(",");
				jsScript.Append("\"vertical\"");
				jsScript.Append(",");
				jsScript.Append(this.RememberScrollPosition == false ? "false" : "true");
                jsScript.Append(",");
                jsScript.Append(this.SynchronizeScroll == false ? "false" : "true");
				jsScript.Append(",");
				jsScript.Append("\"" + this.PanelResizable + "\"");
				jsScript.Append(",");
				jsScript.Append(this.LiveResize == false ? "false" : "true");
				jsScript.Append(",");
				jsScript.Append(this.IsResizable == false ? "false" : "true");
				jsScript.Append(", ");
				jsScript.Append(clientEvents);
				jsScript.Append(",");

				// call to init within this script, because render is delayed
				jsScript.Append("true");
				jsScript.Append(",");
				// Here only IsInAsyncCallback is used, while the inline branch also ORs in the
				// helper's other callback flag.
				jsScript.Append(smHelper.IsInAsyncCallback == false ? "false" : "true");
				jsScript.Append(",");
				// True only when Constants.SecondExpirationDate and Constants.isTrial are both
				// true.
				jsScript.Append((Constants.SecondExpirationDate && Constants.isTrial) ? "true" : "false");
				jsScript.Append(");");

				// The fourth argument is true because jsScript holds bare JavaScript. The event
				// and notice scripts registered later pass false because their text already has
				// script tags. The key includes ID, so two splitters on one page register separate
				// scripts.
				new ScriptManagerHelper(this).RegisterStartupScript(this, "startScript" + this.ID, jsScript.ToString(), true);
			}
			else
			{
				// Written directly into the output just before the table markup, with init delayed
				// by the false argument below.
				writer.Write("<script type=\"text/javascript\">");
				writer.Write("var " + this.ClientID + " = new obout_Splitter2(\"" + this.ClientID + "\"");
				writer.Write(",");
				writer.Write(_width);
				writer.Write(",");
				writer.Write(this.CookieDays.ToString());
				writer.Write(",");
				writer.Write(this.FooterHeight.ToString());
				writer.Write(",");
				writer.Write(left);
				writer.Write(",");
				writer.Write(right);
				writer.Write(",");
				writer.Write(_scrollposition);
				writer.Write(",");
				writer.Write(_scroll);
				writer.Write(",");
				writer.Write(_tooltips);
				writer.Write(",");
				writer.Write("\"vertical\"");
				writer.Write(",");
				writer.Write(this.RememberScrollPosition == false ? "false" : "true");
                writer.Write(",");
                writer.Write(this.SynchronizeScroll == false ? "false" : "true");
				writer.Write(",");
				writer.Write("\"" + this.PanelResizable + "\"");
				writer.Write(",");
				writer.Write(this.LiveResize == false ? "false" : "true");
				writer.Write(",");
				writer.Write(this.IsResizable == false ? "false" : "true");
				writer.Write(", ");
				writer.Write(clientEvents);
				writer.Write(",");

				// delay the init (the splitter panel content creation when in non-ajax context)
				writer.Write("false");
				writer.Write(",");
				writer.Write((smHelper.IsInAsyncCallback || smHelper.IsOboutAJAXCallback) == false ? "false" : "true");
				writer.Write(",");
				writer.Write((Constants.SecondExpirationDate && Constants.isTrial) ? "true" : "false");
				writer.Write(");");

				writer.Write("</script>");
			}

            // Null concatenated into the style string adds nothing, so only HideBeforeLoad both
            // adds visibility:hidden here. The element ids built from ClientID with suffixes L,
            // LD, Mid, R, RD and M tie the markup to the client object.
            writer.Write("<table id=\"" + this.ClientID + "\" " + pC + " border=\"0\" style=\"width:100%;" + (HideBeforeLoad ==  VerticalHideBeforeLoadType.both ? "visibility:hidden;" : null) + "\" cellspacing=\"0\" cellpadding=\"0\">");
			writer.Write("<tr>");
			writer.Write("<td id=\"__" + ClientID + "L\" align=\"left\" valign=\"top\">");
            writer.Write("<div id=\"__" + ClientID + "LD\" " + lpC + " style=\"overflow:hidden;" + (HideBeforeLoad ==  VerticalHideBeforeLoadType.left ? "visibility:hidden;" : null) + "\">");
			this.LeftPanel.RenderControl(writer);
			writer.Write("</div>");
			writer.Write("</td>");
            // The divider cell shows a horizontal-resize cursor only when IsResizable is true.
            writer.Write("<td id=\"__" + ClientID + "Mid\" " + dvC + "style=\"cursor:" + (IsResizable ? "e-resize" : "auto") + "; font-size:1px;\">");

			// image used for the collapse handle in the divider
			string pixelUrl = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.pixel.gif");

			// Left and right each emit an image with id "dividerImg_" + ClientID and a mousedown
			// handler that calls MoveSeparator on the client object. That handler needs the global
			// created by the constructor script to exist first.
			switch (this.CollapsePanel)
			{
			case VerticalCollapsePanelType.left:
				writer.Write("<img alt=\"" + this.CollapseLeftTooltip + "\" src=\"" + pixelUrl + "\" id=\"dividerImg_" + this.ClientID + "\" " + clC + " />");

				// In AJAX contexts the handler goes through the script manager under key
				// "eventScript1" + ID, registered after the constructor script.
				if (smHelper.IsAjax)
				{
					StringBuilder script = new StringBuilder();
					script.Append("<script type=\"text/javascript\">" + this.ClientID + ".addEvent(document.getElementById(\"dividerImg_" + this.ClientID + "\"), \"mousedown\", moveEvent = function(){eval(" + this.ClientID + ".MoveSeparator('left'))}, false);</script>");
					new ScriptManagerHelper(this).RegisterStartupScript(this, "eventScript1" + this.ID, script.ToString(), false);
				}
				else
				{
					// Inline here, this script follows the constructor script already written
					// above in the same output.
					writer.Write("<script type=\"text/javascript\">" + this.ClientID + ".addEvent(document.getElementById(\"dividerImg_" + this.ClientID + "\"), \"mousedown\", moveEvent = function(){eval(" + this.ClientID + ".MoveSeparator('left'))}, false);</script>");
				}
				break;
			case VerticalCollapsePanelType.right:
				writer.Write("<img alt=\"" + this.CollapseRightTooltip + "\" src=\"" + pixelUrl + "\" id=\"dividerImg_" + this.ClientID + "\" " + crC + " />");

				if (smHelper.IsAjax)
				{
					StringBuilder script = new StringBuilder();
					script.Append("<script type=\"text/javascript\">" + this.ClientID + ".addEvent(document.getElementById(\"dividerImg_" + this.ClientID + "\"), \"mousedown\", moveEvent = function(){eval(" + this.ClientID + ".MoveSeparator('right'))}, false);</script>");
					// The key "eventScript2" + ID keeps the right-side handler apart from the
					// left-side one.
					new ScriptManagerHelper(this).RegisterStartupScript(this, "eventScript2" + this.ID, script.ToString(), false);
				}
				else
				{
					writer.Write("<script type=\"text/javascript\">" + this.ClientID + ".addEvent(document.getElementById(\"dividerImg_" + this.ClientID + "\"), \"mousedown\", moveEvent = function(){eval(" + this.ClientID + ".MoveSeparator('right'))}, false);</script>");
				}
				break;
			default:
				// Keeps the divider cell from being empty when no collapse image is shown.
				writer.Write("&nbsp;");
				break;
			}
			writer.Write("</td>");
			writer.Write("<td align=\"left\" valign=\"top\" id=\"__" + ClientID + "R\">");
            writer.Write("<div id=\"__" + ClientID + "RD\" " + rpC + " style=\"overflow:hidden;" + (HideBeforeLoad ==  VerticalHideBeforeLoadType.right ? "visibility:hidden;" : null) + "\">");
			this.RightPanel.RenderControl(writer);
			writer.Write("</div>");
			writer.Write("</td>");
			writer.Write("</tr>");
			writer.Write("</table>");
            // Hidden until the client shows it. The absolute position and z-index 9999 let it sit
            // over the table.
            writer.Write("<span id=\"__" + ClientID + "M\" " + rbC + "style=\"position:absolute; display:none; cursor:" + (IsResizable ? "e-resize" : "auto") + "; z-index:9999;\"></span>");

			// When Constants.FirstExpirationDate and Constants.isTrial are both true, a fixed
			// notice box with two links is written after the splitter. A script then moves it to
			// the table's left and top as reported by the client object.
			if (Constants.FirstExpirationDate && Constants.isTrial)
			{
				// An eight-letter random id, so the positioning script can find this box by id.
				string randomID = RandomString(8);
				writer.Write("<div id=\"" + randomID + "\" style=\"position:absolute; top:0px; left:0px; padding-top:5px; padding-bottom:5px; border: 2px solid #cccccc; width:150px; height: 60 px; font: 8pt verdana; background-color: #eeeeee; text-align:center;\">");
				writer.Write("<a href=\"http://www.vendor.example/\">obout Splitter</a><br />");
				writer.Write("Evaluation has expired<br />");
				writer.Write("<a href=\"http://www.vendor.example/inc/purchase.aspx\">License...</a>");
				writer.Write("</div>");
				
				// As with the constructor call, AJAX contexts register the positioning script with
				// the script manager instead of writing it inline.
				if (smHelper.IsAjax)
				{
					StringBuilder final = new StringBuilder();
					final.Append("<script language=\"javascript\">");
					final.Append("document.getElementById(\"" + randomID + "\").style.left=" + this.ClientID + ".getLeft(document.getElementById(\"" + this.ClientID + "\"))+\"px\";");
					final.Append("document.getElementById(\"" + randomID + "\").style.top=" + this.ClientID + ".getTop(document.getElementById(\"" + this.ClientID + "\"))+\"px\";");
					final.Append("</script>");
					new ScriptManagerHelper(this).RegisterStartupScript(this, "expiredScript" + this.ID, final.ToString(), false);

				}
				else
				{
					writer.Write("<script language=\"javascript\">");
					writer.Write("document.getElementById(\"" + randomID + "\").style.left=" + this.ClientID + ".getLeft(document.getElementById(\"" + this.ClientID + "\"))+\"px\";");
					writer.Write("document.getElementById(\"" + randomID + "\").style.top=" + this.ClientID + ".getTop(document.getElementById(\"" + this.ClientID + "\"))+\"px\";");
					writer.Write("</script>"); 
				}
			}
		}
		#endregion

		/// <summary>
		/// Builds size characters from Random.NextDouble and returns them lowercased. Example: a
		/// draw of 0.5 gives 26 * 0.5 + 65 = 78, which is 'N' and becomes 'n'.
		/// </summary>
		private string RandomString(int size)
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			// A new Random is created on each call.
			Random random = new Random();
			char ch;
			for (int i = 0; i < size; i++)
			{
				ch = Convert.ToChar(Convert.ToInt32(26d * random.NextDouble() + 65d));
				builder.Append(ch);
			}
			// Lowercasing happens once on the whole string after the loop.
			return builder.ToString().ToLower();
		}
	}
}
