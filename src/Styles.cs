namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Web.UI;

	/// <summary>
	/// The named styles of the menu: each is rendered as the CSS class its CssClass names, which
	/// items and levels refer to.
	/// </summary>
	public class Styles : CollectionBase
	{
		/// <summary>The style at a position, or null outside the collection.</summary>
		public Style this[int index]
		{
			get { return index >= 0 && index < Count ? (Style)List[index] : null; }
		}

		/// <summary>The style with the given CSS class name, or null.</summary>
		public Style this[string cssClass]
		{
			get
			{
				foreach (Style style in List)
					if (style.CssClass == cssClass)
						return style;
				return null;
			}
		}

		/// <summary>Adds a style and returns it.</summary>
		public Style Add(Style style)
		{
			List.Add(style);
			return style;
		}

		internal object SaveState()
		{
			object[] state = new object[Count];
			for (int i = 0; i < Count; i++)
				state[i] = RenderProps.SaveStyle(this[i]);
			return state;
		}

		internal void LoadState(object state)
		{
			Clear();
			foreach (object styleState in (object[])state)
			{
				Style style = new Style();
				((IStateManager)style).LoadViewState(styleState);
				Add(style);
			}
		}
	}

	/// <summary>
	/// How the items of one level of the menu are shown and bound.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Level
	{
		private string levelClass = "";
		private string levelImage = "";
		private string columnName = "";

		/// <summary>The CSS class of the level's items.</summary>
		[DefaultValue("")]
		public string LevelClass
		{
			get { return levelClass; }
			set { levelClass = value ?? ""; }
		}

		/// <summary>The image of the level's items that name none of their own.</summary>
		[DefaultValue("")]
		public string LevelImage
		{
			get { return levelImage; }
			set { levelImage = value ?? ""; }
		}

		/// <summary>The data column that gives the text of the level's items when the menu is data bound.</summary>
		[DefaultValue("")]
		public string ColumnName
		{
			get { return columnName; }
			set { columnName = value ?? ""; }
		}
	}

	/// <summary>
	/// The levels of the menu: the first describes the root items, the next their sub-items, and
	/// so on.
	/// </summary>
	public class Levels : CollectionBase
	{
		/// <summary>The level at a depth, or null when none is set for it.</summary>
		public Level this[int index]
		{
			get { return index >= 0 && index < Count ? (Level)List[index] : null; }
		}

		/// <summary>Adds a level and returns it.</summary>
		public Level Add(Level level)
		{
			List.Add(level);
			return level;
		}

		internal object SaveState()
		{
			object[] state = new object[Count];
			for (int i = 0; i < Count; i++)
				state[i] = new string[] { this[i].LevelClass, this[i].LevelImage, this[i].ColumnName };
			return state;
		}

		internal void LoadState(object state)
		{
			Clear();
			foreach (string[] s in (object[])state)
			{
				Level level = new Level();
				level.LevelClass = s[0];
				level.LevelImage = s[1];
				level.ColumnName = s[2];
				Add(level);
			}
		}
	}
}
