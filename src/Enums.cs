namespace Infragistics.WebUI.UltraWebNavigator
{
	/// <summary>
	/// The kind of component the render properties describe.
	/// </summary>
	public enum ComponentTarget
	{
		/// <summary>A horizontal menu bar.</summary>
		HorizontalMenu,
		/// <summary>A vertical menu.</summary>
		VerticalMenu,
		/// <summary>A pop-up menu shown from client script.</summary>
		PopupMenu
	}

	/// <summary>
	/// The kind of menu the UltraWebMenu renders.
	/// </summary>
	public enum WebMenuTarget
	{
		/// <summary>A horizontal menu bar.</summary>
		HorizontalMenu,
		/// <summary>A vertical menu.</summary>
		VerticalMenu,
		/// <summary>A pop-up menu shown from client script.</summary>
		PopupMenu
	}

	/// <summary>
	/// The browser output the control renders.
	/// </summary>
	public enum BrowserTarget
	{
		/// <summary>Chosen from the requesting browser.</summary>
		Auto,
		/// <summary>DHTML output with client script.</summary>
		UpLevel,
		/// <summary>Plain HTML output.</summary>
		DownLevel
	}

	/// <summary>
	/// What is read from the XML file named by FileUrl.
	/// </summary>
	public enum FileFlags
	{
		/// <summary>Only the items.</summary>
		ItemsOnly,
		/// <summary>Only the styles.</summary>
		StylesOnly,
		/// <summary>Styles and items.</summary>
		StylesAndItems
	}

	/// <summary>
	/// The look of the menu's sub-menus.
	/// </summary>
	public enum WebMenuStyle
	{
		/// <summary>Plain web look.</summary>
		WebStandard,
		/// <summary>Windows client look.</summary>
		WindowsClient,
		/// <summary>XP client look: an image column (the XP spacer) at the left of each sub-menu.</summary>
		XPClient
	}

	/// <summary>
	/// Horizontal alignment of text.
	/// </summary>
	public enum TextAlignment
	{
		/// <summary>Left aligned.</summary>
		Left,
		/// <summary>Centered.</summary>
		Center,
		/// <summary>Right aligned.</summary>
		Right
	}

	/// <summary>
	/// The looks that SetStylePresets gives.
	/// </summary>
	public enum WebMenuStylePresets
	{
		/// <summary>Web standard.</summary>
		WebStandard,
		/// <summary>Jet black.</summary>
		JetBlack,
		/// <summary>Office 2003, silver.</summary>
		Office2003Silver,
		/// <summary>Office 2003, blue.</summary>
		Office2003Blue,
		/// <summary>Office 2003, olive.</summary>
		Office2003Olive,
		/// <summary>Windows 2000.</summary>
		Win2000,
		/// <summary>Windows XP, silver.</summary>
		WinXPSilver,
		/// <summary>Windows XP, blue.</summary>
		WinXPBlue,
		/// <summary>Windows XP, olive.</summary>
		WinXPOlive,
		/// <summary>MSDN.</summary>
		MSDN
	}
}
