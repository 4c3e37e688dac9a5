namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.ComponentModel;
	using System.Web.UI;

	/// <summary>
	/// One item of the menu, with its sub-items.
	/// </summary>
	[ParseChildren(true), TypeConverter(typeof(ExpandableObjectConverter))]
	public class Item
	{
		private string text = "";
		private object tag;
		private bool isChecked;
		private string targetUrl = "";
		private string targetFrame = "";
		private string imageUrl = "";
		private string cssClass = "";
		private bool enabled = true;
		private bool separator;
		private Items items;
		internal Item parent;
		internal UltraWebMenu control;

		/// <summary>
		/// Creates an empty item.
		/// </summary>
		public Item()
		{
			items = new Items(this);
		}

		/// <summary>
		/// Creates an item with its text.
		/// </summary>
		public Item(string text) : this()
		{
			Text = text;
		}

		/// <summary>The text shown for the item.</summary>
		[DefaultValue(""), NotifyParentProperty(true)]
		public string Text
		{
			get { return text; }
			set { text = value ?? ""; }
		}

		/// <summary>Any object the application keeps with the item; a data-bound item holds its row.</summary>
		[DefaultValue(null), Browsable(false)]
		public object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		/// <summary>Whether the item's check box is checked.</summary>
		[DefaultValue(false), NotifyParentProperty(true)]
		public bool Checked
		{
			get { return isChecked; }
			set { isChecked = value; }
		}

		/// <summary>The URL a click navigates to when no post back is made.</summary>
		[DefaultValue(""), NotifyParentProperty(true)]
		public string TargetUrl
		{
			get { return targetUrl; }
			set { targetUrl = value ?? ""; }
		}

		/// <summary>The frame or window the target URL opens in.</summary>
		[DefaultValue(""), NotifyParentProperty(true)]
		public string TargetFrame
		{
			get { return targetFrame; }
			set { targetFrame = value ?? ""; }
		}

		/// <summary>The image shown beside the text.</summary>
		[DefaultValue(""), NotifyParentProperty(true)]
		public string ImageUrl
		{
			get { return imageUrl; }
			set { imageUrl = value ?? ""; }
		}

		/// <summary>The CSS class of the item: a style of the Styles collection, or any class of the page.</summary>
		[DefaultValue(""), NotifyParentProperty(true)]
		public string CssClass
		{
			get { return cssClass; }
			set { cssClass = value ?? ""; }
		}

		/// <summary>Whether the item can be clicked.</summary>
		[DefaultValue(true), NotifyParentProperty(true)]
		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		/// <summary>Whether the item is a separator line rather than a command.</summary>
		[DefaultValue(false), NotifyParentProperty(true)]
		public bool Separator
		{
			get { return separator; }
			set { separator = value; }
		}

		/// <summary>The sub-items.</summary>
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Items Items
		{
			get { return items; }
		}

		/// <summary>The item this one is a sub-item of, or null for a root item.</summary>
		[Browsable(false)]
		public Item Parent
		{
			get { return parent; }
		}

		/// <summary>Returns the text of the item.</summary>
		public override string ToString()
		{
			return text;
		}

		internal object SaveState()
		{
			return new object[] { text, tag is string ? tag : null, isChecked, targetUrl, targetFrame, imageUrl, cssClass, enabled, separator, items.SaveState() };
		}

		internal void LoadState(object state)
		{
			object[] s = (object[])state;
			text = (string)s[0];
			tag = s[1];
			isChecked = (bool)s[2];
			targetUrl = (string)s[3];
			targetFrame = (string)s[4];
			imageUrl = (string)s[5];
			cssClass = (string)s[6];
			enabled = (bool)s[7];
			separator = (bool)s[8];
			items.LoadState(s[9]);
		}
	}
}
