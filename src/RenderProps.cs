/*
 * Holds every setting the menu renders from and saves it to view state as one ten-slot object
 * array, which LoadViewState reads back slot by slot in the same order. Scalar settings are saved
 * by reflection from the field names in three static arrays, with enums stored as ints and Units
 * as strings; the control style and the six menu styles are saved as full copies; items, styles,
 * levels and expand effects save themselves. MenuProps supplies the six styles in a fixed order,
 * and ProjectProps the component and browser targets.
 */
namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Reflection;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// Everything the menu renders from: its items, styles, levels and settings, kept across
	/// postbacks in view state.
	/// </summary>
	internal class RenderProps : IStateManager
	{
		// The settings that view state keeps, by field name.
		private static readonly string[] SavedSettings = { "AutoPostBack", "CheckBoxes", "CheckedImage", "UncheckedImage", "CompactRendering", "CssClass", "DefaultImage", "DefaultIslandClass", "DefaultItemClass", "DisabledClass", "HoverClass", "SeparatorClass", "ImageDirectory", "ItemPaddingSubMenus", "ItemPaddingTop", "ItemSpacingSubMenus", "ItemSpacingTop", "JavaScriptFileNameCommon", "MaxDataBindDepth", "RenderAnchors", "ScrollImageTop", "ScrollImageBottom", "ScrollImageTopDisabled", "ScrollImageBottomDisabled", "Section508Compliant", "SubMenuImage", "TargetFrame", "TargetUrl", "TopAlignment" };
		/// <summary>
		/// Field names of MenuProps, saved in slot 1; each must match a field exactly, or GetField
		/// returns null and saving or loading throws.
		/// </summary>
		private static readonly string[] SavedMenuSettings = { "hideDropDowns", "leftHandDisplay", "borderCollapse", "XpSpacerImage", "XpSpacerWidth", "WebMenuStyle", "topSelectedClass", "JavaScriptFileName" };
		private static readonly string[] SavedProjectSettings = { "ComponentTarget", "BrowserTarget" };

		/// <summary>
		/// Items, styles, Levels and projectProps get no value here, yet SaveViewState and
		/// LoadViewState use them directly, so they must be assigned before view state is saved or
		/// loaded.
		/// </summary>
		internal Items Items;
		internal Styles styles;
		internal Levels Levels;
		internal ProjectProps projectProps;
		internal MenuProps MenuProps = new MenuProps();
		internal Style Style = new Style();
		internal MenuClientSideEvents MenuClientSideEvents = new MenuClientSideEvents();
		internal ExpandEffects ExpandEffects = new ExpandEffects();

		internal UltraWebMenu webMenu;
		internal Control owner;
		internal string UniqueID = "";
		internal string Name = "";
		internal bool DesignMode;
		internal bool Enabled = true;
		internal bool Visible = true;
		internal bool enableViewState = true;
		internal string Left;
		internal string Top;
		internal string Position;
		internal string Browser = "";
		internal bool FireMenuItemClickedEvent;
		internal bool FireMenuItemCheckedEvent;

		internal bool AutoPostBack;
		internal bool CheckBoxes;
		internal string CheckedImage = "";
		internal string UncheckedImage = "";
		internal bool CompactRendering = true;
		internal string CssClass = "";
		internal string DefaultImage = "";
		internal string DefaultIslandClass = "";
		internal string DefaultItemClass = "";
		internal string DisabledClass = "";
		internal string HoverClass = "";
		internal string SeparatorClass = "";
		internal string ImageDirectory = "";
		internal int ItemPaddingSubMenus = 2;
		internal int ItemPaddingTop = 2;
		internal int ItemSpacingSubMenus = 0;
		internal int ItemSpacingTop = 1;
		internal string JavaScriptFileNameCommon = "/ig_common/20043/scripts/ig_csom.js";
		internal int MaxDataBindDepth = -1;
		internal bool RenderAnchors;
		internal string ScrollImageTop = "";
		internal string ScrollImageBottom = "";
		internal string ScrollImageTopDisabled = "";
		internal string ScrollImageBottomDisabled = "";
		internal bool Section508Compliant;
		internal string SubMenuImage = "";
		internal string TargetFrame = "";
		internal string TargetUrl = "";
		internal TextAlignment TopAlignment = TextAlignment.Left;

		private bool isTracking;

		internal ProjectProps ProjectProps
		{
			get { return projectProps; }
		}

		/// <summary>
		/// Makes the client-side name from the unique ID: the characters that may not stand in a
		/// script name or element id become underscores.
		/// </summary>
		internal void CleanName()
		{
			// Example: a UniqueID of "ctl00$Menu1" becomes the Name "ctl00_Menu1".
			Name = UniqueID.Replace('$', '_').Replace(':', '_').Replace('-', '_');
		}

		/// <summary>
		/// Gives each of the six menu styles the web standard look, where the user set nothing in
		/// that style.
		/// </summary>
		internal void InitializeDefaultMenuStyles()
		{
			// A fresh RenderProps serves only as a scratch target for the web standard preset; its
			// MenuProps supplies the default styles.
			RenderProps defaults = new RenderProps();
			Infragistics.WebUI.UltraWebNavigator.Design.PresetMethods.DoWebStandardMenu(defaults);
			Infragistics.WebUI.Shared.Style[] mine = MenuProps.AllStyles;
			Infragistics.WebUI.Shared.Style[] theirs = defaults.MenuProps.AllStyles;
			// Index i is the same style in both arrays because AllStyles always lists them in one
			// order; styles the user already set are left alone.
			for (int i = 0; i < mine.Length; i++)
				if (mine[i].IsEmpty())
					mine[i].CopyFrom(theirs[i]);
		}

		/// <summary>
		/// A full copy of a style's state, whether or not it was set while tracking.
		/// </summary>
		internal static object SaveStyle(Infragistics.WebUI.Shared.Style style)
		{
			Infragistics.WebUI.Shared.Style copy = new Infragistics.WebUI.Shared.Style();
			((IStateManager)copy).TrackViewState();
			copy.CopyFrom(style);
			return ((IStateManager)copy).SaveViewState();
		}

		private static void LoadStyle(Infragistics.WebUI.Shared.Style style, object state)
		{
			// Resetting first keeps values that are absent from the saved state from lingering; a
			// null state leaves the style at its defaults.
			style.Reset();
			if (state != null)
				((IStateManager)style).LoadViewState(state);
		}

		private static object[] SaveFields(object target, string[] names)
		{
			object[] values = new object[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				object value = target.GetType().GetField(names[i], BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
				// Example: TextAlignment.Left is stored as its int value, and Unit.Pixel(25) as
				// the string "25px"; other values are stored as they are.
				values[i] = value is Enum ? (object)Convert.ToInt32(value) : value is Unit ? value.ToString() : value;
			}
			return values;
		}

		private static void LoadFields(object target, string[] names, object[] values)
		{
			for (int i = 0; i < names.Length; i++)
			{
				FieldInfo field = target.GetType().GetField(names[i], BindingFlags.Instance | BindingFlags.NonPublic);
				object value = values[i];
				// Reverses SaveFields: Enum.ToObject turns the stored int back into the field's
				// enum type, and Unit.Parse turns "25px" back into a Unit.
				if (field.FieldType.IsEnum)
					value = Enum.ToObject(field.FieldType, value);
				else if (field.FieldType == typeof(Unit))
					value = Unit.Parse((string)value);
				field.SetValue(target, value);
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return isTracking; }
		}

		void IStateManager.TrackViewState()
		{
			// Only the client events track changes, so slot 9 holds just what was set on them
			// after this call.
			isTracking = true;
			((IStateManager)MenuClientSideEvents).TrackViewState();
		}

		/// <summary>
		/// Saves the settings, the control style, the six menu styles, the items, styles and
		/// levels in full, the expand effects, and the client events set while tracking.
		/// </summary>
		object IStateManager.SaveViewState()
		{
			Infragistics.WebUI.Shared.Style[] menuStyles = MenuProps.AllStyles;
			object[] styleStates = new object[menuStyles.Length];
			for (int i = 0; i < menuStyles.Length; i++)
				styleStates[i] = SaveStyle(menuStyles[i]);
			// Slot order: 0 to 2 the field settings, 3 the control style, 4 the six menu styles, 5
			// to 8 items, styles, levels and expand effects, 9 the client events; LoadViewState
			// reads these same indexes.
			return new object[] {
				SaveFields(this, SavedSettings),
				SaveFields(MenuProps, SavedMenuSettings),
				SaveFields(projectProps, SavedProjectSettings),
				SaveStyle(Style),
				styleStates,
				Items.SaveState(),
				styles.SaveState(),
				Levels.SaveState(),
				ExpandEffects.SaveState(),
				((IStateManager)MenuClientSideEvents).SaveViewState()
			};
		}

		void IStateManager.LoadViewState(object savedState)
		{
			// The casts assume state made by SaveViewState of this class; any other shape throws.
			object[] state = (object[])savedState;
			LoadFields(this, SavedSettings, (object[])state[0]);
			LoadFields(MenuProps, SavedMenuSettings, (object[])state[1]);
			LoadFields(projectProps, SavedProjectSettings, (object[])state[2]);
			LoadStyle(Style, state[3]);
			Infragistics.WebUI.Shared.Style[] menuStyles = MenuProps.AllStyles;
			object[] styleStates = (object[])state[4];
			// Loops over the current six styles and expects the saved array to hold at least as
			// many entries.
			for (int i = 0; i < menuStyles.Length; i++)
				LoadStyle(menuStyles[i], styleStates[i]);
			Items.LoadState(state[5]);
			styles.LoadState(state[6]);
			Levels.LoadState(state[7]);
			ExpandEffects.LoadState(state[8]);
			// The client events' state can be null when nothing was set on them while tracking, so
			// loading is skipped then.
			if (state[9] != null)
				((IStateManager)MenuClientSideEvents).LoadViewState(state[9]);
		}
	}

	/// <summary>
	/// The settings that only a menu has: its six styles, the look of its sub-menus and its script.
	/// </summary>
	internal class MenuProps
	{
		internal Infragistics.WebUI.Shared.Style TopSelectedStyle = new Infragistics.WebUI.Shared.Style();
		internal Infragistics.WebUI.Shared.Style SeparatorStyle = new Infragistics.WebUI.Shared.Style();
		internal Infragistics.WebUI.Shared.Style DisabledStyle = new Infragistics.WebUI.Shared.Style();
		internal Infragistics.WebUI.Shared.Style IslandStyle = new Infragistics.WebUI.Shared.Style();
		internal Infragistics.WebUI.Shared.Style ItemStyle = new Infragistics.WebUI.Shared.Style();
		internal Infragistics.WebUI.Shared.Style HoverItemStyle = new Infragistics.WebUI.Shared.Style();

		internal bool hideDropDowns = true;
		internal bool leftHandDisplay;
		internal bool borderCollapse;
		internal string XpSpacerImage = "ig_menuXPSpacer1.gif";
		internal Unit XpSpacerWidth = Unit.Pixel(25);
		internal WebMenuStyle WebMenuStyle = WebMenuStyle.WebStandard;
		internal string topSelectedClass = "";
		internal string JavaScriptFileName = UltraWebMenu.JavaScriptFileNameDefault;
		internal string javaArraysFileName = "";

		/// <summary>
		/// The six styles, always in the same order.
		/// </summary>
		internal Infragistics.WebUI.Shared.Style[] AllStyles
		{
			// Each call builds a new array, but it holds the same Style objects, so changes made
			// through it reach the fields; the order is what SaveViewState, LoadViewState and
			// InitializeDefaultMenuStyles index by.
			get { return new Infragistics.WebUI.Shared.Style[] { TopSelectedStyle, SeparatorStyle, DisabledStyle, IslandStyle, ItemStyle, HoverItemStyle }; }
		}
	}

	/// <summary>
	/// The project settings: what kind of component, and for which browsers.
	/// </summary>
	internal class ProjectProps
	{
		internal ComponentTarget ComponentTarget = ComponentTarget.HorizontalMenu;
		internal BrowserTarget BrowserTarget = BrowserTarget.Auto;
	}
}
