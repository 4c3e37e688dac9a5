/*
 * Drives the menu control through postback events, posted data and XML file loading. Menu builds
 * an instance with render properties, a data binding and a page whose request maps the virtual
 * root to a given folder. The tests then raise events, post data and read files through that
 * instance.
 */
namespace Infragistics.WebUI.UltraWebNavigator.Tests
{
	using System;
	using System.Collections.Specialized;
	using System.IO;
	using System.Reflection;
	using System.Runtime.Serialization;
	using System.Threading;
	using System.Web;
	using System.Web.Hosting;
	using System.Web.UI;
	using System.Xml;
	using Xunit;

	// The menu itself, behind its licence check: the object is made without running its
	// constructor (which ends in LicenseException) and given what the constructor sets, on a page
	// of a request to an application in appDir.
	public class MenuTests
	{
		private static UltraWebMenu Menu(string appDir)
		{
			UltraWebMenu menu = (UltraWebMenu)FormatterServices.GetUninitializedObject(typeof(UltraWebMenu));
			menu.rp = StateTests.NewRenderProps();
			menu.rp.ImageDirectory = "/ig_common/images";
			menu.rp.SubMenuImage = UltraWebMenu.SubMenuImageDefault;
			menu.rp.ProjectProps.ComponentTarget = ComponentTarget.HorizontalMenu;
			// The field is private, so reflection sets it. If the field is renamed, GetField
			// returns null and SetValue throws a NullReferenceException.
			typeof(UltraWebMenu).GetField("dataBinding", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(menu, new UltraWebNavigator.DataBinding(menu));
			Page page = new Page();
			// SimpleWorkerRequest maps the virtual root to appDir, and the tests expect relative
			// names such as menu.xml to resolve inside that folder.
			HttpContext context = new HttpContext(new SimpleWorkerRequest("/", appDir, "Default.aspx", "", TextWriter.Null));
			// Page keeps its request in a private field. Setting it gives the page a Request
			// without running a real page request.
			typeof(Page).GetField("_request", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, context.Request);
			menu.Page = page;
			menu.ID = "Menu1";
			return menu;
		}

		[Fact]
		public void ClicksAndPostedCheckedStatesReachTheirOwnItemsOnly()
		{
			UltraWebMenu menu = Menu(Path.GetTempPath());
			Item file = menu.Items.Add(new Item("File"));
			Item open = file.Items.Add(new Item("Open"));
			menu.Items.Add(new Item("Help"));
			string clicked = "";
			menu.MenuItemClicked += (sender, e) => clicked += e.Item.Text;
			// The argument _1_1 names the first child of the first root item, so only Open is
			// reported, and only once.
			menu.RaisePostBackEvent("_1_1:MenuClick");
			Assert.Equal("Open", clicked);

			// The second entry names no item: its first part is past the root items.
			Assert.True(menu.LoadPostData("Menu1", new NameValueCollection { { "Menu1", "_1_1:Chck=1<%;_3_1:Chck=1<%;" } }));
			// After the changed event is raised, only Open is checked. File, whose address is a
			// prefix of Open's, stays unchecked, and so does Help.
			menu.RaisePostDataChangedEvent();
			Assert.True(open.Checked);
			Assert.False(file.Checked);
			Assert.False(menu.Items[1].Checked);
		}

		[Fact]
		public void XmlFilesAreReadRelativeToTheApplicationWithoutSwitchingTheProcessDirectory()
		{
			// A fresh folder under the temp path keeps runs apart. The trailing slash lets file
			// names be appended directly.
			string app = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) + "/";
			Directory.CreateDirectory(app);
			File.WriteAllText(app + "menu.xml", "<Menu><Items><Item Text='File'/></Items></Menu>");
			File.WriteAllText(app + "copy.xsl", "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>"
				+ "<xsl:template match='/'><xsl:copy-of select='.'/></xsl:template></xsl:stylesheet>");
			File.WriteAllText(app + "bad.xml", "<Menu><Items>");
			UltraWebMenu menu = Menu(app);
			string cwd = Directory.GetCurrentDirectory();
			bool done = false, switched = false;
			// The watcher polls the process's current directory until done is set and records any
			// moment it differs from cwd. Volatile makes the flag written in finally visible to
			// the loop.
			Thread watcher = new Thread(() => { while (!Volatile.Read(ref done)) switched |= Directory.GetCurrentDirectory() != cwd; });
			watcher.Start();
			try
			{
				// Twenty rounds of reading and transforming give the watcher many chances to catch
				// a switch. Each read reports the single root item in menu.xml.
				for (int i = 0; i < 20; i++)
				{
					Assert.Equal(1, menu.ReadXmlFile("menu.xml", true, true));
					menu.TransformXmlFileIn("menu.xml", "copy.xsl");
				}
				Assert.Equal("File", menu.Items[0].Text);
				Assert.Throws<FileNotFoundException>(() => menu.ReadXmlFile("missing.xml", true, true));
				Assert.Throws<XmlException>(() => menu.ReadXmlFile("bad.xml", true, true));
				Assert.Throws<FileNotFoundException>(() => menu.TransformXmlFileIn("missing.xml", "copy.xsl"));
				Assert.Equal(cwd, Directory.GetCurrentDirectory());
				// The failed read has let go of the file.
				File.Open(app + "bad.xml", FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
			}
			finally
			{
				Volatile.Write(ref done, true);
				watcher.Join();
				// Restores the directory and removes the folder even when an assertion fails, so
				// later tests start from the same state.
				Directory.SetCurrentDirectory(cwd);
				Directory.Delete(app, true);
			}
			Assert.False(switched);
		}
	}
}
