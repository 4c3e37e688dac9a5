/*
 * Checks that a RenderProps survives a view-state round trip with nested items, styles, levels,
 * menu style settings, project settings and a client event handler all intact. State is saved
 * after tracking starts, written to a string with LosFormatter, read back and loaded into a second
 * instance built the same way. NewRenderProps is also used by XmlReadTests to build its targets.
 */
namespace Infragistics.WebUI.UltraWebNavigator.Tests
{
	using System.Drawing;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Xunit;

	public class StateTests
	{
		/// <summary>
		/// Assigns empty collections for items, styles, levels and project settings, because the
		/// tests here and in XmlReadTests read and write these four directly.
		/// </summary>
		internal static RenderProps NewRenderProps()
		{
			RenderProps rp = new RenderProps();
			rp.Items = new Items();
			rp.styles = new Styles();
			rp.Levels = new Levels();
			rp.projectProps = new ProjectProps();
			return rp;
		}

		[Fact]
		public void ViewStateRoundTripKeepsItemsStylesAndSettings()
		{
			RenderProps rp = NewRenderProps();
			((IStateManager)rp).TrackViewState();
			// Tracking was started first, so the changes made from here on are recorded and end up
			// in SaveViewState.
			Item file = rp.Items.Add(new Item("File"));
			file.Items.Add(new Item("Open") { TargetUrl = "open.aspx", Checked = true });
			rp.styles.Add(new Infragistics.WebUI.UltraWebNavigator.Style { CssClass = "Red", ForeColor = Color.Red });
			rp.Levels.Add(new Level { ColumnName = "Name" });
			rp.MenuProps.ItemStyle.BackColor = Color.Blue;
			rp.MenuProps.ItemStyle.Padding.Left = Unit.Pixel(4);
			rp.MenuProps.XpSpacerWidth = Unit.Pixel(30);
			rp.projectProps.ComponentTarget = ComponentTarget.VerticalMenu;
			rp.TargetFrame = "main";
			rp.MenuClientSideEvents.ItemClick = "clicked";

			// Passing the state through LosFormatter to a string makes the test fail if the saved
			// state holds anything that formatter cannot write.
			System.IO.StringWriter state = new System.IO.StringWriter();
			new LosFormatter().Serialize(state, ((IStateManager)rp).SaveViewState());

			// A separate instance shows that the values come from the serialized string and not
			// from objects shared with rp.
			RenderProps restored = NewRenderProps();
			((IStateManager)restored).LoadViewState(new LosFormatter().Deserialize(state.ToString()));
			// Reading a child of a child checks that nesting survives the round trip, not just the
			// top-level items.
			Assert.Equal("Open", restored.Items[0].Items[0].Text);
			Assert.True(restored.Items[0].Items[0].Checked);
			Assert.Equal("open.aspx", restored.Items[0].Items[0].TargetUrl);
			Assert.Equal(Color.Red, restored.styles[0].ForeColor);
			Assert.Equal("Red", restored.styles[0].CssClass);
			Assert.Equal("Name", restored.Levels[0].ColumnName);
			Assert.Equal(Color.Blue, restored.MenuProps.ItemStyle.BackColor);
			Assert.Equal(Unit.Pixel(4), restored.MenuProps.ItemStyle.Padding.Left);
			Assert.Equal(Unit.Pixel(30), restored.MenuProps.XpSpacerWidth);
			Assert.Equal(ComponentTarget.VerticalMenu, restored.projectProps.ComponentTarget);
			Assert.Equal("main", restored.TargetFrame);
			Assert.Equal("clicked", restored.MenuClientSideEvents.ItemClick);
		}
	}
}
