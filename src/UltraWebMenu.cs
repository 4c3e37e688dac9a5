namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Drawing.Design;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Xml;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Collections;
	using System.Windows.Forms;
	using System.Web;
	using System.Data;
	using System.IO;
    using System.Reflection;
    using Infragistics.WebUI.Shared;
    using System.Collections.Specialized;
    using Infragistics.WebUI.Util.Serialization;
    using System.Resources;
	using System.Globalization;
    using Infragistics.WebUI.UltraWebNavigator.Design;

	/// <summary>
    /// A Web control that supports Pop-up, Horizontal and Vertical menus whose items can be built 
    /// with server-side code, read from an XML file or bound to a data source. 
    /// The menus support multiple levels of submenus and can be styled to meet your needs.
	/// </summary>
	[System.ComponentModel.DefaultEvent("MenuItemClicked"), Designer( "Infragistics.WebUI.UltraWebMenu.Design.UltraMenuDesigner,Infragistics.WebUI.UltraWebMenu.v4.3.Design, Version=4.3.20043.1105, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb" ), ToolboxData("<{0}:UltraWebMenu runat=server></{0}:UltraWebMenu>"), UltraWebNavLicense("UltraWebNavigator"), DefaultProperty("Items"), ParseChildren(true), LicenseProvider(typeof(UltraLicenseProvider)), Infragistics.WebUI.Design.IntellisenseTargetNamespace("http://schemas.menu-controls.example/ASPNET/WebControls/WebMenu")]
    public class UltraWebMenu : WebControl, IPostBackEventHandler, IPostBackDataHandler, IUltraLicensedComponent, Infragistics.WebUI.Design.IGetClientSideEvents, ISupportPresetSerialization
	{
        #region ISupportPresetSerialization Members

        private System.Xml.XmlDocument filterDoc = null;

        System.Xml.XmlDocument ISupportPresetSerialization.FilterDocument
        {
            get
            {
                // The mask is loaded once per instance and cached.
                if (null != this.filterDoc)
                    return this.filterDoc;

                System.Xml.XmlDocument doc = null;
                System.IO.Stream stream = null;
                System.Xml.XmlTextReader xtr = null;

                try
                {
                    // The manifest resource name must match the embedded file's
                    // namespace-qualified name, or the stream is null and null is returned.
                    stream = typeof(UltraWebMenu).Assembly.GetManifestResourceStream("Infragistics.WebUI.UltraWebNavigator.UltraWebMenuPresetMask.xml");
                    if (null == stream)
                        return null;

                    xtr = new System.Xml.XmlTextReader(stream);
                    if (null != xtr)
                    {
                        doc = new System.Xml.XmlDocument();
                        doc.Load(xtr);
                    }

                    // cache the document
                    this.filterDoc = doc;
                }
                catch (Exception)
                {
                    // swallow any exceptions loading the filter file
                }
                finally
                {
                    // The reader and stream are closed in finally whether or not loading
                    // succeeded.
                    if (null != xtr)
                        xtr.Close();
                    xtr = null;

                    if (null != stream)
                        stream.Close();
                    stream = null;
                }

                return this.filterDoc;
            }
        }

        /// <summary>
        /// Saves the settings for the current state of the current WebMenu to an XML file
        /// </summary>
        /// <param name="filePath">Path of the file to write the preset to</param>
        /// <param name="name">Name of the preset</param>
        /// <param name="desc">Description of the preset</param>
        public void SavePreset(string filePath, string name, string desc, PresetType presetType)
        {
            Serializer.SavePreset(this, filePath, name, desc, presetType);
        }

        /// <summary>
        /// Saves the settings for the current state of the current WebMenu to an XML document
        /// </summary>
        /// <param name="xtw">.NET TextWriter containing XML in Preset format</param>
        /// <param name="name">Name of the preset</param>
        /// <param name="desc">Description of the preset</param>
        public void SavePreset(System.IO.TextWriter xtw, string name, string desc, PresetType presetType)
        {
            Serializer.SavePreset(this, xtw, name, desc, presetType);
        }

        /// <summary>
        /// Saves the settings for the current state of the current WebMenu to a stream
        /// </summary>
        /// <param name="stream">Stream to write the preset to</param>
        /// <param name="name">Name of the preset</param>
        /// <param name="desc">Description of the preset</param>
        public void SavePreset(System.IO.Stream stream, string name, string desc, PresetType presetType)
        {
            Serializer.SavePreset(this, stream, name, desc, presetType);
        }

        /// <summary>
        /// Loads the settings onto an instance of the current control
        /// </summary>
        /// <param name="filePath">Path to the xml file containing the presets</param>
        /// <param name="reset">Indicates if the object should be reset to default value prior 
        /// to applying the preset</param>
        public void LoadPreset(string filePath, bool reset)
        {
            Serializer.LoadPreset(this, filePath, reset);
        }

        /// <summary>
        /// Loads the settings onto an instance of the current control
        /// </summary>
        /// <param name="xtw">An open stream that contains the xml</param>
        /// <param name="reset">Indicates if the object should be reset to default value</param>
        public void LoadPreset(System.IO.Stream xtw, bool reset)
        {
            Serializer.LoadPreset(this, xtw, reset);
        }

        /// <summary>
        /// Loads the settings onto an instance of the current control
        /// </summary>
        /// <param name="xtw">An open textreader that contains the xml</param>
        /// <param name="reset">Indicates if the object should be reset to default value</param>
        public void LoadPreset(System.IO.TextReader xtw, bool reset)
        {
            Serializer.LoadPreset(this, xtw, reset);
        }

        #endregion ISupportPresetSerialization Members

		private string fileUrl;
		private string xslFile;

		// event declarations
		/// <summary>
		/// Fires when an item in the WebMenu is clicked
		/// </summary>
		public event MenuItemClickedEventHandler MenuItemClicked;

		/// <summary>
		/// Fires when an item in the WebMenu's check state changes
		/// </summary>
		public event MenuItemCheckedEventHandler MenuItemChecked;

		/// <summary>
		/// Fires when each item in the WebMenu is bound
		/// </summary>
		public event MenuItemBoundEventHandler MenuItemBound;

        private Infragistics.WebUI.Shared.UltraLicense license = null;

		internal RenderProps rp = null;
		private Infragistics.WebUI.Shared.Cursors cursor = Infragistics.WebUI.Shared.Cursors.Default;
		
		private FileFlags fileFlags = FileFlags.StylesAndItems;

		private string _value = "";
		private string dataMember = null;
		private object dataSource = null;
		
		private NavRendererBase renderer = null;
		
		internal static string SubMenuImageDefault = "ig_menuTri.gif";
		internal static string JavaScriptFileNameDefault = "/ig_common/20043/scripts/ig_webmenu.js";
		
		private int[] levelCounters = new int[30];

        /// <summary>
        /// Default constructor, initializes everything.
        /// </summary>
		public UltraWebMenu()
		{
			rp = new RenderProps();
			rp.ImageDirectory = "/ig_common/images";
			rp.SubMenuImage = UltraWebMenu.SubMenuImageDefault;

            try
            {
                // Validation may throw NullReferenceException on some platforms. It is caught so
                // the control can still be constructed, with license left null.
                license = LicenseManager.Validate(typeof(UltraWebMenu), this) as UltraLicense;
            }
            catch (NullReferenceException)
            {
                // Suppress Exception on Win2K
            }

			// The collections must exist before anything reads Items, Styles or Levels, because
			// those properties return these fields directly.
			rp.Items = new Items();
			rp.styles = new Styles();
			rp.Levels = new Levels();
			rp.projectProps = new ProjectProps();
			rp.ProjectProps.ComponentTarget = ComponentTarget.HorizontalMenu;
			
			dataBinding = new DataBinding(this);
			
			// The handlers are wired here rather than through overrides, so PreRenderMenu runs as
			// an ordinary PreRender event handler.
			PreRender += new EventHandler(PreRenderMenu); 
			Init += new EventHandler(Control_Init);
		}

		string Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideControlName()
		{
			return this.ID;
		}

		object Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideEvents()
		{
			return this.MenuClientSideEvents;
		}


		private void Control_Init(object sender, EventArgs e)
		{
			// Items declared in markup are attached to this control during Init, before postback
			// data or events are processed.
			Items.setControl(this); 			
		}

        /// <summary>
        /// Create the control's style and put in the unique WebControl attributes
        /// </summary>
		protected override System.Web.UI.WebControls.Style CreateControlStyle() 
		{
			return rp.Style;
		}

        /// <summary>
        /// Releases the unmanaged resources used by the component and optionally releases the managed resources.
        /// </summary>
		public override void Dispose()
		{
            // The license is released once and the field cleared, so a second Dispose call skips
            // it.
            if (this.license != null)
            {
                this.license.Dispose();
                this.license = null;
            }

            base.Dispose();
		}

		#region IUltraLicensedComponent Members

		Infragistics.WebUI.Shared.UltraLicense IUltraLicensedComponent.License
		{
			get
			{
				return this.license;
			}
		}

		#endregion

		/// <summary>
		/// Opens a popup dialog displaying copyright information.
		/// </summary>
		[LocalizedCategory("LC_Design"),
		Editor("Infragistics.WebUI.Shared.AboutDialogEditor, Infragistics.WebUI.Design.v4.3, Version=4.3.20043.1105, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		LocalizedDescription("LD_UltraWebMenu_P_Aboutgetreturn"),
		EditorBrowsableAttribute(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DesignOnly(true), 
		ParenthesizePropertyName(true)]
		public object About
		{
			get
			{
				return null;
			}
		}

        /// <summary>
        /// Determines whether this instance of WebMenu adheres to Section 508 compliance
        /// </summary>
        [DefaultValue(false),
            LocalizedCategory("LC_Behavior"),
            LocalizedDescription("LD_Section508Compliant")]
        public bool Section508Compliant
        {
            get { return rp.Section508Compliant; }
            set { rp.Section508Compliant = value; }
        }

        /// <summary>
        /// Max Depth of the tree that will be databound.  Default is -1 which is infinite depth.
        /// </summary>
        [DefaultValue(-1),
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_MaxDataBindDepth")]
        public int MaxDataBindDepth
        {
            get { return rp.MaxDataBindDepth; }
            set { rp.MaxDataBindDepth = value; }
        }

        /// <summary>
        /// A root level Target URL for root level items in the menu.
        /// </summary>
        [LocalizedDescription("LD_TargetUrl"),
        LocalizedCategory("LC_Behavior"),
        Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
        public string TargetUrl
		{
			get { return rp.TargetUrl; }
			set { rp.TargetUrl = value; }
		}
		
        /// <summary>
        /// A root level target frame for root level items in the menu.
        /// </summary>
        [LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_TargetFrame")]
		public string TargetFrame
		{
			get { return rp.TargetFrame; }
			set { rp.TargetFrame = value; }
		}
		
		
		/// <summary>
		/// Style to be used for the currently selected top level menu item
		/// </summary>
		[LocalizedCategory("LC_Styles"),
		LocalizedDescription("LD_TopSelectedStyle"),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter)),
		Editor("Infragistics.WebUI.Design.StyleEditor, Infragistics.WebUI.Design.v4.3, Version=4.3.20043.1105, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public Infragistics.WebUI.Shared.Style TopSelectedStyle
		{
			get { return rp.MenuProps.TopSelectedStyle; }
		}
		
		/// <summary>
		/// Style to be used for the separator
		/// </summary>
		[LocalizedCategory("LC_Styles"),
		LocalizedDescription("LD_SeparatorStyle"),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter)),
		Editor("Infragistics.WebUI.Design.StyleEditor, Infragistics.WebUI.Design.v4.3, Version=4.3.20043.1105, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public Infragistics.WebUI.Shared.Style SeparatorStyle
		{
			get { return rp.MenuProps.SeparatorStyle; }
		}
		
		/// <summary>
		/// Style to be used into the disabled items in the menu
		/// </summary>
		[LocalizedCategory("LC_Styles"),
		LocalizedDescription("LD_DisabledStyle"),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter)),
		Editor("Infragistics.WebUI.Design.StyleEditor, Infragistics.WebUI.Design.v4.3, Version=4.3.20043.1105, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public Infragistics.WebUI.Shared.Style DisabledStyle
		{
			get { return rp.MenuProps.DisabledStyle; }
		}
		
		/// <summary>
		/// Style to be used for each island in the menu
		/// </summary>
		[LocalizedCategory("LC_Styles"),
		LocalizedDescription("LD_IslandStyle"),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter)),
		Editor("Infragistics.WebUI.Design.StyleEditor, Infragistics.WebUI.Design.v4.3, Version=4.3.20043.1105, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public Infragistics.WebUI.Shared.Style IslandStyle
		{
			get { return rp.MenuProps.IslandStyle; }
		}
		
		/// <summary>
		/// Default text style for menu items
		/// </summary>
		[LocalizedCategory("LC_Styles"),
		LocalizedDescription("LD_ItemStyle"),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter)),
		Editor("Infragistics.WebUI.Design.StyleEditor, Infragistics.WebUI.Design.v4.3, Version=4.3.20043.1105, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public Infragistics.WebUI.Shared.Style ItemStyle
		{
			get { return rp.MenuProps.ItemStyle; }
		}
		
		/// <summary>
		/// Style for each menu item as it gets hovered over
		/// </summary>
		[LocalizedCategory("LC_Styles"),
		LocalizedDescription("LD_HoverItemStyle"),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter)),
		Editor("Infragistics.WebUI.Design.StyleEditor, Infragistics.WebUI.Design.v4.3, Version=4.3.20043.1105, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public Infragistics.WebUI.Shared.Style HoverItemStyle
		{
			get { return rp.MenuProps.HoverItemStyle; }
		}

        /// <summary>
        /// Used by VS.NET to determine if the HoverItemStyle should be serialized
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        protected bool ShouldSerializeHoverItemStyle()
        {
            // Styles are written to markup only when something in them is set, which keeps default
            // pages small.
            return !this.HoverItemStyle.IsEmpty();
        }

        /// <summary>
        /// Used by VS.NET to determine if the ItemStyle should be serialized
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        protected bool ShouldSerializeItemStyle()
        {
            return !this.ItemStyle.IsEmpty();
        }

        /// <summary>
        /// Used by VS.NET to determine if the IslandStyle should be serialized
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        protected bool ShouldSerializeIslandStyle()
        {
            return !this.IslandStyle.IsEmpty();
        }

        /// <summary>
        /// Used by VS.NET to determine if the DisabledStyle should be serialized
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        protected bool ShouldSerializeDisabledStyle()
        {
            return !this.DisabledStyle.IsEmpty();
        }

        /// <summary>
        /// Used by VS.NET to determine if the SeparatorStyle should be serialized
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        protected bool ShouldSerializeSeparatorStyle()
        {
            return !this.SeparatorStyle.IsEmpty();
        }

        /// <summary>
        /// Used by VS.NET to determine if the TopSelectedStyle should be serialized
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        protected bool ShouldSerializeTopSelectedStyle()
        {
            return !this.TopSelectedStyle.IsEmpty();
        }

        /// <summary>
        /// Used by VS.NET to determine if the Items should be serialized
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        protected bool ShouldSerializeItems()
        {
            // An empty collection is not persisted.
            return this.Items.Count > 0;
        }

        /// <summary>
        /// Used by VS.NET to determine if the Levels should be serialized
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        protected bool ShouldSerializeLevels()
        {
            return this.Levels.Count > 0;
        }

        /// <summary>
        /// Returns or sets whether the menu drop downs are visible when the menu loads up or when the mouse moves. 
        /// </summary>
        [LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_HideDropDowns"),
		DefaultValue(true)]
		public bool HideDropDowns 
		{ 
			get { return rp.MenuProps.hideDropDowns; }
			set { rp.MenuProps.hideDropDowns = value; }
		}


        /// <summary>
        /// Returns or sets whether the left hand display. 
        /// </summary>
        [DefaultValue(false),
		LocalizedDescription("LD_LeftHandDisplay"),
		LocalizedCategory("LC_Behavior")]
		public bool LeftHandDisplay
		{ 
			get { return rp.MenuProps.leftHandDisplay; }
			set { rp.MenuProps.leftHandDisplay = value; }
		}

        /// <summary>
        /// Returns or sets whether the menu borders can expand. 
        /// </summary>
		[LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_BorderCollapse"),
		DefaultValue(false)]
		public bool BorderCollapse
		{ 
			get { return rp.MenuProps.borderCollapse; }
			set { rp.MenuProps.borderCollapse = value; }
		}


        /// <summary>
        /// Returns or sets the path to image used to spacer buttons in XP look. 
        /// </summary>
       [DefaultValue("ig_menuXPSpacer1.gif"),
		LocalizedDescription("LD_XPSpacerImage"),
		LocalizedCategory("LC_Images"),
		Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor),typeof(UITypeEditor))]
		public string XPSpacerImage
		{ 
			get 
			{ 
				return rp.MenuProps.XpSpacerImage; 
			}
			set 
			{
				rp.MenuProps.XpSpacerImage = value; 
			}
		}

        /// <summary>
        /// Returns or sets the width of the image used to spacer buttons in XP look. 
        /// </summary>
		[LocalizedDescription("LD_XPSpacerWidth"),
		LocalizedCategory("LC_Images"),
		DefaultValue(typeof(System.Web.UI.WebControls.Unit),"25px")]
		public System.Web.UI.WebControls.Unit XPSpacerWidth
		{ 
			get 
			{ 
				return rp.MenuProps.XpSpacerWidth; 
			}
			set 
			{ 
				rp.MenuProps.XpSpacerWidth = value; 
			}
		}

        /// <summary>
        /// Returns or sets whether the UltraWebMenu uses the compact rendering style or the table based rendering style
        /// </summary>
		[LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_CompactRendering"),
		DefaultValue(true)]
		public bool CompactRendering
		{ 
			get { return rp.CompactRendering; }
			set { rp.CompactRendering = value; }
		}

        /// <summary>
        /// Returns or sets the effect used to display items contents 
        /// </summary>
		[LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_ExpandEffects"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		NotifyParentProperty(true),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public ExpandEffects ExpandEffects
		{ 
			get { return rp.ExpandEffects; }
			set { rp.ExpandEffects = value; }
		}


        /// <summary>
        /// Returns or sets whether checkboxes are displayed for each item in the menu
        /// </summary>
		[LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_CheckBoxes"),
		DefaultValue(false)]
		public bool CheckBoxes
		{
			get { return rp.CheckBoxes; }
			set { rp.CheckBoxes = value; }
		}


		/// <summary>
        /// Returns or sets the style of the webmenu. 
        /// </summary>
		[LocalizedCategory("LC_Behavior"),
		DefaultValue(Infragistics.WebUI.UltraWebNavigator.WebMenuStyle.WebStandard),
		LocalizedDescription("LD_WebMenuStyle")]
		public WebMenuStyle WebMenuStyle
		{ 
			get { return rp.MenuProps.WebMenuStyle; }
			set { rp.MenuProps.WebMenuStyle = value; }
		}


        /// <summary>
        /// Returns or sets the aligment of the menu text contents 
        /// </summary>
		[DefaultValue(TextAlignment.Left),
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_TopAligment")]
		public TextAlignment TopAligment
		{ 
			get { return rp.TopAlignment; }
			set { rp.TopAlignment = value; }
		}


        /// <summary>
        /// Returns or sets the path to image used to display when the item is checked.
        /// </summary>
		[LocalizedDescription("LD_CheckedImage"),
		LocalizedCategory("LC_Images"),
		DefaultValue(""),
		Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(UITypeEditor))]
		public string CheckedImage
		{
			get { return rp.CheckedImage; }
			set { rp.CheckedImage = value; }
		}


        /// <summary>
        /// Returns or sets the space on top of the items. 
        /// </summary>
        [LocalizedCategory("LC_Appearance"),
        LocalizedDescription("LD_UltraWebMenu_P_ItemPaddingTop"),
        DefaultValue(2)]
        public int ItemPaddingTop
        {
            get { return rp.ItemPaddingTop; }
            set { rp.ItemPaddingTop = value; }
        }

        /// <summary>
        /// Returns or sets the margin before the items on the root level.
        /// </summary>
        [LocalizedCategory("LC_Appearance"),
        LocalizedDescription("LD_UltraWebTree_P_Cursor"),
        DefaultValue(1)]
        public int ItemSpacingTop
        {
            get { return rp.ItemSpacingTop; }
            set { rp.ItemSpacingTop = value; }
        }

        /// <summary>
        /// Returns or sets the padding around the submenu items.
        /// </summary>
        [LocalizedCategory("LC_Appearance"),
        LocalizedDescription("LD_UltraWebTree_P_Cursor"),
        DefaultValue(2)]
        public int ItemPaddingSubMenus
        {
            get { return rp.ItemPaddingSubMenus; }
            set { rp.ItemPaddingSubMenus = value; }
        }

        /// <summary>
        /// Returns or sets the spacing between the submenu items.
        /// </summary>
        [LocalizedCategory("LC_Appearance"),
        LocalizedDescription("LD_UltraWebTree_P_Cursor"),
        DefaultValue(0)]
        public int ItemSpacingSubMenus
        {
            get { return rp.ItemSpacingSubMenus; }
            set { rp.ItemSpacingSubMenus = value; }
        }

        /// <summary>
        /// Returns or sets the path to image used to display when the item is not checked.
        /// </summary>
        [LocalizedCategory("LC_Images"),
        DefaultValue(""),
        Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(UITypeEditor))]
        public string UncheckedImage
        {
            get { return rp.UncheckedImage; }
            set { rp.UncheckedImage = value; }
        }


        /// <summary>
        /// Gets or sets the disabled Cascading Style Sheet (CSS) class rendered 
        /// by the Web menu. 
        /// </summary>
		[LocalizedCategory("LC_CSS Classes"),
		LocalizedDescription("LD_UltraWebMenu_P_DisabledClass"),
		Editor(typeof(ClassUIEditor), typeof(UITypeEditor)),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)]
		public string DisabledClass
		{
			get { return rp.DisabledClass; }
			set { rp.DisabledClass = value; }
		}
		
        /// <summary>
        /// Gets or sets the Cascading Style Sheet (CSS) class rendered by the 
        /// selected item (by default every top-level item will receive this style when you
        /// hover over it) of the Web menu. 
        /// </summary>
		[LocalizedCategory("LC_CSS Classes"),
		LocalizedDescription("LD_UltraWebMenu_P_TopSelectedClass"),
		Editor(typeof(ClassUIEditor), typeof(UITypeEditor)),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)]
		public string TopSelectedClass
		{
			get { return rp.MenuProps.topSelectedClass; }
			set { rp.MenuProps.topSelectedClass = value; }
		}
		
		/// <summary>
		/// Client script events that are specific to the UltraWebMenu control
		/// </summary>
		[LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_UltraWebMenu_P_MenuClientSideEvents"),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public MenuClientSideEvents MenuClientSideEvents
		{
			get
			{
				return rp.MenuClientSideEvents;
			}
			set
			{
				rp.MenuClientSideEvents = value;
			}
		}
		
        /// <summary>
        /// Gets or sets the target component for the control. This specifies whether the component is a Horizontal menu, Vertical menu, or Pop-Up menu.
        /// You can toggle between the different menu types on the page
        /// </summary>
		[LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_UltraWebMenu_P_WebMenuTarget"),
		DefaultValue(typeof(WebMenuTarget), "HorizontalMenu")]
		public WebMenuTarget WebMenuTarget
		{
			get 
			{
				// Any other component target reads back as HorizontalMenu.
				if (rp.ProjectProps.ComponentTarget == ComponentTarget.HorizontalMenu)
					return WebMenuTarget.HorizontalMenu;
				else if (rp.ProjectProps.ComponentTarget == ComponentTarget.VerticalMenu)
					return WebMenuTarget.VerticalMenu;
				else if (rp.ProjectProps.ComponentTarget == ComponentTarget.PopupMenu)
					return WebMenuTarget.PopupMenu;
				else
					return WebMenuTarget.HorizontalMenu;
			}

			set
			{
				// Values outside the three menu kinds leave the current target unchanged.
				if (value == WebMenuTarget.HorizontalMenu)
					rp.ProjectProps.ComponentTarget = ComponentTarget.HorizontalMenu;

				if (value == WebMenuTarget.VerticalMenu)
					rp.ProjectProps.ComponentTarget = ComponentTarget.VerticalMenu;

				if (value == WebMenuTarget.PopupMenu)
					rp.ProjectProps.ComponentTarget = ComponentTarget.PopupMenu;
			}
		}
		
		/// <summary>
		/// Root collection representing the top level items in a menu.
		/// </summary>
		[LocalizedCategory("LC_Data"), 
		LocalizedDescription("LD_UltraWebMenu_P_Items"), 
		Browsable(false),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public Items Items
		{
			get { return rp.Items; }
		}
		
		/// <summary>
		/// Collection representing the levels in the UltraWebMenu, each containing 
		/// information pertaining to the display of an associated level of the
		/// UltraWebMenu
		/// </summary>
	    [Browsable(false),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public Levels Levels
		{
			get
			{
				return rp.Levels;				
			}
		}


        /// <summary>
        /// Gets or sets the cursor rendered on client mouse-over. This is the cursor that displays 
        /// when the mouse pointer is over the UltraWebMenu.
        /// </summary>
		[LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_UltraWebTree_P_Cursor"),
		DefaultValue("Default")]
		public Infragistics.WebUI.Shared.Cursors Cursor
		{
			get { return cursor; }
			set { cursor = value; }
		}
		
        /// <summary>
        /// Gets or sets whether links are rendered as anchors.
        /// </summary>
        [LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_UltraWebMenu_P_RenderAnchors"),
		DefaultValue(false)]
		public bool RenderAnchors
		{
			get { return rp.RenderAnchors; }
			set { rp.RenderAnchors = value; }
		}
		
        /// <summary>
        /// Used to access the style's settings surrounding the 
        /// UltraWebMenu.				
        /// </summary>
		[LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_UltraWebMenu_P_Padding"),
		DefaultValue(null)]
		public Infragistics.WebUI.Shared.Padding Padding
		{
			get { return rp.Style.Padding; }
		}

        /// <summary>
        /// Used to access the style's margin settings surrounding the 
        /// UltraWebMenu.				
        /// </summary>
		[LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_UltraWebMenu_P_Margin"),
		DefaultValue(null)]
		public Infragistics.WebUI.Shared.Margin Margin
		{
			get { return rp.Style.Margin; }
		}

        /// <summary>
        /// Provides a programmatic way to access the UltraWebMenu's image that 
        /// indicates the current node contains children.
        /// </summary>
		[LocalizedCategory("LC_Images"),
		LocalizedDescription("LD_SubMenuImage"),
		Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(UITypeEditor))]
		public string SubMenuImage
		{
			get { return rp.SubMenuImage; }
			set { rp.SubMenuImage = value; }
		}
		
        /// <summary>
        /// Sets an image to be used for the scroll bar (on items rendered with Infragistics 
        /// Scrolling Effect) when can be scrolled on the top part, but the scroll bar is disable.
        /// </summary>
		[LocalizedCategory("LC_Images"),
		LocalizedDescription("LD_ScrollImageTop"),
		DefaultValue(""),
		Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor),typeof(UITypeEditor))]
		public string ScrollImageTop
		{
			get { return rp.ScrollImageTop; }
			set { rp.ScrollImageTop = value; }
		}
		
        /// <summary>
        /// Sets an image to be used for the scroll bar (on items rendered with Infragistics 
        /// Scrolling Effect) when can be scrolled on the bottom part, but the scroll bar is disable.
        /// </summary>
		[LocalizedCategory("LC_Images"),
		LocalizedDescription("LD_ScrollImageBottom"),
		DefaultValue(""),
		Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor),typeof(UITypeEditor))]
		public string ScrollImageBottom
		{
			get { return rp.ScrollImageBottom; }
			set { rp.ScrollImageBottom = value; }
		}
		
        /// <summary>
        /// Sets an image to be used for the scroll bar (on items rendered with Infragistics 
        /// Scrolling Effect) when the submenu items can be scrolled on the top part and the scroll bar is enable.
        /// </summary>
		[LocalizedCategory("LC_Images"),
		LocalizedDescription("LD_ScrollImageTopDisabled"),
		DefaultValue(""),
		Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor),typeof(UITypeEditor))]
		public string ScrollImageTopDisabled
		{
			get { return rp.ScrollImageTopDisabled; }
			set { rp.ScrollImageTopDisabled = value; }
		}
		
        /// <summary>
        /// Sets an image to be used for the scroll bar (on items rendered with Infragistics 
        /// Scrolling Effect) when the submenu items can be scrolled on the bottom part and the scroll bar is enabled.
        /// </summary>
        [LocalizedCategory("LC_Images"),
		LocalizedDescription("LD_ScrollImageBottomDisabled"),
		DefaultValue(""),
		Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor),typeof(UITypeEditor))]
		public string ScrollImageBottomDisabled
		{
			get { return rp.ScrollImageBottomDisabled; }
			set { rp.ScrollImageBottomDisabled = value; }
		}
		
        /// <summary>
        /// Gets or sets the directory for images used by the menu. 
        /// This property can provide an absolute and relative paths for images. 
        /// </summary>
		[LocalizedCategory("LC_Images"),
		LocalizedDescription("LD_ImageDirectory"),
		DefaultValue("/ig_common/images/")]
		public string ImageDirectory
		{
			get { return rp.ImageDirectory; }
			set { rp.ImageDirectory = value; }
		}
		
        /// <summary>
        /// Gets or sets a background image to display behind the UltraWebMenu.
        /// </summary>
		[LocalizedCategory("LC_Images"),
		LocalizedDescription("LD_BackImageUrl"),
		DefaultValue(""),
		Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor),typeof(UITypeEditor))]
		public string BackImageUrl
		{
			get { return rp.Style.BackgroundImage; }
			set { rp.Style.BackgroundImage = value; }
		}


        /// <summary>
        /// CSS class represeinting the default look and feel for all the items in the UltraWebMenu.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DefaultValue(""),
		Editor(typeof(ClassUIEditor), typeof(UITypeEditor))]
		public string DefaultItemClass
		{
			get { return rp.DefaultItemClass; }
			set { rp.DefaultItemClass = value; }
		}


        /// <summary>
        /// Gets or sets the default image displayed for the items in the UltraWebMenu.
        /// </summary>
        [LocalizedDescription("LD_DefaultImage"),
        Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(UITypeEditor)),
        DefaultValue(""),
        LocalizedCategory("LC_Images")]
        public string DefaultImage
        {
            get { return rp.DefaultImage; }
            set { rp.DefaultImage = value; }
        }


        /// <summary>
        /// Gets or sets the Cascading Style Sheet (CSS) class rendered by the UltraWebMenu.
        /// </summary>
        [LocalizedCategory("LC_CSS Classes"),
        DefaultValue(""),
        Editor(typeof(ClassUIEditor), typeof(UITypeEditor))]
        public new string CssClass
        {
            get { return rp.CssClass; }
            set { rp.CssClass = value; }
        }


        /// <summary>
        /// CSS class represeinting the default island for all the items in the UltraWebMenu.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false),
        DefaultValue(""),
        NotifyParentProperty(true),
        Editor(typeof(ClassUIEditor), typeof(UITypeEditor)),
        LocalizedCategory("LC_CSS Classes")]
        public string DefaultIslandClass
        {
            get { return rp.DefaultIslandClass; }
            set { rp.DefaultIslandClass = value; }
        }



        /// <summary>
        /// Gets or sets the settings for the node state representing a mouse "hover" over the node.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DefaultValue(""),
		LocalizedCategory("LC_CSS Classes"),
		Editor(typeof(ClassUIEditor), typeof(UITypeEditor))]
		public string HoverClass
		{
			get { return rp.HoverClass; }
			set { rp.HoverClass = value; }
		}


        /// <summary>
        /// CSS class represeinting the default look and feel for the separator items in the UltraWebMenu.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DefaultValue(""),
		LocalizedCategory("LC_CSS Classes"),
		Editor(typeof(ClassUIEditor), typeof(UITypeEditor))]
		public string SeparatorClass
		{
			get { return rp.SeparatorClass; }
			set { rp.SeparatorClass = value; }
		}


        /// <summary>
        /// Stylesheet for the UltraWebMenu's first (root or top) level.
        /// This is used by both top level items in a horizontal environment 
        /// and by menu items in a vertical menu.
        /// </summary>
        [LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_UltraWebMenu_P_Styles"),
		DefaultValue(""),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public Styles Styles
		{
			get { return rp.styles; }
		}
		
	    /// <summary>
        /// Provides the URL to the XML file containing the information to populate 
        /// the control with items and styles.
        /// </summary>
		[LocalizedCategory("LC_Data"),
		LocalizedDescription("LD_UltraWebMenu_M_FileUrl"),
		Editor(typeof(System.Web.UI.Design.UrlEditor),typeof(UITypeEditor)),
		Browsable(true)]
		public string FileUrl
		{
			get { return fileUrl; }
			set 
			{ 
				fileUrl = value; 
				// Surrounding whitespace is trimmed so DataBind's length check and the file read
				// both see the bare path.
				if ( fileUrl != null )
					fileUrl = fileUrl.Trim();
			}
		}
		
        /// <summary>
        /// Determines how the XML file specified in the UltraWebMenu.FileUrl 
        /// property is handled:  Styles and items in the XML file are handled at once by default.
        /// </summary>
        /// <seealso cref="Items"/>
        /// <seealso cref="Styles"/>
        /// <seealso cref="FileUrl"/>
		[LocalizedCategory("LC_Data"),
		LocalizedDescription("LD_UltraWebMenu_P_FileFlags"),
		DefaultValue(typeof(FileFlags), "StylesAndItems")]
		public FileFlags FileFlags
		{
			get { return fileFlags; }
			set { fileFlags = value; }
		}
		
        /// <summary>
        /// Provides the URL to the XML stylesheet file (XSL) used to translate the XML file 
        /// specified in the UltraWebMenu.FileUrl into the UltraWebMenu-
        /// specific XML format.
        /// </summary>
		[LocalizedCategory("LC_File URLs"),
		LocalizedDescription("LD_UltraWebMenu_P_XSLFile"),
		DefaultValue(""),
		Editor(typeof(System.Web.UI.Design.UrlEditor),typeof(UITypeEditor))]
		public string XSLFile
		{
			get { return xslFile; }
			set	{ xslFile = value; }
		}
		
        /// <summary>
        /// Specifies the JavaScript file to use for rendering UltraWebMenu. This
        /// by default will be the script file installed with the Web controls. 
        /// However, if you get a new version of the script from your configuration folder on the site and register that file, you can update the 
        /// control without changing component versions.
        /// </summary>
		[LocalizedCategory("LC_JavaScript_Files"),
		LocalizedDescription("LD_UltraWebMenu_P_JavaScriptFilename"),
		DefaultValue("/ig_common/20043/scripts/ig_webmenu.js")]
		public string JavaScriptFilename
		{
			get
			{
				return rp.MenuProps.JavaScriptFileName;
			}

			set
			{
				// This one legacy script path is redirected to the default script; every other
				// value is stored as given.
				if ( value == "/ig_scripts2/ig_webmenu2.js" )
					rp.MenuProps.JavaScriptFileName = UltraWebMenu.JavaScriptFileNameDefault;
				else
					rp.MenuProps.JavaScriptFileName = value;
			}
		}
		
        /// <summary>
        /// Specifies the name of the JavaScript file to use for rendering UltraWebMenu controls
        /// in the browser.  This by default will be the script file installed with the Web controls.
        /// However, if you get a new version of the script from your configuration folder on the site and register that file, you can update the
        /// control without changing component versions.
        /// </summary>
		[LocalizedCategory("LC_JavaScript_Files"),
		LocalizedDescription("LD_UltraWebMenu_P_JavaScriptFileNameCommon"),
		DefaultValue("/ig_common/20043/scripts/ig_csom.js"),
		Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor),typeof(UITypeEditor))]
		public string JavaScriptFileNameCommon
		{
			get { return rp.JavaScriptFileNameCommon; }
			set { rp.JavaScriptFileNameCommon = value; }
		}


		/// <summary>
		/// The target browser platform for rendering the control
		/// </summary>
		[LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_UltraWebMenu_P_BrowserTarget"),
		DefaultValue(typeof(BrowserTarget), "Auto")]
		public BrowserTarget BrowserTarget
		{
			get
			{
				return rp.ProjectProps.BrowserTarget;
			}

			set
			{
				rp.ProjectProps.BrowserTarget = value;
			}
		}


		/// <summary>
		/// Indicates whether clicking or checking an item
		/// should lead to a postback. 
		/// </summary>
		[LocalizedDescription("LD_UltraWebMenu_P_AutoPostBack"),
		LocalizedCategory("LC_Behavior"),
		DefaultValue(false)]
		public bool AutoPostBack
		{
			get { return rp.AutoPostBack; }
			set { rp.AutoPostBack = value; }
		}
		

		/// <summary>
		/// Initializes default styles. Default styles are only used in cases where user hasn't 
		/// explicitly specified styles for levels and styles collections
		/// </summary>
		public void InitializeDefaultStyles()
		{
			rp.InitializeDefaultMenuStyles();
		}

 		
		
		private void ClearAll()
		{
			rp.Items.Clear();
		}

		/// <summary>
		/// Clears out all settings.
		/// </summary>
		public void Reset()
		{
			// Reset clears the control style and all three collections, but leaves scalar
			// properties such as BrowserTarget unchanged.
			rp.Style.Reset();

			Items.Clear();
			Styles.Clear();
			Levels.Clear();
		}


        /// <summary>
        /// Sets the menu style preset for this WebMenu.
        /// </summary>
        /// <param name="preset">The menu style preset to apply</param>
        /// <param name="resetStyles">Determines whether or not to reset all existing style properties
        /// before applying the preset style.</param>
        [EditorBrowsable(EditorBrowsableState.Never), System.Obsolete("Deprecated in NetAdvantage 2004 Volume 3: Use the LoadPreset method instead to access the XML preset.")]
		public void SetStylePresets(WebMenuStylePresets preset, bool resetStyles)
		{
            // Resetting happens before the preset is applied, so a preset only sets what it
            // touches, on top of either cleared or existing styles.
            if (resetStyles)
                Infragistics.WebUI.UltraWebNavigator.Design.PresetMethods.ResetMenuStyles(rp);

			// The preset helpers need a back reference to the menu.
			rp.webMenu = this;
			if ( preset == WebMenuStylePresets.WebStandard )
				Infragistics.WebUI.UltraWebNavigator.Design.PresetMethods.DoWebStandardMenu(rp);

			if ( preset == WebMenuStylePresets.JetBlack)
				Infragistics.WebUI.UltraWebNavigator.Design.PresetMethods.DoJetBlackMenu(rp);

			if ( preset == WebMenuStylePresets.Office2003Silver)
				Infragistics.WebUI.UltraWebNavigator.Design.PresetMethods.DoOffice2003Silver(rp);

			if ( preset == WebMenuStylePresets.Office2003Blue)
				Infragistics.WebUI.UltraWebNavigator.Design.PresetMethods.DoOffice2003Blue(rp);

			if ( preset == WebMenuStylePresets.Office2003Olive)
				Infragistics.WebUI.UltraWebNavigator.Design.PresetMethods.DoOffice2003Olive(rp);

			if ( preset == WebMenuStylePresets.Win2000 )
				Infragistics.WebUI.UltraWebNavigator.Design.PresetMethods.DoWinClientMenu(rp);

			if ( preset == WebMenuStylePresets.WinXPSilver )
				Infragistics.WebUI.UltraWebNavigator.Design.PresetMethods.DoXPClientMenuSilver(rp);

			if ( preset == WebMenuStylePresets.WinXPBlue )
				Infragistics.WebUI.UltraWebNavigator.Design.PresetMethods.DoXPClientMenuBlue(rp);

			if ( preset == WebMenuStylePresets.WinXPOlive )
				Infragistics.WebUI.UltraWebNavigator.Design.PresetMethods.DoXPClientMenuOlive(rp);

						
			if ( preset == WebMenuStylePresets.MSDN )
				Infragistics.WebUI.UltraWebNavigator.Design.PresetMethods.DoMSDNMenu(rp);			

		}
		
		/// <summary>
		/// Internal method used to fire the MenuItemClicked event
		/// </summary>
		/// <param name="item">The item that has been clicked.</param>
		internal void OnMenuItemClick(Item item)
		{
			if ( MenuItemClicked != null )
				MenuItemClicked(this, new WebMenuItemEventArgs(item));
		}
		
		/// <summary>
		/// Method used to fire the MenuItemChecked event
		/// </summary>
		/// <param name="item">The item that has been checked or unchecked.</param>
		/// <param name="oldChecked">"True" if the old state was checked</param>
		public virtual void OnMenuItemChecked(Item item, bool oldChecked)
		{
			if ( MenuItemChecked != null )
				MenuItemChecked(this, new WebMenuItemCheckedEventArgs(item, oldChecked));
		}
		
		/// <summary>
		/// Internal method used to fire the MenuItemBound event
		/// </summary>
		/// <param name="item">The item that has bound to data.</param>
		internal void OnMenuItemBound(Item item)
		{
			if ( MenuItemBound != null )
				MenuItemBound(this, new WebMenuItemEventArgs(item));
		}


		/// <summary>
		/// Returns an item a specific address
		/// </summary>
		/// <param name="address">The ID of the item to return in the form <i>n1_n2_n3...nn</i>, where
		/// "nm" represents the index of the item in a string hierarchy.</param>
		/// <returns>The item.</returns>		
		protected Item NodeFromAddress(string address)
		{

			// Addresses use the same 1-based, underscore-separated form as the posted data.
			// Example: "x_2_3" returns the third child of the second root item. An address with no
			// underscore skips the loop and returns null.
			string[] levels = address.Split('_');

			int cLevels = levels.Length;

			Items items = Items;

			Item item = null;

			for (int ii = 1; ii < cLevels; ii++)
			{
				// Each part goes through Convert.ToInt16, so a non-numeric part throws
				// FormatException, and a value beyond the Int16 range throws OverflowException.
				int iIndex =  System.Convert.ToInt16(levels[ii]) - 1;
					
				if (iIndex < 0 || iIndex > items.Count)
					return null;

				item = items[iIndex];

				if (item == null)
					return null;

				items = item.Items;
			}

			return item;

		}


        /// <summary>
        /// Returns an item a specific address
        /// </summary>
        /// <param name="address">The ID of the item to return in the form <i>n1_n2_n3...nn</i>, where
        /// "nm" represents the index of the item in a string hierarchy.</param>
        /// <returns>The item.</returns>		
        public Item GetItemFromId(string address)
        {

            // This is the public twin of NodeFromAddress and takes the same address format. Keep
            // the two in step if the format changes.
            string[] levels = address.Split('_');

            int cLevels = levels.Length;

            Items items = Items;

            Item item = null;

            for (int ii = 1; ii < cLevels; ii++)
            {
                int iIndex = System.Convert.ToInt16(levels[ii]) - 1;

                if (iIndex < 0 || iIndex > items.Count)
                    return null;

                item = items[iIndex];

                if (item == null)
                    return null;

                items = item.Items;
            }

            return item;

        }
        
		/// <summary>
		/// Handles a postback raised by the menu for an item click, check or uncheck.
		/// </summary>
		/// <param name="eventArgument">The item address and the command, separated by a colon.</param>
		public void RaisePostBackEvent(string eventArgument)
		{
			// The argument must be "address:command", with exactly one colon. A null argument or
			// any other shape is ignored without an event.
			if ( eventArgument == null )
				return;

			string[] arguments = eventArgument.Split(':');

			if ( arguments == null )
				return;

			if ( arguments.Length != 2 )
				return;

            //"Address" navigation is used to navigate through the tree using string 
            // concatenation to return a path to the desired node.
			Item item = NodeFromAddress(arguments[0]);

			// event is a menu item click
			if ( item != null && arguments[1] == "MenuClick" )
				OnMenuItemClick(item);
			
			// event is a checkbox being checked
			else if ( item != null && arguments[1] == "Check" )
			{
				// The old state is captured before assignment, so handlers can tell a real change
				// from a repeat. The event fires even when the item was already checked.
				bool bOldValue = item.Checked;
				item.Checked = true;
				OnMenuItemChecked(item, bOldValue);
			}

			// event is a checkbox being unchecked
			if ( item != null && arguments[1] == "Uncheck" )
			{
				bool bOldValue = item.Checked;
				item.Checked = false;
				OnMenuItemChecked(item, bOldValue);
			}
		}

        /// <summary>
        /// Reads the posted value of the menu and reports whether any data was posted.
        /// </summary>
        /// <param name="postDataKey"></param>
        /// <param name="values"></param>
		public bool LoadPostData(string postDataKey, NameValueCollection values)
		{
			// The value is read by this control's UniqueID, not by postDataKey. Returning true
			// makes the page call RaisePostDataChangedEvent, so that method only runs when _value
			// is non-empty.
			_value = values[this.UniqueID];
			if( _value != null && _value.Length > 0 )
				return true;
			else 
				return false;
		}


		/// <summary>
		/// Applies the checked states posted for the menu items.
		/// </summary>
		public virtual void RaisePostDataChangedEvent()
		{
            // this function iterates over each postback item, locates the appropriate item, and updates its status accordingly
			string delimeter = "<%;";
			// The posted value is a run of entries, each ended by the three-character delimiter.
			// Example: "_1_2:Chck=1<%;_3:Chck=0<%;" holds two entries. Text after the last
			// delimiter is never read, so every entry must be terminated, including the final one.
			int previousOffset = 0;
			int currentOffset = _value.IndexOf(delimeter,0);
	
			Item item = null;

			// Each pass handles the text between the end of the previous delimiter and the next
			// one. The loop stops once IndexOf returns -1.
			while( currentOffset >= 0 )
			{
                // get the current item out of the postback string
                string substring = _value.Substring(previousOffset, currentOffset-previousOffset);
				
                // command is expected to be the first four chars after the first colon
                string command = substring.Substring(substring.IndexOf(":") + 1, 4);
			
                // set initial value for newValue
				string newValue = null;
				bool newchecked = false;

                // assign new checked value based on the command present in the string
				if( command == "Chck" )
				{
					// The new state is everything after the first "=". Only the exact string "1"
					// means checked; any other value unchecks the item.
					newValue = substring.Substring(substring.IndexOf("=") + 1);
					if ( newValue == "1" )
						newchecked = true;
					else 
						newchecked = false;
				}
				
                // parse out the ID of the item
				string logicalPath = substring.Substring(0, substring.IndexOf(":"));
				// The address is split on underscores, and the part before the first underscore is
				// skipped. The remaining parts are 1-based indexes, one per level. Example: "_1_2"
				// resolves to Items[0].Items[1].
				string[] levels = logicalPath.Split('_');
				int cLevels = levels.Length;
				Items items = Items;
				item = null;
				for(int ii = 1; ii < cLevels; ii++ )
				{
					int iIndex = System.Convert.ToInt16(levels[ii]);
					// A level that resolves to null ends the walk: the entry names no item and
					// changes nothing.
					item = items[iIndex-1];
					if ( item == null )
						break;
					items = item.Items;
				}
				
                // match on the command lookup for the command and change the 
                // associated property of the item accordingly
				if( item != null && command == "Chck")
					item.Checked = newchecked;
				
				// adjust offsets and locate next occourance
				previousOffset = currentOffset + delimeter.Length;
				currentOffset = _value.IndexOf(delimeter,previousOffset);
			}
		}
		
		private DataBinding dataBinding;
		
		/// <summary>
		/// Loads the items from the XML file or binds them to the data source.
		/// </summary>
		public override void DataBind()
		{
            base.DataBind();

            if (this.fileUrl != null && this.fileUrl.Length > 0 )
            {
                // In the designer, the method returns before reading the XML file. Because this is
                // a return, the data-source binding below is skipped too.
                if (this.Page.Site != null && this.Page.Site.DesignMode)
                    return;

                // When an XSL file is set, the transform path is taken, and FileFlags and the
                // BrowserTarget preservation below do not apply.
                if (this.xslFile != null && this.xslFile.Length > 0)
                {
                   this.TransformXmlFileIn( this.fileUrl, this.xslFile );
                }
                else
                {
                    // BrowserTarget is saved and put back after the read, so a value carried in
                    // the XML file's project settings cannot override the one set on the control.
                    BrowserTarget target = this.BrowserTarget;
                    
                    if ( this.fileFlags == FileFlags.ItemsOnly )	
                        this.ReadXmlFile(this.fileUrl, true, false);

                    if ( this.fileFlags == FileFlags.StylesOnly )	
                        this.ReadXmlFile(this.fileUrl, false, true);

                    if ( this.fileFlags == FileFlags.StylesAndItems )	
                        this.ReadXmlFile(this.fileUrl, true, true);

                    this.BrowserTarget = target;

                    // Items read from the file need their owning control set before they can raise
                    // events or render.
                    this.Items.setControl(this); 
                }
            }		

            // XML items and data-source items both land in rp.Items. When both are configured, the
            // data-bound items are added after the file's items.
            if (this.dataSource != null)
            {
                //
                // Handle dataset.
                //
                if (this.dataSource is DataSet)
                {
                    // A DataSet needs DataMember to name the table to bind. An empty or null
                    // DataMember throws.
                    if (this.dataMember == null || this.dataMember.Length == 0)
                    {
                        throw new DataException(SR.GetString("LE_V2_Exception_3"));
                    }

                    DataSet dataSet = (DataSet)this.dataSource;
                    DataView dv = dataSet.Tables[this.dataMember].DefaultView;
					dataBinding.DataBind(dv, this.dataMember, rp.Items);
                }
                else if (this.dataSource is IEnumerable)
                {
                    //
                    // Handle other list data sources (arrays, hashtables, arraylists, ...).
                    //
                    IEnumerable dataSourceObj = (IEnumerable)this.dataSource;
					dataBinding.DataBind(dataSourceObj,this.dataMember, rp.Items);
                }
            }
		}
		

        /// <summary>
        /// The part of the DataSource the UltraWebMenu is bound to.
        /// </summary>
		[LocalizedCategory("LC_Data"),
		Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Windows.Forms.Design.DLL", typeof(UITypeEditor)),
		DefaultValue(null),
		LocalizedDescription("LD_UltraWebMenu_P_DataMember"),
		Browsable(false)]
		public string DataMember
		{
			get { return this.dataMember; }
			// A null is stored as "", so the field is null only until the setter is first called.
			set { this.dataMember = (value == null) ? "" : value;  }
		}
		

        /// <summary>
        /// The source of the data the menu items are bound to.
        /// </summary>
		[LocalizedCategory("LC_Data"),
		DefaultValue(null),
		LocalizedDescription("LD_UltraWebMenu_P_DataSource"),
		Browsable(false)]
		public object DataSource
		{
			get { return this.dataSource; }
			set { this.dataSource = value; }
		}
		
		/// <summary>
		/// The method used to read and parse a "UltraWebMenu" XML file into its nodes.
		/// </summary>
		/// <param name="filename">The XML filename to parse, relative to the application's physical path.</param>
		/// <param name="bReadData">"True" if data in the XML file is to be parsed into nodes in the tree.
		/// "False" to only parse and set the XML file's styles. This is can be set to "false" when node information is persisted 
		/// in the view state of the page to avoid reparsing data.
		/// </param>
		/// <param name="bReadStyles">"True" if the styles in the XML file are to be read.</param>
		/// <returns>A count of how many nodes were parsed during this operation.</returns>
		public int ReadXmlFile(string filename, bool bReadData, bool bReadStyles)
		{
			// A relative filename resolves against the application's physical path; the process's
			// current directory is left alone, since every thread in the process shares it.
			string applicationDir = this.Page.Request.ServerVariables["APPL_PHYSICAL_PATH"];
	 
			string strFileName = System.IO.Path.Combine(applicationDir, filename);
	 
			int lastReturnValue = -1;
	 
			try
			{
				using (XmlTextReader xmlReader = new XmlTextReader(strFileName))
				{
					// With no resolver, external DTDs and entities referenced by the file are not
					// fetched.
					xmlReader.XmlResolver = null;
					lastReturnValue = ReadXmlText(xmlReader, bReadData, bReadStyles);
				}
                
       
			}
			catch (Exception excep)
			{
				// In design mode a read failure is swallowed and -1 is returned. At run time the
				// exception propagates.
				if ( this.Page.Site != null && this.Page.Site.DesignMode )
				{
				}
				else
				{
          
					throw excep;
				}
			}

			return lastReturnValue;
		}

		/// <summary>
        /// The method to parse the "UltraWebMenu" XML information into nodes, subnodes, styles, and substyles.
		/// </summary>
		/// <param name="xmlReader">The <see cref="System.Xml.XmlTextReader"/> object representing the fully qualified name of the XML file.</param>
		/// <param name="bReadData">"True" if data in the XML file is to be parsed into nodes in the tree.
		/// "False" to only parse and set the XML file's styles. This is can be set to "false" when node information is persisted 
		/// in the view state of the page to avoid reparsing data.
		/// </param>
		/// <param name="bReadStyles">"True" if the styles in the XML file are to be read.</param>
		/// <returns>A count of how many nodes were parsed during this operation.</returns>
        public int ReadXmlText(XmlTextReader xmlReader, bool bReadData, bool bReadStyles)
		{			
			XmlDocument xmlDoc = new XmlDocument();   
			xmlDoc.Load(xmlReader);
			
				// The whole document is loaded into memory before it is parsed.
				return ReadXmlDoc(xmlDoc, bReadData, bReadStyles);
		}
		
		/// <summary>
		/// Parses an XML document into the menu's items and styles.
		/// </summary>
		/// <param name="xmlDoc">The document to parse.</param>
		/// <param name="bReadData">"True" if the items in the document are to be read.</param>
		/// <param name="bReadStyles">"True" if the styles in the document are to be read.</param>
		/// <returns>A count of how many nodes were parsed during this operation.</returns>
		public int ReadXmlDoc(XmlDocument xmlDoc, bool bReadData, bool bReadStyles)
		{
			XmlRead xmlRead = new XmlRead();
			
			// Parsing writes straight into the shared render props, so styles and items are added
			// to the current state rather than replacing it.
			return xmlRead.ReadXmlDoc(bReadData, bReadStyles, xmlDoc, rp.projectProps, rp);						
		}
	
		/// <summary>
		/// Clears the items and loads the menu from a raw XML file transformed by an XSL file.
		/// </summary>
		/// <param name="dataUrl">URL of the raw XML data file</param>
		/// <param name="xslFile">The URL to the XML file containing the XML stlye (XSL) formatting information
		/// used to format the raw XML file.</param>
		public void TransformXmlFileIn(string dataUrl, string xslFile)
		{
			// Existing items are cleared first, so the transformed file replaces the items rather
			// than adding to them.
			this.Items.Clear();
			// As in ReadXmlFile, the XML and XSL paths resolve relative to the application root,
			// without switching the process's current directory.
			string applicationDir = Page.Request.ServerVariables["APPL_PHYSICAL_PATH"];
			XmlRead xmlRead = new XmlRead();
			xmlRead.TransformXmlDocIn(Path.Combine(applicationDir, xslFile), Path.Combine(applicationDir, dataUrl), rp.projectProps, rp);
		}
       

        /// <summary>
        /// Search the entire tree to find the first item that matches the search parameters.
        /// The search will proceed from the first item in the tree recursing through 
        /// all child nodes.
        /// </summary>
        /// <param name="text">The text of the <see cref="Item"/> to search for. 
        /// </param>
        /// <param name="caseSensitive">Whether the search is to be case sensitive or not.</param>
        /// <returns>The desired <see cref="Item"/> or "null" if text is not found.</returns> 
        /// <seealso cref="FindNext(Item,string,bool)"/>
        /// <seealso cref="FindNext(Item,object)"/>
        /// <seealso cref="Find(object)"/>
        public Item Find(string text, bool caseSensitive)
        {
            // This iterates through GetEnumerator, which walks every item in the menu and returns
            // the first match in enumeration order.
            foreach( Item item in this)
            {
                if (compare(text, item.Text, caseSensitive))
                    return item;
            }

            return null;
        }

		/// <summary>
        /// Search the entire tree to find the first child item that uses the specified 
        /// <paramref name="dataTag"/> object in the search. 
		/// </summary>
		/// <param name="dataTag">The <b>Tag</b> object to search for.</param>
		/// <returns>The desired <see cref="Item"/> or "null" if not found.</returns>
		/// <seealso cref="FindNext(Item,string,bool)"/>
		/// <seealso cref="FindNext(Item,object)"/>
		/// <seealso cref="Find(string,bool)"/>
		public Item Find(object dataTag)
		{
			foreach( Item item in this)
			{
				// dataTag must not be null, because Equals is called on it.
				if (dataTag.Equals(item.Tag))
					return item;
			}							
			
			return null;
		}


		/// <summary>
		/// Find the next item in the iteration of the menu after a starting point item that matches the search parameters
		/// </summary>
		/// <param name="startAfterItem">The item to begin the search after. </param>
		/// <param name="text">The text of the <see cref="Item"/> to search for. 
		/// </param>
		/// <param name="caseSensitive">Whether the search is to be case sensitive or not.</param>
		/// <returns>The desired <see cref="Item"/> or "null" if text is not found.</returns>
        /// <seealso cref="FindNext(Item,object)"/>
        /// <seealso cref="Find(string,bool)"/>
        /// <seealso cref="Find(object)"/>
        public Item FindNext(Item startAfterItem, string text, bool caseSensitive)
        {
            // The enumerator starts after startAfterItem, so the start item itself is never
            // returned.
            IEnumerator enumerator = new ItemEnumerator(this, startAfterItem);

            bool enumResults = enumerator.MoveNext();
            while (enumResults)
            {
                Item item = (Item)enumerator.Current;
                if (item != null && compare(text, item.Text, caseSensitive))
                    return item;

                enumResults = enumerator.MoveNext();
            }

            return null;
        }


        private bool compare(String a, String b, bool bCase)
        {
            // Comparison uses the current culture, and case is ignored when caseSensitive is
            // false.
            return
                 String.Compare(a,
                                b,
                                !bCase,
                                System.Globalization.CultureInfo.CurrentCulture) == 0;
        }
        
		/// <summary>
        /// Find the next node after the <paramref name="startAfterItem"/> that uses the specified the <paramref name="dataTag">DataTag</paramref> object in the search. 
		/// </summary>
		/// <param name="startAfterItem">The <see cref="Item"/> to start the search after.</param>
        /// <param name="dataTag">The DataTag object searched for.</param>
		/// <returns>The desired <see cref="Item"/> or "null" if not found.</returns>
        /// <seealso cref="FindNext(Item,string,bool)"/>
        /// <seealso cref="Find(string,bool)"/>
        /// <seealso cref="Find(object)"/>
        public Item FindNext(Item startAfterItem, object dataTag)
        {
            // create enumerator based on the start after item
            IEnumerator enumerator = new ItemEnumerator(this, startAfterItem);

            // get the first enumeration
            bool enumResults = enumerator.MoveNext();

            // enumerate as long as still results are found
            while (enumResults)
            {
                Item item = (Item)enumerator.Current;
                // As in Find(object), dataTag must not be null.
                if (item != null && dataTag.Equals(item.Tag))
                    return item;

                enumResults = enumerator.MoveNext();
            }

            return null;
        }


        /// <summary>
        /// Returns an enumerator enumerating through all items in the menu
        /// </summary>
        /// <returns>Enumerator to iterate through the control</returns> 
        public IEnumerator GetEnumerator()
        {
			return new ItemEnumerator(this);
        }
		

		private NavRendererBase getRenderer()
		{
			// Without a site, or in the designer, the rich DHTML renderer is always used and
			// browser detection is skipped.
			if ( this.Site == null || (this.Site != null && this.Site.DesignMode) )
			{
				renderer = new RenderDhtmlMenu(rp);
				return renderer;
			}

			if ( this.BrowserTarget == BrowserTarget.DownLevel )
			{
				// The down-level renderer relies on this browser marker being set before it is
				// constructed.
				rp.Browser = "Nav4";
				renderer = new RenderDownLevelMenu(this.rp);
			}
			else if ( this.BrowserTarget == BrowserTarget.UpLevel )
			{
				renderer = new RenderDhtmlMenu(this.rp);
			}
			else
			{
				string browser = this.Page.Request.Browser.Browser;
				string version = this.Page.Request.Browser.Version;
				// Only the major version is used. Example: "5.5" gives 5. If parsing fails,
				// versionNumber stays 0, which selects the down-level renderer.
				string[] versionParts = version.Split('.');
				int versionNumber = 0;
				
				try
				{
					if ( versionParts.Length > 0 )
					{
						versionNumber = Convert.ToInt32(versionParts[0]);
					}
				}
				catch(Exception)
				{

				}
				
				// Only IE and Netscape above version 4 get the DHTML renderer; every other browser
				// string falls back to down-level output.
				if ( browser == "IE" )
				{
					if (versionNumber > 4 )
						renderer = new RenderDhtmlMenu(rp);
					else
						renderer = new RenderDownLevelMenu(rp);
				}
				else if ( browser == "Netscape" && versionNumber > 4 )
				{
					renderer = new RenderDhtmlMenu(rp);
				}
				else
				{
					renderer = new RenderDownLevelMenu(rp);
				}
			}
			return renderer;
		}

		/// <summary>
		/// Prepares the renderer and registers the menu's client scripts and styles before rendering.
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		public void PreRenderMenu(object sender, EventArgs e)
		{
			// determine which and if any events to fire
			rp.UniqueID = this.UniqueID;
			// The unique ID must be copied before CleanName so that the client-side name is
			// derived from the current ID. Render repeats this because PreRender may not have run
			// for this instance.
			rp.CleanName();
			rp.webMenu = this;
			rp.owner = this;
			
			// The renderer is chosen once per instance, and Render reuses it. Render only rebuilds
			// it in design mode.
			if ( renderer == null )
				renderer = getRenderer();

			// With AutoPostBack on, both click and check always post back. Otherwise each posts
			// back only when a server handler is attached, so an unsubscribed event causes no
			// round trip.
			if ( AutoPostBack == true )
			{
				rp.FireMenuItemClickedEvent = true;
				rp.FireMenuItemCheckedEvent = true;
			}
			else
			{
				if ( MenuItemClicked != null )
					rp.FireMenuItemClickedEvent = true;
				else
					rp.FireMenuItemClickedEvent = false;

				if ( MenuItemChecked != null )
					rp.FireMenuItemCheckedEvent = true;
				else
					rp.FireMenuItemCheckedEvent = false;
			}


			// get the arrays file name
			string serverRoot = Page.Request.ServerVariables["APPL_PHYSICAL_PATH"];
			rp.MenuProps.javaArraysFileName = serverRoot;
			rp.MenuProps.javaArraysFileName += @"HM_Arrays.js";


			// prepare strings for output
			Page.RegisterRequiresRaiseEvent(this);
			Page.GetPostBackEventReference(this);

            // Register the common javascript client file first
            Infragistics.WebUI.Shared.Util.ClientScript.RegisterCommonScriptResource(this.Page, this.rp.JavaScriptFileNameCommon);

            // And now register the UltraWebMenu specific client file
			Infragistics.WebUI.Shared.Util.ClientScript.ResolveAndRegisterClientScriptInclude(
				UltraWebMenu.JavaScriptFileNameDefault, 
				string.Empty, 
				this.JavaScriptFilename,
				"ig_webmenu.js", 
				this, 
				"IGWebMenuScript" );

            // render the client-side script
            string jsToRenderGeneral = renderer.RenderGeneralJavaScript();
						
			int indexOf = jsToRenderGeneral.IndexOf("HM_Loader.js");
			// The general script block uses a fixed key, so it is emitted once per page even when
			// several menus are present. The down-level output gets its own key so it does not
			// collide with the DHTML block.
			if (indexOf != -1)
			{
				Page.RegisterClientScriptBlock("IGServerMenuDownLevel", jsToRenderGeneral);
			}
			else
			{
				Page.RegisterClientScriptBlock("IGServerMenuJS", jsToRenderGeneral);
			}
						
            // render the CSS styles for the menu
			string strStyles = renderer.RenderStyleClasses();
			// The style and specific-script keys include rp.Name, so each menu on a page registers
			// its own blocks.
			Page.RegisterClientScriptBlock("IGSMenu_" + rp.Name, strStyles);
						
            // render the post rendering script
            string jsToRenderMenu = renderer.RenderSpecificJavaScript();
			Page.RegisterClientScriptBlock(rp.Name + "JavaScript", jsToRenderMenu);
		}

		/// <summary>
		/// This method takes the information from the properties and renders the HTML output for the component.
		/// </summary>
		/// <param name="output"></param>
		protected override void Render(HtmlTextWriter output)
		{
			if ( Site != null && Site.DesignMode ) 
				rp.DesignMode = true;

			rp.UniqueID = this.UniqueID;
			rp.CleanName();
			rp.webMenu = this;
			rp.owner = this;
			// In design mode the renderer is rebuilt on every render so it picks up property
			// changes made in the designer.
			if ( renderer == null || rp.DesignMode )
				renderer = getRenderer();

			rp.Style.Cursor = Cursor;

			// Enabled and visibility are copied at render time so that changes made late in the
			// page cycle are honoured.
			rp.Enabled = Enabled;
			rp.Visible = Visible;
			rp.enableViewState = EnableViewState;
			// Absolute positioning given in the control's inline style is passed to the renderer
			// separately, because the renderer builds its own markup.
			rp.Left = Attributes.CssStyle["LEFT"];
			// A missing key yields null, which is passed on as is.
			rp.Top = Attributes.CssStyle["TOP"];
			rp.Position = Attributes.CssStyle["POSITION"];

			renderer.Render(output);
		}



		/// <summary>
		/// Restores view-state information from a previous call to the <see cref="SaveViewState"/> method.
		/// </summary>
		/// <param name="savedState"></param>
		protected override void LoadViewState(object savedState)
		{
			object baseState = null;
			object[] data = null;

			if (savedState != null)
			{
				data = (object[])savedState;

				// The state is always the two-slot array written by SaveViewState: base state
				// first, then render props.
				if (data.Length != 2 )
					throw new ArgumentException("Invalid ViewState");

				baseState = data[0];
			}

			base.LoadViewState(baseState);
			if ( data != null )
			{
				if (data[1] != null)
					((IStateManager)rp).LoadViewState(data[1]);
			}

			// After restore, the data binding and the item tree are pointed back at the live
			// render props and this control. setReferences(null) rebuilds parent links from the
			// root.
			dataBinding.rp = rp;
			rp.Items.setReferences(null);
			rp.Items.setControl(this);
		}

		/// <summary>
		/// Causes the server control to track changes to its view state
		/// so they can be stored in the object's 
		/// <see cref="System.Web.UI.Control.ViewState"/> property. 
		/// </summary>
		protected override void TrackViewState()
		{
			// The base tracks first, then the render props, so changes to both after this point
			// are saved.
			base.TrackViewState();
			((IStateManager)(rp)).TrackViewState();
		}


		
		protected override object SaveViewState()
		{
			object baseState = base.SaveViewState();
			object childState = ((IStateManager)(rp)).SaveViewState();
			
			// Null is returned when neither part has changes, so no state is stored. LoadViewState
			// handles that by passing null to the base.
			if (baseState != null || childState != null)
			{
				object [] data = new object[2];
				data[0] = baseState;
				data[1] = childState;
				return data;
			}
			return null;
		}
	
	}
}
