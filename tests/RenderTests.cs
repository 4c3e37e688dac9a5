/*
 * Renders a small menu through two renderers and checks the markup, the style sheet and the image
 * paths. The up-level renderer emits items with ids, data attributes and an init script; the
 * down-level renderer emits nested lists with links. Each test starts from TwoLevelMenu and
 * changes a few properties, and Markup captures what a renderer writes.
 */
namespace Infragistics.WebUI.UltraWebNavigator.Tests
{
	using System.Drawing;
	using System.IO;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Xunit;

	public class RenderTests
	{
		// A two-level menu: File (_1) holding Open (_1_1, with a target), a separator and a
		// disabled item; Help (_2) without a target.
		private static RenderProps TwoLevelMenu()
		{
			RenderProps rp = StateTests.NewRenderProps();
			rp.ImageDirectory = "/ig_common/images";
			rp.SubMenuImage = "ig_menuTri.gif";
			rp.UniqueID = "ctl00$Menu1";
			// Ids and class names in the expected markup use ctl00_Menu1, while postback targets
			// keep the unique id ctl00$Menu1.
			rp.CleanName();
			// The ampersand in the text checks that item text is HTML-encoded as &amp;.
			Item file = rp.Items.Add(new Item("File & more"));
			file.Items.Add(new Item("Open") { TargetUrl = "open.aspx", TargetFrame = "main" });
			file.Items.Add(new Item { Separator = true });
			file.Items.Add(new Item("Locked") { Enabled = false });
			rp.Items.Add(new Item("Help"));
			return rp;
		}

		private static string Markup(NavRendererBase renderer)
		{
			StringWriter text = new StringWriter();
			// Writes into a StringWriter so the whole markup can be searched as one string.
			renderer.Render(new HtmlTextWriter(text));
			return text.ToString();
		}

		[Fact]
		public void UpLevelCarriesItemsAddressesAndPostBackOrNavigation()
		{
			RenderProps rp = TwoLevelMenu();
			rp.FireMenuItemClickedEvent = true;
			RenderDhtmlMenu renderer = new RenderDhtmlMenu(rp);
			string html = Markup(renderer);
			Assert.Contains("id=\"ctl00_Menu1_1\"", html);
			Assert.Contains(">File &amp; more<", html);
			Assert.Contains("id=\"ctl00_Menu1_1_M\"", html);
			Assert.Contains("id=\"ctl00_Menu1_1_1\"", html);
			Assert.Contains(">Open<", html);
			Assert.Contains("id=\"ctl00_Menu1_2\"", html);
			// With the click event on, the init script passes a pb function that posts back with
			// the unique id and the item argument.
			Assert.Contains("igmenu_initMenu('ctl00_Menu1', {click:true, check:false, pb:function(a){__doPostBack('ctl00$Menu1',a);}", renderer.RenderSpecificJavaScript());

			// The same renderer picks up changes made after it was built. Without the click event
			// there is no postback, Open carries its URL and frame as data attributes, and
			// RenderAnchors turns them into a real link.
			rp.FireMenuItemClickedEvent = false;
			Assert.DoesNotContain("__doPostBack", renderer.RenderSpecificJavaScript());
			Assert.Contains("data-url=\"open.aspx\" data-frame=\"main\">Open<", Markup(renderer));
			rp.RenderAnchors = true;
			Assert.Contains("<a href=\"open.aspx\" target=\"main\">Open</a>", Markup(renderer));
		}

		[Fact]
		public void DownLevelNestsLinksThatPostBackOrNavigate()
		{
			RenderProps rp = TwoLevelMenu();
			rp.Items[1].Items.Add(new Item("About") { Checked = true });
			rp.CheckBoxes = true;
			RenderDownLevelMenu renderer = new RenderDownLevelMenu(rp);
			string html = Markup(renderer);
			// Children sit in a nested ul under their parent's text. Open keeps a plain link
			// because it has a target and the click event is off.
			Assert.Contains("File &amp; more<ul><li class=\"ctl00_Menu1Item ctl00_Menu1Sub\">", html);
			Assert.Contains("<a href=\"open.aspx\" target=\"main\">Open</a></li>", html);
			Assert.Contains("Help<ul>", html);
			// With CheckBoxes on, an unchecked item links to a Check postback, and the checked
			// About, first child of Help (_2_1), links to Uncheck. The $ in the target is
			// URL-encoded as %24, and the & between fields as &amp;.
			Assert.Contains("<a href=\"?__EVENTTARGET=ctl00%24Menu1&amp;__EVENTARGUMENT=_1_1:Check\">&#9744;</a>", html);
			Assert.Contains("<a href=\"?__EVENTTARGET=ctl00%24Menu1&amp;__EVENTARGUMENT=_2_1:Uncheck\">&#9745;</a>", html);

			// Turning the click event on makes Open's link a MenuClick postback instead of its
			// target URL.
			rp.FireMenuItemClickedEvent = true;
			Assert.Contains("<a href=\"?__EVENTTARGET=ctl00%24Menu1&amp;__EVENTARGUMENT=_1_1:MenuClick\">Open</a>", Markup(renderer));
		}

		[Fact]
		public void DisabledItemAndSeparatorRenderAsSuch()
		{
			RenderProps rp = TwoLevelMenu();
			rp.FireMenuItemClickedEvent = true;
			string up = Markup(new RenderDhtmlMenu(rp));
			// The separator (_1_2) renders as an hr. The disabled Locked (_1_3) gets the Disabled
			// class and data-k "d" instead of "e".
			Assert.Contains("<div class=\"ctl00_Menu1Sep ctl00_Menu1Sub\"><hr></div>", up);
			Assert.Contains("id=\"ctl00_Menu1_1_3\" class=\"ctl00_Menu1Item ctl00_Menu1Sub ctl00_Menu1Disabled\" data-k=\"d\">Locked<", up);
			string down = Markup(new RenderDownLevelMenu(rp));
			Assert.Contains("<li class=\"ctl00_Menu1Sep ctl00_Menu1Sub\"><hr></li>", down);
			Assert.Contains("<li class=\"ctl00_Menu1Item ctl00_Menu1Sub ctl00_Menu1Disabled\">Locked</li>", down);

			// A disabled menu disables every item.
			rp.Enabled = false;
			// Up-level, this shows as no enabled marker anywhere; down-level, as no links at all.
			Assert.DoesNotContain("data-k=\"e\"", Markup(new RenderDhtmlMenu(rp)));
			Assert.DoesNotContain("<a ", Markup(new RenderDownLevelMenu(rp)));
		}

		[Fact]
		public void StyleClassesCarryTheStyles()
		{
			RenderProps rp = TwoLevelMenu();
			// The hover back colour, the control style's padding and background image, and a
			// custom class each become a rule. Padding comes before the background image because
			// the shared Style writes padding, then margin, then the image, after the base
			// attributes.
			rp.MenuProps.HoverItemStyle.BackColor = Color.Red;
			rp.Style.Padding.Left = Unit.Pixel(3);
			rp.Style.BackgroundImage = "bar.gif";
			rp.styles.Add(new Infragistics.WebUI.UltraWebNavigator.Style { CssClass = "Bold" }).Font.Bold = true;
			rp.DefaultItemClass = "pageItem";
			rp.Levels.Add(new Level { LevelClass = "top" });
			// An ItemPaddingSubMenus value of 5 appears as padding:5px in the Sub rule.
			rp.ItemPaddingSubMenus = 5;
			string css = new RenderDhtmlMenu(rp).RenderStyleClasses();
			Assert.StartsWith("<style type=\"text/css\">", css);
			Assert.Contains(".ctl00_Menu1Hover { background-color:Red; }", css);
			Assert.Contains(".ctl00_Menu1Main { padding-left:3px;background-image:url(bar.gif); }", css);
			Assert.Contains(".Bold { font-weight:bold; }", css);
			Assert.Contains(".ctl00_Menu1Sub{padding:5px;", css);
			// A root item's class list runs Item, then DefaultItemClass, then Top, then the first
			// level's LevelClass.
			Assert.Contains("class=\"ctl00_Menu1Item pageItem ctl00_Menu1Top top\"", Markup(new RenderDhtmlMenu(rp)));
		}

		[Fact]
		public void ClickTargetFallsBackToTheMenusTarget()
		{
			RenderProps rp = TwoLevelMenu();
			rp.TargetUrl = "home.aspx";
			rp.TargetFrame = "side";
			string html = Markup(new RenderDhtmlMenu(rp));
			// Open keeps its own URL and frame, while Help, which has neither, takes the menu's
			// TargetUrl and TargetFrame.
			Assert.Contains("data-url=\"open.aspx\" data-frame=\"main\">Open<", html);
			Assert.Contains("id=\"ctl00_Menu1_2\" class=\"ctl00_Menu1Item ctl00_Menu1Top\" data-k=\"e\" data-url=\"home.aspx\" data-frame=\"side\">", html);
		}

		[Fact]
		public void ImagePathsJoinTheImageDirectoryOnce()
		{
			RenderProps rp = TwoLevelMenu();
			rp.ProjectProps.ComponentTarget = ComponentTarget.VerticalMenu;
			// The trailing slash in /images/ must not double when joined: the second level's image
			// comes out as /images/sub.gif.
			rp.ImageDirectory = "/images/";
			rp.DefaultImage = "dot.gif";
			rp.Levels.Add(new Level());
			rp.Levels.Add(new Level { LevelImage = "sub.gif" });
			// An absolute URL and a rooted path are used as given. Locked, on the second level,
			// takes that level's image. Help, on the first level, whose Level sets no image, falls
			// back to DefaultImage. The arrow uses SubMenuImage.
			rp.Items[0].ImageUrl = "http://cdn/file.gif";
			rp.Items[0].Items[0].ImageUrl = "/abs/open.gif";
			string html = Markup(new RenderDhtmlMenu(rp));
			Assert.Contains("<img src=\"http://cdn/file.gif\" alt=\"File &amp; more\">", html);
			Assert.Contains("<img src=\"/abs/open.gif\" alt=\"Open\">", html);
			Assert.Contains("<img src=\"/images/sub.gif\" alt=\"Locked\">", html);
			Assert.Contains("<img src=\"/images/dot.gif\" alt=\"Help\">", html);
			Assert.Contains("<img class=\"ctl00_Menu1Arrow\" src=\"/images/ig_menuTri.gif\" alt=\"Submenu\">", html);
		}
	}
}
