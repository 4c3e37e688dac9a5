/*
 * Checks that data binding turns table rows, their related child rows and plain array elements
 * into menu items. Bind sets up a binding on fresh render properties with one level whose text
 * column is Name, and each call fills a new Items collection.
 */
namespace Infragistics.WebUI.UltraWebNavigator.Tests
{
	using System.Data;
	using Xunit;

	public class DataBindingTests
	{
		private static Items Bind(DataSet set, int depth)
		{
			DataBinding binding = new DataBinding(null);
			binding.rp = StateTests.NewRenderProps();
			binding.rp.MaxDataBindDepth = depth;
			binding.rp.Levels.Add(new Level { ColumnName = "Name" });
			Items items = new Items();
			binding.DataBind(set.Tables["Menus"].DefaultView, "Menus", items);
			return items;
		}

		[Fact]
		public void RowsBecomeItemsWithChildRowsDownToTheDepthLimit()
		{
			DataSet set = new DataSet();
			DataTable menus = set.Tables.Add("Menus");
			menus.Columns.Add("Id", typeof(int));
			menus.Columns.Add("Name");
			menus.Rows.Add(1, "File");
			menus.Rows.Add(2, "Edit");
			DataTable commands = set.Tables.Add("Commands");
			commands.Columns.Add("Title");
			commands.Columns.Add("MenuId", typeof(int));
			commands.Rows.Add("Open", 1);
			commands.Rows.Add("Copy", 2);
			commands.Rows.Add("Save", 1);
			set.Relations.Add(menus.Columns["Id"], commands.Columns["MenuId"]);

			// A depth of -1 follows the Menus-to-Commands relation. File (Id 1) gets Open and Save
			// in row order, and Edit (Id 2) gets Copy. Each item's Tag is the DataRowView of its
			// source row.
			Items all = Bind(set, -1);
			Assert.Equal(new[] { "File", "Edit" }, new[] { all[0].Text, all[1].Text });
			Assert.Equal(new[] { "Open", "Save" }, new[] { all[0].Items[0].Text, all[0].Items[1].Text });
			Assert.Equal(2, all[0].Items.Count);
			Assert.Equal("Copy", all[1].Items[0].Text);
			Assert.Same(menus.Rows[0], ((DataRowView)all[0].Tag).Row);
			Assert.Same(commands.Rows[1], ((DataRowView)all[1].Items[0].Tag).Row);

			// A depth of 1 is expected to stop at the root rows, so neither root item has
			// children.
			Items roots = Bind(set, 1);
			Assert.Equal(2, roots.Count);
			Assert.Equal(0, roots[0].Items.Count + roots[1].Items.Count);
		}

		[Fact]
		public void ElementsBecomeItemsWithTheDataMemberOrToStringAsText()
		{
			DataBinding binding = new DataBinding(null);
			binding.rp = StateTests.NewRenderProps();
			object first = new { Name = "Home", Url = "home.aspx" };
			Items items = new Items();
			binding.DataBind(new[] { first, new { Name = "Help", Url = "help.aspx" } }, "Name", items);
			// The second call adds to the same collection, so 7 lands at index 2. Its text comes
			// from ToString because the data member is empty.
			binding.DataBind(new[] { 7 }, "", items);
			Assert.Equal(new[] { "Home", "Help", "7" }, new[] { items[0].Text, items[1].Text, items[2].Text });
			Assert.Same(first, items[0].Tag);
		}
	}
}
