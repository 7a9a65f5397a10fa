namespace DrameTec.Splitter2
{
	#region using reference
	using System;
	using System.Web;
	using System.Drawing;
	using System.Text;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.IO;
	using System.Web.UI.WebControls;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.ComponentModel.Design.Serialization;
	using System.Collections.Specialized;
	using System.Web.UI.Design;
	using System.Web.UI.Adapters;
	using DrameTec.Splitter2.Design;
	#endregion

	/// <summary>
	/// A horizontal splitter, made of 2 resizable panels added to an HTML page.
	/// </summary>
	[ToolboxData("<{0}:HorizontalSplitter runat=server>\n<TopPanel>\n<Content>\n...top panel content here...\n</Content>\n</TopPanel>\n<BottomPanel>\n<Content>\n...bottom panel content here...\n</Content>\n</BottomPanel></{0}:HorizontalSplitter>")]
	[Designer(typeof(HorizontalDesigner))]
	[ToolboxBitmap(typeof(HorizontalSplitter), "splitterH.png")]
	[ParseChildren(true)]
	[PersistChildren(false)]
	public class HorizontalSplitter : Control, INamingContainer, IPostBackDataHandler
	{
		#region scroll
		/// <summary>
		/// Scroll offsets for panel 1, the top panel. Each starts at 0 and is filled by
		/// LoadPostData.
		/// </summary>
		int _1HeaderScrollX = 0;
		int _1HeaderScrollY = 0;
		int _1ContentScrollX = 0;
		int _1ContentScrollY = 0;
		int _1FooterScrollX = 0;
		int _1FooterScrollY = 0;

		/// <summary>
		/// Scroll offsets for panel 2, the bottom panel.
		/// </summary>
		int _2HeaderScrollX = 0;
		int _2HeaderScrollY = 0;
		int _2ContentScrollX = 0;
		int _2ContentScrollY = 0;
		int _2FooterScrollX = 0;
		int _2FooterScrollY = 0;

        public void RaisePostDataChangedEvent()
        {
        }
        #endregion

		/// <summary>
		/// Reads back the scroll offsets that OnPreRender wrote into hidden fields, named "h_" +
		/// ClientID + "_1HeaderX" and so on. A missing, empty or non-integer field leaves the current
		/// value, which starts at 0. Always returns false, so RaisePostDataChangedEvent is never
		/// triggered by this control.
		/// </summary>
		public bool LoadPostData(String postDataKey, NameValueCollection postCollection)
		{
			if (RememberScrollPosition)
			{
				#region scroll
				int scroll;
				string _1HeaderScrollX = postCollection["h_" + this.ClientID + "_1HeaderX"];
				string _1HeaderScrollY = postCollection["h_" + this.ClientID + "_1HeaderY"];

				string _1ContentScrollX = postCollection["h_" + this.ClientID + "_1ContentX"];
				string _1ContentScrollY = postCollection["h_" + this.ClientID + "_1ContentY"];

				string _1FooterScrollX = postCollection["h_" + this.ClientID + "_1FooterX"];
				string _1FooterScrollY = postCollection["h_" + this.ClientID + "_1FooterY"];

				if (int.TryParse(_1HeaderScrollX, out scroll))
					this._1HeaderScrollX = scroll;

				if (int.TryParse(_1HeaderScrollY, out scroll))
					this._1HeaderScrollY = scroll;

				if (int.TryParse(_1ContentScrollX, out scroll))
					this._1ContentScrollX = scroll;

				if (int.TryParse(_1ContentScrollY, out scroll))
					this._1ContentScrollY = scroll;

				if (int.TryParse(_1FooterScrollX, out scroll))
					this._1FooterScrollX = scroll;

				if (int.TryParse(_1FooterScrollY, out scroll))
					this._1FooterScrollY = scroll;

				string _2HeaderScrollX = postCollection["h_" + this.ClientID + "_2HeaderX"];
				string _2HeaderScrollY = postCollection["h_" + this.ClientID + "_2HeaderY"];

				string _2ContentScrollX = postCollection["h_" + this.ClientID + "_2ContentX"];
				string _2ContentScrollY = postCollection["h_" + this.ClientID + "_2ContentY"];

				string _2FooterScrollX = postCollection["h_" + this.ClientID + "_2FooterX"];
				string _2FooterScrollY = postCollection["h_" + this.ClientID + "_2FooterY"];

				if (int.TryParse(_2HeaderScrollX, out scroll))
					this._2HeaderScrollX = scroll;

				if (int.TryParse(_2HeaderScrollY, out scroll))
					this._2HeaderScrollY = scroll;

				if (int.TryParse(_2ContentScrollX, out scroll))
					this._2ContentScrollX = scroll;

				if (int.TryParse(_2ContentScrollY, out scroll))
					this._2ContentScrollY = scroll;

				if (int.TryParse(_2FooterScrollX, out scroll))
					this._2FooterScrollX = scroll;

				if (int.TryParse(_2FooterScrollY, out scroll))
					this._2FooterScrollY = scroll;
				#endregion
			}

			return false;
		}

		#region DataBinding Methods

		#region TopPanel
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public HorizontalSplitterPanel TopPanel
		{
			get
			{
				// Created on first read and kept in ViewState. Top is built with the LeftP panel
				// type.
				if (this.ViewState["TopPanel"] == null)
					(this.ViewState["TopPanel"]) = (new HorizontalSplitterPanel(enumSplitterPanelType.LeftP));

				return (HorizontalSplitterPanel)this.ViewState["TopPanel"];
			}
		}
		#endregion
		#region BottomPanel
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public HorizontalSplitterPanel BottomPanel
		{
			get
			{
				// Created on first read and kept in ViewState. Bottom is built with the RightP
				// panel type.
				if (this.ViewState["BottomPanel"] == null)
					(this.ViewState["BottomPanel"]) = (new HorizontalSplitterPanel(enumSplitterPanelType.RightP));

				return (HorizontalSplitterPanel)this.ViewState["BottomPanel"];
			}
		}
		#endregion
		#region Height
		[Category("Splitter settings")]
		[DefaultValue(-1)]
		[Description("Height of the whole splitter.")]
		[Bindable(true)]
		public int Height
		{
			get
			{
				object height = this.ViewState["Height"];
				if (height != null)
					return (int)height;

				return -1;
			}
			set { this.ViewState["Height"] = value; }
		}
		#endregion
		#region WidthAfter
		[Category("Splitter settings")]
		[DefaultValue(0)]
		[Description("Width of the space after splitter.")]
		[Bindable(true)]
		public int WidthAfter
		{
			get
			{
				// A stored negative value is read back as 0, so the client never receives a
				// negative width.
				object widthAfter = this.ViewState["WidthAfter"];
				if (widthAfter != null)
				{
					if ((int)widthAfter >= 0)
						return (int)widthAfter;
				}

				return 0;
			}
			set { this.ViewState["WidthAfter"] = value; }
		}
		#endregion
		#region CookieDays
		[Category("Splitter settings")]
		[DefaultValue(30)]
		[Description("Number of days to keep splitter position in cookie.")]
		[Bindable(true)]
		public int CookieDays
		{
			get
			{
				// When unset, the getter returns 30.
				object cookieDays = this.ViewState["CookieDays"];
				if (cookieDays != null)
					return (int)cookieDays;

				return 30;
			}
			set { this.ViewState["CookieDays"] = value; }
		}
		#endregion
		#region CSSPanel
		[Category("Splitter appearance")]
		[DefaultValue("")]
		[Description("CSS class name for panel.")]
		[Bindable(true)]
		public string CSSPanel
		{
			get
			{
				string cSSPanel = (string)this.ViewState["CSSPanel"];
				if (cSSPanel != null)
					return cSSPanel;

				return string.Empty;
			}
			set { this.ViewState["CSSPanel"] = value; }
		}
		#endregion
		#region CSSTopPanel
		[Category("Splitter appearance")]
		[DefaultValue("")]
		[Description("CSS class name for top panel.")]
		[Bindable(true)]
		public string CSSTopPanel
		{
			get
			{
				string cSSTopPanel = (string)this.ViewState["CSSTopPanel"];
				if (cSSTopPanel != null)
					return cSSTopPanel;

				return string.Empty;
			}
			set { this.ViewState["CSSTopPanel"] = value; }
		}
		#endregion
		#region CSSTopPanelHeader
		[Category("Splitter appearance")]
		[DefaultValue("")]
		[Description("CSS class name for top panel header.")]
		[Bindable(true)]
		public string CSSTopPanelHeader
		{
			get
			{
				string sSTopPanelHeader = (string)this.ViewState["CSSTopPanelHeader"];
				if (sSTopPanelHeader != null)
					return sSTopPanelHeader;

				return string.Empty;
			}
			set { this.ViewState["CSSTopPanelHeader"] = value; }
		}
		#endregion
		#region CSSTopPanelContent
		[Category("Splitter appearance")]
		[DefaultValue("")]
		[Description("CSS class name for top panel content.")]
		[Bindable(true)]
		public string CSSTopPanelContent
		{
			get
			{
				string sSTopPanelContent = (string)this.ViewState["CSSTopPanelContent"];
				if (sSTopPanelContent != null)
					return sSTopPanelContent;

				return string.Empty;
			}
			set { this.ViewState["CSSTopPanelContent"] = value; }
		}
		#endregion
		#region CSSTopPanelFooter
		[Category("Splitter appearance")]
		[DefaultValue("")]
		[Description("CSS class name for top panel footer.")]
		[Bindable(true)]
		public string CSSTopPanelFooter
		{
			get
			{
				string sSTopPanelFooter = (string)this.ViewState["CSSTopPanelFooter"];
				if (sSTopPanelFooter != null)
					return sSTopPanelFooter;

				return string.Empty;
			}
			set { this.ViewState["CSSTopPanelFooter"] = value; }
		}
		#endregion
		#region CSSBottomPanel
		[Category("Splitter appearance")]
		[DefaultValue("")]
		[Description("CSS class name for bottom panel.")]
		[Bindable(true)]
		public string CSSBottomPanel
		{
			get
			{
				string cSSBottomPanel = (string)this.ViewState["CSSBottomPanel"];
				if (cSSBottomPanel != null)
					return cSSBottomPanel;

				return string.Empty;
			}
			set { this.ViewState["CSSBottomPanel"] = value; }
		}
		#endregion
		#region CSSBottomPanelHeader
		[Category("Splitter appearance")]
		[DefaultValue("")]
		[Description("CSS class name for bottom panel header.")]
		[Bindable(true)]
		public string CSSBottomPanelHeader
		{
			get
			{
				string sSBottomPanelHeader = (string)this.ViewState["CSSBottomPanelHeader"];
				if (sSBottomPanelHeader != null)
					return sSBottomPanelHeader;

				return string.Empty;
			}
			set { this.ViewState["CSSBottomPanelHeader"] = value; }
		}
		#endregion
		#region CSSBottomPanelContent
		[Category("Splitter appearance")]
		[DefaultValue("")]
		[Description("CSS class name for bottom panel content.")]
		[Bindable(true)]
		public string CSSBottomPanelContent
		{
			get
			{
				string sSBottomPanelContent = (string)this.ViewState["CSSBottomPanelContent"];
				if (sSBottomPanelContent != null)
					return sSBottomPanelContent;

				return string.Empty;
			}
			set { this.ViewState["CSSBottomPanelContent"] = value; }
		}
		#endregion
		#region CSSBottomPanelFooter
		[Category("Splitter appearance")]
		[DefaultValue("")]
		[Description("CSS class name for bottom panel footer.")]
		[Bindable(true)]
		public string CSSBottomPanelFooter
		{
			get
			{
				string sSBottomPanelFooter = (string)this.ViewState["CSSBottomPanelFooter"];
				if (sSBottomPanelFooter != null)
					return sSBottomPanelFooter;

				return string.Empty;
			}
			set { this.ViewState["CSSBottomPanelFooter"] = value; }
		}
		#endregion
		#region CSSDivider
		[Category("Splitter appearance")]
		[DefaultValue("")]
		[Description("CSS class name for divider.")]
		[Bindable(true)]
		public string CSSDivider
		{
			get
			{
				string cSSDivider = (string)this.ViewState["CSSDivider"];
				if (cSSDivider != null)
					return cSSDivider;

				return string.Empty;
			}
			set { this.ViewState["CSSDivider"] = value; }
		}
		#endregion
		#region CSSResizeBar
		[Category("Splitter appearance")]
		[DefaultValue("")]
		[Description("CSS class name for resize bar.")]
		[Bindable(true)]
		public string CSSResizeBar
		{
			get
			{
				string cSSResizeBar = (string)this.ViewState["CSSResizeBar"];
				if (cSSResizeBar != null)
					return cSSResizeBar;

				return string.Empty;
			}
			set { this.ViewState["CSSResizeBar"] = value; }
		}
		#endregion
		#region CSSCollapseTop
		[Category("Splitter appearance")]
		[DefaultValue("")]
		[Description("CSS class name for top collapse image.")]
		[Bindable(true)]
		public string CSSCollapseTop
		{
			get
			{
				string cSSCollapseTop = (string)this.ViewState["CSSCollapseTop"];
				if (cSSCollapseTop != null)
					return cSSCollapseTop;

				return string.Empty;
			}
			set { this.ViewState["CSSCollapseTop"] = value; }
		}
		#endregion
		#region CSSCollapseBottom
		[Category("Splitter appearance")]
		[DefaultValue("")]
		[Description("CSS class name for bottom collapse image.")]
		[Bindable(true)]
		public string CSSCollapseBottom
		{
			get
			{
				string cSSCollapseBottom = (string)this.ViewState["CSSCollapseBottom"];
				if (cSSCollapseBottom != null)
					return cSSCollapseBottom;

				return string.Empty;
			}
			set { this.ViewState["CSSCollapseBottom"] = value; }
		}
		#endregion
		#region CSSPath
		[Category("Splitter appearance")]
		[DefaultValue("")]
		[Description("Full path to CSS file.")]
		[Bindable(true)]
		public string CSSPath
		{
			get
			{
				string cSSPath = (string)this.ViewState["CSSPath"];
				if (cSSPath != null)
					return cSSPath;

				return string.Empty;
			}
			set { this.ViewState["CSSPath"] = value; }
		}
		#endregion
		#region StyleFolder
		[Category("Splitter appearance")]
		[DefaultValue("")]
		[Description("Path to folder with splitter style.")]
		[Bindable(true)]
		public string StyleFolder
		{
			get
			{
				string styleFolder = (string)this.ViewState["StyleFolder"];
				if (styleFolder != null)
					return styleFolder;

				return "";
			}
			set { this.ViewState["StyleFolder"] = value; }
		}
		#endregion
		#region IsResizable
		[Category("Splitter settings")]
		[DefaultValue(true)]
		[Description("When true, the splitter is resizable.")]
		[Bindable(true)]
		public bool IsResizable
		{
			get
			{
				object isResizable = this.ViewState["IsResizable"];
				// True unless explicitly set to false. It also controls the n-resize cursor on the
				// divider and the resize bar.
				return (isResizable == null || (bool)isResizable);
			}
			set { this.ViewState["IsResizable"] = value; }
		}
		#endregion
		#region PanelResizable
		[Category("Splitter settings")]
		[DefaultValue("HorizontalPanelResizableType.none")]
		[Description("Specify which panel should be resized when the window is resizing.  Accepted values are top, bottom.")]
		[Bindable(true)]
		public HorizontalPanelResizableType PanelResizable
		{
			get
			{
				// When unset, the bottom panel is the one resized with the window.
				if (this.ViewState["PanelResizable"] == null)
					return HorizontalPanelResizableType.bottom;
				else
					return (HorizontalPanelResizableType)this.ViewState["PanelResizable"];
			}
			set { this.ViewState["PanelResizable"] = value; }
		}
		#endregion
		#region LiveResize
		[Category("Splitter settings")]
		[DefaultValue(false)]
		[Description("When true, the panels will be able to resize on splitter separator moving.")]
		[Bindable(true)]
		public bool LiveResize
		{
			get
			{
				object liveResize = this.ViewState["LiveResize"];
				// False unless explicitly set to true.
				return (liveResize != null && (bool)liveResize);
			}
			set { this.ViewState["LiveResize"] = value; }
		}
		#endregion
		#region HideBeforeLoad
		[Category("Splitter settings")]
		[DefaultValue("HorizontalHideBeforeLoadType.both")]
		[Description("Specify which panels to hide before splitter is initialized.  Accepted values are none, both, top, bottom.")]
		[Bindable(true)]
		public HorizontalHideBeforeLoadType HideBeforeLoad
		{
			get
			{
				// When unset, both panels are hidden until the client script initialises. Render
				// applies visibility:hidden to the whole table for both, and to one panel's div
				// for top or bottom.
				if (this.ViewState["HideBeforeLoad"] == null)
					return HorizontalHideBeforeLoadType.both;
				else
					return (HorizontalHideBeforeLoadType)this.ViewState["HideBeforeLoad"];
			}
			set { this.ViewState["HideBeforeLoad"] = value; }
		}
		#endregion
		#region RememberScrollPosition
		[Category("Splitter settings")]
		[DefaultValue(false)]
		[Description("When true, the splitter panels are keeping their scroll position after postback.")]
		[Bindable(true)]
		public bool RememberScrollPosition
		{
			get
			{
				// False unless set. When false, no scroll hidden fields are written or read, and
				// every offset is sent as 0.
				object rememberScrollPosition = this.ViewState["RememberScrollPosition"];
				return (rememberScrollPosition != null && (bool)rememberScrollPosition);
			}
			set { this.ViewState["RememberScrollPosition"] = value; }
		}
		#endregion
		#region SynchronizeScroll
		[Category("Splitter settings")]
		[DefaultValue(false)]
		[Description("When true, the top content scroll is synchronized with the bottom content scroll.")]
		[Bindable(true)]
		public bool SynchronizeScroll
		{
			get
			{
				// False unless set.
				object synchronizeScroll = this.ViewState["SynchronizeScroll"];
				return (synchronizeScroll != null && (bool)synchronizeScroll);
			}
			set { this.ViewState["SynchronizeScroll"] = value; }
		}
		#endregion
		#region CollapsePanel
		[Category("Splitter settings")]
		[DefaultValue("HorizontalCollapsePanelType.none")]
		[Description("Specify wich panel to collapse.  Accepted values are none, top, bottom.")]
		[Bindable(true)]
		public HorizontalCollapsePanelType CollapsePanel
		{
			get
			{
				// When unset, there is no collapse image on the divider.
				if (this.ViewState["CollapsePanel"] == null)
					return HorizontalCollapsePanelType.none;
				else
					return (HorizontalCollapsePanelType)this.ViewState["CollapsePanel"];
			}
			set { this.ViewState["CollapsePanel"] = value; }
		}
		#endregion
		#region CollapseTopTooltip
		[Category("Splitter appearance")]
		[DefaultValue("Collapse the top panel")]
		[Description("The collapsing top image tooltip")]
		[Bindable(true)]
		public string CollapseTopTooltip
		{
			get
			{
				// Written into a single-quoted script string and an alt attribute as it stands, so
				// quotes in the text become part of that markup.
				string collapseTopTooltip = (string)this.ViewState["CollapseTopTooltip"];
				if (collapseTopTooltip != null)
					return collapseTopTooltip;

				return "Collapse the top panel";
			}
			set { this.ViewState["CollapseTopTooltip"] = value; }
		}
		#endregion
		#region CollapseBottomTooltip
		[Category("Splitter appearance")]
		[DefaultValue("Collapse the bottom panel")]
		[Description("The collapsing bottom image tooltip")]
		[Bindable(true)]
		public string CollapseBottomTooltip
		{
			get
			{
				string collapseBottomTooltip = (string)this.ViewState["CollapseBottomTooltip"];
				if (collapseBottomTooltip != null)
					return collapseBottomTooltip;

				return "Collapse the bottom panel";
			}
			set { this.ViewState["CollapseBottomTooltip"] = value; }
		}
		#endregion
		#region ExpandTopTooltip
		[Category("Splitter appearance")]
		[DefaultValue("Expand the top panel")]
		[Description("The expanding top image tooltip")]
		[Bindable(true)]
		public string ExpandTopTooltip
		{
			get
			{
				string expandTopTooltip = (string)this.ViewState["ExpandTopTooltip"];
				if (expandTopTooltip != null)
					return expandTopTooltip;

				return "Expand the top panel";
			}
			set { this.ViewState["ExpandTopTooltip"] = value; }
		}
		#endregion
		#region ExpandBottomTooltip
		[Category("Splitter appearance")]
		[DefaultValue("Expand the bottom panel")]
		[Description("The expanding bottom image tooltip")]
		[Bindable(true)]
		public string ExpandBottomTooltip
		{
			get
			{
				string expandBottomTooltip = (string)this.ViewState["ExpandBottomTooltip"];
				if (expandBottomTooltip != null)
					return expandBottomTooltip;

				return "Expand the bottom panel";
			}
			set { this.ViewState["ExpandBottomTooltip"] = value; }
		}
		#endregion
		#region OnSplitterResize
		[Category("Splitter settings")]
		[DefaultValue("ob_spl_OnSplitterResize")]
		[Description("The name of the client event for the splitter resize.")]
		[Bindable(true)]
		public string OnSplitterResize
		{
			get
			{
				// Name of a client function, sent as a string in the events object. The default is
				// used when none is set.
				string onSplitterResize = (string)this.ViewState["OnSplitterResize"];
				if (onSplitterResize != null)
					return onSplitterResize;

				return "ob_spl_OnSplitterResize";
			}
			set { this.ViewState["OnSplitterResize"] = value; }
		}
		#endregion
		#region OnSplitterInitEnd
		[Category("Splitter settings")]
		[DefaultValue("ob_spl_OnSplitterInitEnd")]
		[Description("The name of the client event for the splitter init end.")]
		[Bindable(true)]
		public string OnSplitterInitEnd
		{
			get
			{
				string onSplitterInitEnd = (string)this.ViewState["OnSplitterInitEnd"];
				if (onSplitterInitEnd != null)
					return onSplitterInitEnd;

				return "ob_spl_OnSplitterInitEnd";
			}
			set { this.ViewState["OnSplitterInitEnd"] = value; }
		}
		#endregion
		#region OnSplitterCollapseExpand
		[Category("Splitter settings")]
		[DefaultValue("ob_spl_OnSplitterCollapseExpand")]
		[Description("The name of the client event for the splitter collapse/expand event.")]
		[Bindable(true)]
		public string OnSplitterCollapseExpand
		{
			get
			{
				string onSplitterCollapseExpand = (string)this.ViewState["OnSplitterCollapseExpand"];
				if (onSplitterCollapseExpand != null)
					return onSplitterCollapseExpand;

				return "ob_spl_OnSplitterCollapseExpand";
			}
			set { this.ViewState["OnSplitterCollapseExpand"] = value; }
		}
		#endregion
		#endregion

		private string _ClientID = string.Empty;
		/// <summary>
		/// Computed once and cached. When ID is set, the client id is ID itself, with no
		/// naming-container prefix. For example, ID "split1" gives "split1", the script variable
		/// split1 and the hidden field "h_split1_1ContentY". Without an ID it is "spl" +
		/// base.ClientID. Every element id, field name and script variable below is built from this
		/// value, so it must stay the same from LoadPostData through Render.
		/// </summary>
		public override string ClientID
		{
			get
			{
				if (_ClientID == string.Empty)
				{
					if (ID == null)
						_ClientID = "spl" + base.ClientID;
					else
						_ClientID = this.ID;
				}

				return _ClientID;
			}
		}
		#region UniqueID
		public override string UniqueID
		{
			get { return base.UniqueID; }
		}
		#endregion


		/// <summary>
		/// Both panels become child controls here so they take part in the control lifecycle. If
		/// either getter or Add throws, the error is rethrown as a fatal CustomException that names
		/// the expected markup element.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			try
			{
				this.Controls.Add(this.TopPanel);
			}
			catch (Exception exc)
			{
				throw new CustomException(SeverityLevel.Fatal, exc, "<TopPanel></TopPanel> element is missing.");
			}

			try
			{
				this.Controls.Add(this.BottomPanel);
			}
			catch (Exception exc)
			{
				throw new CustomException(SeverityLevel.Fatal, exc, "<BottomPanel></BottomPanel> element is missing.");
			}

			base.OnInit(e);
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);

			if (RememberScrollPosition)
			{
				#region scroll


				Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_1HeaderX", _1HeaderScrollX.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_1HeaderY", _1HeaderScrollY.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_1ContentX", _1ContentScrollX.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_1ContentY", _1ContentScrollY.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_1FooterX", _1FooterScrollX.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_1FooterY", _1FooterScrollY.ToString());

				Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_2HeaderX", _2HeaderScrollX.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_2HeaderY", _2HeaderScrollY.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_2ContentX", _2ContentScrollX.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_2ContentY", _2ContentScrollY.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_2FooterX", _2FooterScrollX.ToString());
				Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_2FooterY", _2FooterScrollY.ToString());
				#endregion
			}

			// Makes LoadPostData run on every postback, even though no posted field is named after
			// UniqueID. Without it the scroll fields would never be read back.
			Page.RegisterRequiresPostBack(this);
		}

		/// <summary>
		/// Adds the splitter script once per page. Returns false when the page has no form, or when
		/// every way of registering fails. Render then writes the script tag inline.
		/// </summary>
		public bool RegisterScriptResource(string url)
		{
			if (Page.Form == null)
				return false;

			HtmlHead head = Page.Header;
			ScriptManagerHelper helper = new ScriptManagerHelper(this);

			// Without a server-side head, the include goes through ScriptManagerHelper instead.
			if (head == null)
			{
				try
				{
					helper.RegisterClientScriptInclude(this, "RegisterScriptReference", url);
					return true;
				}
				catch
				{
					return false;
				}
			}
			else
			{
				bool register = true;

				// Skips adding when a head element already has the same src, compared ignoring
				// case. This keeps several splitters on one page to a single include.
				foreach (Control ctrl in head.Controls)
				{
					HtmlGenericControl script = ctrl as HtmlGenericControl;
					if (script != null && url.Equals(script.Attributes["src"], StringComparison.OrdinalIgnoreCase))
					{
						register = false;
						break;
					}
				}

				if (register)
				{
					try
					{
						HtmlGenericControl script = new HtmlGenericControl("script");
						script.Attributes.Add("type", "text/javascript");
						script.Attributes.Add("src", url);
						script.Attributes.Add("id", "joppa1");
						head.Controls.Add(script);
					}
					catch
					{
						try
						{
							helper.RegisterClientScriptInclude(this, "RegisterScriptReference", url);
							return true;
						}
						catch
						{
							return false;
						}
					}
				}

				return true;
			}
		}


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// The embedded script's URL. Its result decides whether Render must write the tag
			// itself.
			string scriptUrl = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.oboutSplitter2.min.js");
			ScriptResourceRendered = RegisterScriptResource(scriptUrl);
		}

		private bool ScriptResourceRendered = false;
		/// <summary>
		/// Writes, in order, the stylesheet, the script include if OnLoad could not register it,
		/// the client constructor call, the three-row table (top panel, divider, bottom panel), the
		/// floating resize bar and, when due, the evaluation notice. Client code looks up elements
		/// by ids built from ClientID, such as "__" + ClientID + "L", "LD", "Mid", "R", "RD" and
		/// "M".
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			#region header
			// An empty class property gives no class attribute at all. Otherwise it gives
			// class="...".
			string _PanelHTML = CSSPanel == string.Empty ? "" : "class=\"" + CSSPanel + "\"";
			string _TopPanelHTML = CSSTopPanel == string.Empty ? "" : "class=\"" + CSSTopPanel + "\"";
			string _TopPanelHeaderHTML = CSSTopPanelHeader == string.Empty ? "" : "class=\"" + CSSTopPanelHeader + "\"";
			string _TopPanelContentHTML = CSSTopPanelContent == string.Empty ? "" : "class=\"" + CSSTopPanelContent + "\"";
			string _TopPanelFooterHTML = CSSTopPanelFooter == string.Empty ? "" : "class=\"" + CSSTopPanelFooter + "\"";
			string _BottomPanelHTML = CSSBottomPanel == string.Empty ? "" : "class=\"" + CSSBottomPanel + "\"";
			string _BottomPanelHeaderHTML = CSSBottomPanelHeader == string.Empty ? "" : "class=\"" + CSSBottomPanelHeader + "\"";
			string _BottomPanelContentHTML = CSSBottomPanelContent == string.Empty ? "" : "class=\"" + CSSBottomPanelContent + "\"";
			string _BottomPanelFooterHTML = CSSBottomPanelFooter == string.Empty ? "" : "class=\"" + CSSBottomPanelFooter + "\"";
			string _DividerHTML = CSSDivider == string.Empty ? "" : "class=\"" + CSSDivider + "\"";
			string _ResizeBarHTML = CSSResizeBar == string.Empty ? "" : "class=\"" + CSSResizeBar + "\"";
			string _CollapseTopHTML = CSSCollapseTop == string.Empty ? "" : "class=\"" + CSSCollapseTop + "\"";
			string _CollapseBottomHTML = CSSCollapseBottom == string.Empty ? "" : "class=\"" + CSSCollapseBottom + "\"";

			// Three-slot array of header, content and footer URLs. An empty URL is sent as script
			// null, not as an empty string.
			string _TopUrl =
				  "["
				+ (this.TopPanel.HeaderUrl == string.Empty ? "null" : "\"" + this.TopPanel.HeaderUrl + "\"") + ","
				+ (this.TopPanel.ContentUrl == string.Empty ? "null" : "\"" + this.TopPanel.ContentUrl + "\"") + ","
				+ (this.TopPanel.FooterUrl == string.Empty ? "null" : "\"" + this.TopPanel.FooterUrl + "\"") + "]";
			string _BottomUrl =
				  "["
				+ (this.BottomPanel.HeaderUrl == string.Empty ? "null" : "\"" + this.BottomPanel.HeaderUrl + "\"") + ","
				+ (this.BottomPanel.ContentUrl == string.Empty ? "null" : "\"" + this.BottomPanel.ContentUrl + "\"") + ","
				+ (this.BottomPanel.FooterUrl == string.Empty ? "null" : "\"" + this.BottomPanel.FooterUrl + "\"") + "]";

			// Only one panel's default height is sent. Top wins when it is set, or when neither is
			// set. For example, with top unset and bottom set to 200, the result is ['bottom',
			// 200, topMin, topMax, bottomMin, bottomMax]. The four min and max values always
			// follow, in that order.
			string _HeightDefault = "[";
			if (this.TopPanel.IsHeightDefaultSet || !this.BottomPanel.IsHeightDefaultSet)
				_HeightDefault += "'top', " + this.TopPanel.HeightDefault + ", ";
			else if (this.BottomPanel.IsHeightDefaultSet)
				_HeightDefault += "'bottom', " + this.BottomPanel.HeightDefault + ", ";

			_HeightDefault += this.TopPanel.HeightMin + ", " + this.TopPanel.HeightMax + ", " + this.BottomPanel.HeightMin + ", " + this.BottomPanel.HeightMax;
			_HeightDefault += "]";


			// A negative height, including the default -1, is sent as null.
			string _Height = this.Height >= 0 ? this.Height.ToString() : "null";
			#endregion

			// A style folder overrides every custom class with the built-in class names and points
			// CSSPath at style.css in that folder. For example, "~/styles/blue" becomes
			// "~/styles/blue/style.css", then a resolved URL. Path.Combine may insert a backslash,
			// which the Replace turns into a URL slash. Assigning CSSPath stores the path in
			// ViewState.
			if (this.StyleFolder != string.Empty)
			{
				_PanelHTML = "class=\"ob_spl_panel\"";
				_TopPanelHTML = "class=\"ob_spl_toppanel\"";
				_TopPanelHeaderHTML = "class=\"ob_spl_toppanelheader\" ";
				_TopPanelContentHTML = "class=\"ob_spl_toppanelcontent\" ";
				_TopPanelFooterHTML = "class=\"ob_spl_toppanelfooter\" ";
				_BottomPanelHTML = "class=\"ob_spl_bottompanel\"";
				_BottomPanelHeaderHTML = "class=\"ob_spl_bottompanelheader\" ";
				_BottomPanelContentHTML = "class=\"ob_spl_bottompanelcontent\" ";
				_BottomPanelFooterHTML = "class=\"ob_spl_bottompanelfooter\" ";
				_DividerHTML = "class=\"ob_spl_dividerhorizontal\" ";
				_ResizeBarHTML = "class=\"ob_spl_resizebarhorizontal\" ";
				_CollapseTopHTML = "class=\"ob_spl_collapsetop\"";
				_CollapseBottomHTML = "class=\"ob_spl_collapsebottom\"";

				this.CSSPath = Path.Combine(this.StyleFolder, "style.css");
				this.CSSPath = this.CSSPath.Replace("\\", "/");
				this.CSSPath = ResolveUrl(this.CSSPath);
			}

			CSSDetails topDetails = new CSSDetails();
			topDetails.CSSPanelHeader = _TopPanelHeaderHTML;
			topDetails.CSSPanelContent = _TopPanelContentHTML;
			topDetails.CSSPanelFooter = _TopPanelFooterHTML;
			this.TopPanel.CSSDetails = topDetails;

			CSSDetails bottomDetails = new CSSDetails();
			bottomDetails.CSSPanelHeader = _BottomPanelHeaderHTML;
			bottomDetails.CSSPanelContent = _BottomPanelContentHTML;
			bottomDetails.CSSPanelFooter = _BottomPanelFooterHTML;
			this.BottomPanel.CSSDetails = bottomDetails;

			// Nested as [panel][header, content, footer][x, y]. Panel 1 is top and panel 2 is
			// bottom, matching the hidden field names.
			string _Scroll =
				  "[ [ ["
				+ this._1HeaderScrollX + ", " + this._1HeaderScrollY + "],["
				+ this._1ContentScrollX + ", " + this._1ContentScrollY + "],["
				+ this._1FooterScrollX + ", " + this._1FooterScrollY + "]],["
				+ "["
				+ this._2HeaderScrollX + ", " + this._2HeaderScrollY + "],["
				+ this._2ContentScrollX + ", " + this._2ContentScrollY + "],["
				+ this._2FooterScrollX + ", " + this._2FooterScrollY + "] ] ] ";

			// Two pairs: collapse tooltips for top and bottom, then expand tooltips for top and
			// bottom.
			string _CollapseExpandTooltip = " [ ['" + HttpUtility.JavaScriptStringEncode(this.CollapseTopTooltip) + "', '" + HttpUtility.JavaScriptStringEncode(this.CollapseBottomTooltip) + "'],['" + HttpUtility.JavaScriptStringEncode(this.ExpandTopTooltip) + "', '" + HttpUtility.JavaScriptStringEncode(this.ExpandBottomTooltip) + "'] ] ";

            // With no stylesheet path, the built-in class names are used and an inline style block
            // is written. The Style image URLs are set before GetStyle is read, so the generated
            // CSS points at the embedded images.
            if (this.CSSPath == string.Empty)
            {
                _PanelHTML = "class=\"ob_spl_panel\"";
                _TopPanelHTML = "class=\"ob_spl_toppanel\"";
                _TopPanelHeaderHTML = "class=\"ob_spl_toppanelheader\" ";
                _TopPanelContentHTML = "class=\"ob_spl_toppanelcontent\" ";
                _TopPanelFooterHTML = "class=\"ob_spl_toppanelfooter\" ";
                _BottomPanelHTML = "class=\"ob_spl_bottompanel\"";
                _BottomPanelHeaderHTML = "class=\"ob_spl_bottompanelheader\" ";
                _BottomPanelContentHTML = "class=\"ob_spl_bottompanelcontent\" ";
                _BottomPanelFooterHTML = "class=\"ob_spl_bottompanelfooter\" ";
                _DividerHTML = "class=\"ob_spl_dividerhorizontal\" ";
                _ResizeBarHTML = "class=\"ob_spl_resizebarhorizontal\" ";
                _CollapseTopHTML = "class=\"ob_spl_collapsetop\"";
                _CollapseBottomHTML = "class=\"ob_spl_collapsebottom\"";

                writer.Write("<style type=\"text/css\">");

                Style.arrow_left = Page.ClientScript.GetWebResourceUrl(this.GetType(), ("DrameTec.Splitter2.Resources.arrow_left.gif"));
                Style.arrow_right = Page.ClientScript.GetWebResourceUrl(this.GetType(), ("DrameTec.Splitter2.Resources.arrow_right.gif"));
                Style.arrow_top = Page.ClientScript.GetWebResourceUrl(this.GetType(), ("DrameTec.Splitter2.Resources.arrow_top.gif"));
                Style.arrow_bottom = Page.ClientScript.GetWebResourceUrl(this.GetType(), ("DrameTec.Splitter2.Resources.arrow_bottom.gif"));
                Style.dividerHorizontal = Page.ClientScript.GetWebResourceUrl(this.GetType(), ("DrameTec.Splitter2.Resources.dividerHorizontal.gif"));
                Style.dividerVertical = Page.ClientScript.GetWebResourceUrl(this.GetType(), ("DrameTec.Splitter2.Resources.dividerVertical.gif"));

                writer.Write(Style.GetStyle);
                writer.Write("</style>");
            }
            else
                writer.Write("<link rel=\"stylesheet\" href=\"" + this.CSSPath + "\" media=\"screen\" />");



			// Fallback for when OnLoad did not register the script. The flag is set so the include
			// is written at most once per control.
			if (!ScriptResourceRendered)
			{
				string scriptUrl = Page.ClientScript.GetWebResourceUrl(this.GetType(), ("DrameTec.Splitter2.Resources.oboutSplitter2.min.js"));
				writer.Write("<script type=\"text/javascript\" src=\"" + scriptUrl + "\" id=\"joppa3\"></script>");
				ScriptResourceRendered = true;
			}

			string _Event =
				"{'OnSplitterResize':'" + this.OnSplitterResize + "', 'OnSplitterInitEnd':'" + this.OnSplitterInitEnd + "', 'OnSplitterCollapseExpand':'" + this.OnSplitterCollapseExpand + "'}";


			// Both branches pass the same arguments in the same order to obout_Splitter2, and that
			// order must match the client constructor. The second-to-last flags differ. The AJAX
			// branch passes true and only the async-callback state. The other branch passes false
			// and also counts IsOboutAJAXCallback.
			ScriptManagerHelper sm = new ScriptManagerHelper(this);
			if (sm.IsAjax)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("<script type=\"text/javascript\">");
				sb.Append("var " + this.ClientID + " = new obout_Splitter2(\"" + this.ClientID + "\"");
				sb.Append(",");
				sb.Append(_HeightDefault);
				sb.Append(",");
				sb.Append(this.CookieDays);
				sb.Append(",");
				sb.Append(this.WidthAfter);
				sb.Append(",");
				sb.Append(_TopUrl);
				sb.Append(",");
				sb.Append(_BottomUrl);
				sb.Append(",");
				sb.Append(_Height);
				sb.Append(",");
				sb.Append(_Scroll);
				sb.Append(",");
				sb.Append(_CollapseExpandTooltip);
				sb.Append(",");
				sb.Append("\"horizontal\"");
				sb.Append(",");
				sb.Append(this.RememberScrollPosition ? "true" : "false");
				sb.Append(",");
				sb.Append(this.SynchronizeScroll ? "true" : "false");
				sb.Append(",");
				sb.Append("\"" + this.PanelResizable + "\"");
				sb.Append(",");
				sb.Append(this.LiveResize ? "true" : "false");
				sb.Append(",");
				sb.Append(this.IsResizable ? "true" : "false");
				sb.Append(", ");
				sb.Append(_Event);
				sb.Append(",");
				sb.Append("true");
				sb.Append(",");
				sb.Append((sm.IsInAsyncCallback) ? "true" : "false");
				sb.Append(",");
				sb.Append((DrameTec.Splitter2.Constants.SecondExpirationDate && DrameTec.Splitter2.Constants.isTrial) ? "true" : "false");
				sb.Append(");");
				sb.Append("</script>");


				// Under AJAX the constructor goes out as a startup script keyed by ID. It is
				// registered before the collapse-button and notice scripts, which call methods on
				// the created object.
				sm.RegisterStartupScript(this, "startScript" + ID, sb.ToString(), false);
			}
			else
			{
				writer.Write("<script type=\"text/javascript\">");
				writer.Write("var " + this.ClientID + " = new obout_Splitter2(\"" + this.ClientID + "\"");
				writer.Write(",");
				writer.Write(_HeightDefault);
				writer.Write(",");
				writer.Write(this.CookieDays);
				writer.Write(",");
				writer.Write(this.WidthAfter);
				writer.Write(",");
				writer.Write(_TopUrl);
				writer.Write(",");
				writer.Write(_BottomUrl);
				writer.Write(",");
				writer.Write(_Height);
				writer.Write(",");
				writer.Write(_Scroll);
				writer.Write(",");
				writer.Write(_CollapseExpandTooltip);
				writer.Write(",");
				writer.Write("\"horizontal\"");
				writer.Write(",");
				writer.Write(this.RememberScrollPosition ? "true" : "false");
				writer.Write(",");
				writer.Write(this.SynchronizeScroll ? "true" : "false");
				writer.Write(",");
				writer.Write("\"" + this.PanelResizable + "\"");
				writer.Write(",");
				writer.Write(this.LiveResize ? "true" : "false");
				writer.Write(",");
				writer.Write(this.IsResizable ? "true" : "false");
				writer.Write(", ");
				writer.Write(_Event);
				writer.Write(",");
				writer.Write("false");
				writer.Write(",");
				writer.Write((sm.IsInAsyncCallback || sm.IsOboutAJAXCallback) ? "true" : "false");
				writer.Write(",");
				writer.Write((DrameTec.Splitter2.Constants.SecondExpirationDate && DrameTec.Splitter2.Constants.isTrial) ? "true" : "false");
				writer.Write(");");
				writer.Write("</script>");
			}


			/* render the splitter */
			writer.Write("<table id=\"" + this.ClientID + "\" " + _PanelHTML + " border=\"0\" style=\"height:100%;" + (this.HideBeforeLoad == HorizontalHideBeforeLoadType.both ? "visibility:hidden;" : "") + "\" cellspacing=\"0\" cellpadding=\"0\">");
			writer.Write("<tr>");
			writer.Write("<td id=\"__" + this.ClientID + "L\" align=\"left\" valign=\"top\">");
			writer.Write("<div id=\"__" + this.ClientID + "LD\" " + _TopPanelHTML + " style=\"overflow:hidden;" + (this.HideBeforeLoad == HorizontalHideBeforeLoadType.top ? "visibility:hidden;" : "") + "\">");

			this.TopPanel.RenderControl(writer);

			writer.Write("</div>");
			writer.Write("</td>");
			writer.Write("</tr><tr>");
			writer.Write("<td " + _DividerHTML + " align=\"center\" id=\"__" + this.ClientID + "Mid\" style=\"cursor:" + (this.IsResizable ? "n-resize" : "auto") + "; font-size:1px;\">");

			// Transparent image. The visible arrow comes from the collapse CSS class.
			string collapsingBtnPath = Page.ClientScript.GetWebResourceUrl(this.GetType(), ("DrameTec.Splitter2.Resources.pixel.gif"));


			// The divider holds a collapse image only for top or bottom. Otherwise it holds a
			// non-breaking space, so the cell still has content. The mousedown handler refers to
			// the script variable named ClientID, so it must run after the constructor script.
			switch (this.CollapsePanel)
			{
				case HorizontalCollapsePanelType.top:

					writer.Write("<img alt=\"" + CollapseTopTooltip + "\" src=\"" + collapsingBtnPath + "\" id=\"dividerImg_" + this.ClientID + "\" " + _CollapseTopHTML + " />");

					if (sm.IsAjax)
					{
						StringBuilder sb = new StringBuilder();
						sb.Append("<script type=\"text/javascript\">" + this.ClientID + ".addEvent(document.getElementById(\"dividerImg_" + this.ClientID + "\"), \"mousedown\", moveEvent = function(){eval(" + this.ClientID + ".MoveSeparator('top'))}, false);</script>");

						new ScriptManagerHelper(this).RegisterStartupScript(this, "eventScript1" + ID, sb.ToString(), false);
					}
					else
						writer.Write("<script type=\"text/javascript\">" + this.ClientID + ".addEvent(document.getElementById(\"dividerImg_" + this.ClientID + "\"), \"mousedown\", moveEvent = function(){eval(" + this.ClientID + ".MoveSeparator('top'))}, false);</script>");
					break;

				case HorizontalCollapsePanelType.bottom:

					writer.Write("<img alt=\"" + CollapseBottomTooltip + "\" src=\"" + collapsingBtnPath + "\" id=\"dividerImg_" + this.ClientID + "\" " + _CollapseBottomHTML + " />");

					if (sm.IsAjax)
					{
						StringBuilder sb = new StringBuilder();
						sb.Append("<script type=\"text/javascript\">" + this.ClientID + ".addEvent(document.getElementById(\"dividerImg_" + this.ClientID + "\"), \"mousedown\", moveEvent = function(){eval(" + this.ClientID + ".MoveSeparator('bottom'))}, false);</script>");

						new ScriptManagerHelper(this).RegisterStartupScript(this, "eventScript2" + ID, sb.ToString(), false);
					}
					else
						writer.Write("<script type=\"text/javascript\">" + this.ClientID + ".addEvent(document.getElementById(\"dividerImg_" + this.ClientID + "\"), \"mousedown\", moveEvent = function(){eval(" + this.ClientID + ".MoveSeparator('bottom'))}, false);</script>");

					break;

				default:
					writer.Write("&nbsp;");
					break;
			}
			writer.Write("</td>");
			writer.Write("</tr><tr>");
			writer.Write("<td align=\"left\" valign=\"top\" id=\"__" + this.ClientID + "R\">");
			writer.Write("<div id=\"__" + this.ClientID + "RD\" " + _BottomPanelHTML + " style=\"overflow:hidden;" + (this.HideBeforeLoad == HorizontalHideBeforeLoadType.bottom ? "visibility:hidden;" : "") + "\">");

			this.BottomPanel.RenderControl(writer);

			writer.Write("</div>");
			writer.Write("</td>");
			writer.Write("</tr>");
			writer.Write("</table>");
			writer.Write("<span id=\"__" + this.ClientID + "M\" " + _ResizeBarHTML + "style=\"position:absolute; display:none; cursor:" + (this.IsResizable ? "n-resize" : "auto") + "; z-index:9999;\"></span>");

			// The notice gets a random id so several splitters on one page do not share an element
			// id. A script then moves the notice to the splitter table's position.
			if (DrameTec.Splitter2.Constants.FirstExpirationDate && DrameTec.Splitter2.Constants.isTrial)
			{
				// Eight lowercase letters.
				string id = RandomString(8);
				
				writer.Write("<div id=\"" + id + "\" style=\"position:absolute; top:0px; left:0px; padding-top:5px; padding-bottom:5px; border: 2px solid #cccccc; width:150px; height: 60 px; font: 8pt verdana; background-color: #eeeeee; text-align:center;\">");
				writer.Write("<a href=\"http://www.vendor.example/\">obout Splitter</a><br />");
				writer.Write("Evaluation has expired<br />");
				writer.Write("<a href=\"http://www.vendor.example/inc/purchase.aspx\">License...</a>");
				writer.Write("</div>");
				
				
				if (sm.IsAjax)
				{
					StringBuilder sb = new StringBuilder();
					sb.Append("<script language=\"javascript\">");
					sb.Append("document.getElementById(\"" + id + "\").style.left=" + this.ClientID + ".getLeft(document.getElementById(\"" + this.ClientID + "\"))+\"px\";");
					sb.Append("document.getElementById(\"" + id + "\").style.top=" + this.ClientID + ".getTop(document.getElementById(\"" + this.ClientID + "\"))+\"px\";");
					sb.Append("</script>");

					new ScriptManagerHelper(this).RegisterStartupScript(this, "expiredScript" + ID, sb.ToString(), false);
				}
				else
				{
					writer.Write("<script language=\"javascript\">");
					writer.Write("document.getElementById(\"" + id + "\").style.left=" + this.ClientID + ".getLeft(document.getElementById(\"" + this.ClientID + "\"))+\"px\";");
					writer.Write("document.getElementById(\"" + id + "\").style.top=" + this.ClientID + ".getTop(document.getElementById(\"" + this.ClientID + "\"))+\"px\";");
					writer.Write("</script>");
				}
			}			
		}


		/// <summary>
		/// Builds an id of size letters from a to z. 26 * NextDouble() + 65 lies in [65, 91), so
		/// the floor is a code from 65 to 90, 'A' to 'Z', and the result is lowercased. For
		/// example, 0.5 gives 78, which is 'N' and becomes "n". A new Random is seeded on every
		/// call, so two calls very close together can return the same string.
		/// </summary>
		private string RandomString(int size)
		{
			StringBuilder builder = new StringBuilder();
			Random random = new Random();
			for (int i = 0; i < size; i++)
			{
				char ch = System.Convert.ToChar(System.Convert.ToInt32(Math.Floor((double)(26 * random.NextDouble() + 65))));
				builder.Append((char)ch);
			}
			return builder.ToString().ToLower();
		}
	}
}
