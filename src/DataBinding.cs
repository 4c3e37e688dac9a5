namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Web.UI;

	/// <summary>
	/// Makes menu items from a data source: the rows of a table with their child rows, or the
	/// elements of any list.
	/// </summary>
	internal class DataBinding
	{
		internal RenderProps rp;
		private UltraWebMenu menu;

		/// <summary>
		/// Binds for the given menu, which fires MenuItemBound; with no menu no event is fired.
		/// </summary>
		internal DataBinding(UltraWebMenu menu)
		{
			this.menu = menu;
			if (menu != null)
				rp = menu.rp;
		}

		/// <summary>
		/// Appends an item for each row of the view, its child rows (through the table's child
		/// relations) as its sub-items, down to rp.MaxDataBindDepth levels (-1: no limit). The text
		/// at a depth comes from the column that rp.Levels names for that depth, or else from the
		/// table's first column; the row is the item's Tag.
		/// </summary>
		internal void DataBind(DataView view, string dataMember, Items items)
		{
			BindRows(view, 0, items);
		}

		private void BindRows(DataView view, int depth, Items items)
		{
			Level level = rp.Levels[depth];
			string column = level != null && level.ColumnName.Length > 0 ? level.ColumnName : view.Table.Columns[0].ColumnName;
			foreach (DataRowView row in view)
			{
				Item item = Bound(items, row[column].ToString(), row);
				if (rp.MaxDataBindDepth < 0 || depth + 1 < rp.MaxDataBindDepth)
					foreach (DataRelation relation in view.Table.ChildRelations)
						BindRows(row.CreateChildView(relation), depth + 1, item.Items);
			}
		}

		/// <summary>
		/// Appends an item for each element: its text is the property that dataMember names, or
		/// the element's ToString() when dataMember is empty; the element is the item's Tag.
		/// </summary>
		internal void DataBind(IEnumerable source, string dataMember, Items items)
		{
			foreach (object element in source)
				Bound(items, string.IsNullOrEmpty(dataMember) ? Convert.ToString(element) : DataBinder.GetPropertyValue(element, dataMember, null), element);
		}

		private Item Bound(Items items, string text, object tag)
		{
			Item item = items.Add(new Item(text) { Tag = tag });
			if (menu != null)
				menu.OnMenuItemBound(item);
			return item;
		}
	}
}
