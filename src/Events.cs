namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;

	/// <summary>
	/// Handles the MenuItemClicked event.
	/// </summary>
	public delegate void MenuItemClickedEventHandler(object sender, WebMenuItemEventArgs e);

	/// <summary>
	/// Handles the MenuItemChecked event.
	/// </summary>
	public delegate void MenuItemCheckedEventHandler(object sender, WebMenuItemCheckedEventArgs e);

	/// <summary>
	/// Handles the MenuItemBound event.
	/// </summary>
	public delegate void MenuItemBoundEventHandler(object sender, WebMenuItemEventArgs e);

	/// <summary>
	/// Event arguments naming the menu item the event is about.
	/// </summary>
	public class WebMenuItemEventArgs : EventArgs
	{
		private Item item;

		/// <summary>
		/// Creates the arguments for an item.
		/// </summary>
		public WebMenuItemEventArgs(Item item)
		{
			this.item = item;
		}

		/// <summary>
		/// The item the event is about.
		/// </summary>
		public Item Item
		{
			get { return item; }
		}
	}

	/// <summary>
	/// Event arguments for a change of an item's checked state.
	/// </summary>
	public class WebMenuItemCheckedEventArgs : WebMenuItemEventArgs
	{
		private bool oldChecked;

		/// <summary>
		/// Creates the arguments for an item and its checked state before the change.
		/// </summary>
		public WebMenuItemCheckedEventArgs(Item item, bool oldChecked) : base(item)
		{
			this.oldChecked = oldChecked;
		}

		/// <summary>
		/// "True" if the item was checked before the change.
		/// </summary>
		public bool OldChecked
		{
			get { return oldChecked; }
		}
	}
}
