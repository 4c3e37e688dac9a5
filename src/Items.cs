namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Collections;

	/// <summary>
	/// A collection of menu items: the root items of a menu, or the sub-items of an item.
	/// </summary>
	public class Items : CollectionBase
	{
		private Item owner;

		/// <summary>
		/// Creates an empty collection of root items.
		/// </summary>
		public Items()
		{
		}

		internal Items(Item owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// The item at a position, or null when the position is outside the collection.
		/// </summary>
		public Item this[int index]
		{
			get { return index >= 0 && index < Count ? (Item)List[index] : null; }
		}

		/// <summary>
		/// Adds an item at the end and returns it.
		/// </summary>
		public Item Add(Item item)
		{
			List.Add(item);
			return item;
		}

		/// <summary>
		/// Links an added item to the item that owns this collection and to its menu.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
			Item item = (Item)value;
			item.parent = owner;
			if (owner != null)
			{
				item.control = owner.control;
				item.Items.setControl(owner.control);
			}
		}

		/// <summary>
		/// Sets the menu that owns every item of the collection and of its sub-items.
		/// </summary>
		public void setControl(UltraWebMenu menu)
		{
			foreach (Item item in List)
			{
				item.control = menu;
				item.Items.setControl(menu);
			}
		}

		/// <summary>
		/// Sets the parent of every item of the collection, and of their sub-items in turn.
		/// </summary>
		public void setReferences(Item parent)
		{
			foreach (Item item in List)
			{
				item.parent = parent;
				item.Items.owner = item;
				item.Items.setReferences(item);
			}
		}

		internal object SaveState()
		{
			object[] state = new object[Count];
			for (int i = 0; i < Count; i++)
				state[i] = this[i].SaveState();
			return state;
		}

		internal void LoadState(object state)
		{
			Clear();
			foreach (object itemState in (object[])state)
			{
				Item item = new Item();
				item.LoadState(itemState);
				Add(item);
			}
		}
	}

	/// <summary>
	/// Enumerates every item of a menu, depth first in document order.
	/// </summary>
	public class ItemEnumerator : IEnumerator
	{
		private ArrayList list = new ArrayList();
		private int position = -1;

		/// <summary>
		/// Enumerates every item of the menu.
		/// </summary>
		public ItemEnumerator(UltraWebMenu menu) : this(menu.Items, null)
		{
		}

		/// <summary>
		/// Enumerates the items that follow the given item.
		/// </summary>
		public ItemEnumerator(UltraWebMenu menu, Item startAfter) : this(menu.Items, startAfter)
		{
		}

		internal ItemEnumerator(Items items, Item startAfter)
		{
			Collect(items);
			if (startAfter != null)
			{
				// An item that is not in the menu leaves nothing to enumerate.
				int start = list.IndexOf(startAfter) + 1;
				list.RemoveRange(0, start == 0 ? list.Count : start);
			}
		}

		private void Collect(Items items)
		{
			foreach (Item item in items)
			{
				list.Add(item);
				Collect(item.Items);
			}
		}

		/// <summary>The current item.</summary>
		public object Current
		{
			get { return list[position]; }
		}

		/// <summary>Moves to the next item.</summary>
		public bool MoveNext()
		{
			return ++position < list.Count;
		}

		/// <summary>Moves back before the first item.</summary>
		public void Reset()
		{
			position = -1;
		}
	}
}
