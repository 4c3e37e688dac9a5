/*
 * Tests XmlRead, which fills a RenderProps from XML menu definitions. ReadXmlDoc takes two flags
 * that decide whether items are read and whether styles and levels are read. TransformXmlDocIn
 * first applies an XSLT file to another XML file and then reads the result. Other tests cover
 * errors on unknown attributes and a sample file. Each target comes from
 * StateTests.NewRenderProps, and Read passes the target's own projectProps alongside it.
 */
namespace Infragistics.WebUI.UltraWebNavigator.Tests
{
	using System;
	using System.Drawing;
	using System.IO;
	using Unit = System.Web.UI.WebControls.Unit;
	using System.Xml;
	using Xunit;

	public class XmlReadTests
	{
		/// <summary>
		/// Holds four Item elements at all depths (File, Open, a separator, Help). Hyphenated names
		/// such as Padding-Left reach sub-properties of the item style.
		/// </summary>
		private const string Menu = "<Menu><ProjectProps ComponentTarget='VerticalMenu'/>"
			+ "<Styles><ItemStyle Font-Bold='true' Padding-Left='4px'/><Style CssClass='red' ForeColor='Red'/></Styles>"
			+ "<Levels><Level LevelClass='red'/></Levels>"
			+ "<Items><Item Text='File'><Item Text='Open' TargetUrl='open.aspx'/><Item Separator='true'/></Item><Item Text='Help'/></Items></Menu>";

		private static XmlDocument Doc(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			return doc;
		}

		/// <summary>
		/// Returns the count that ReadXmlDoc reports.
		/// </summary>
		private static int Read(RenderProps rp, bool readData, bool readStyles, XmlDocument doc)
		{
			return new XmlRead().ReadXmlDoc(readData, readStyles, doc, rp.projectProps, rp);
		}

		[Theory]
		[InlineData(true, false)]
		[InlineData(false, true)]
		[InlineData(true, true)]
		public void FlagsDecideWhatIsReadAndItemsAreAppended(bool readData, bool readStyles)
		{
			// The Home item and the red style already present show that reading adds to the
			// existing content instead of replacing it.
			RenderProps rp = StateTests.NewRenderProps();
			rp.Items.Add(new Item("Home"));
			rp.styles.Add(new Style { CssClass = "red", BackColor = Color.Blue });

			// With data read, the count is 4: File, Open, the separator and Help. Nested items and
			// separators are counted, so the result covers every Item element, not just the
			// top-level ones.
			Assert.Equal(readData ? 4 : 0, Read(rp, readData, readStyles, Doc(Menu)));

			// ProjectProps is applied in all three flag combinations, whichever parts are read.
			Assert.Equal(ComponentTarget.VerticalMenu, rp.projectProps.ComponentTarget);
			// Three top-level items, Home plus File and Help; Open and the separator sit under
			// File.
			Assert.Equal(readData ? 3 : 1, rp.Items.Count);
			Assert.Equal("Home", rp.Items[0].Text);
			if (readData)
			{
				Item file = rp.Items[1];
				Assert.Equal("File", file.Text);
				Assert.Equal(2, file.Items.Count);
				Assert.Equal("open.aspx", file.Items[0].TargetUrl);
				// Each read child has its Parent set to the item that contains it.
				Assert.Same(file, file.Items[0].Parent);
				Assert.True(file.Items[1].Separator);
				Assert.Equal("Help", rp.Items[2].Text);
			}
			Assert.Equal(readStyles, rp.MenuProps.ItemStyle.Font.Bold);
			Assert.Equal(readStyles ? Unit.Pixel(4) : Unit.Empty, rp.MenuProps.ItemStyle.Padding.Left);
			// Levels follow the styles flag, not the data flag.
			Assert.Equal(readStyles ? 1 : 0, rp.Levels.Count);
			// A style of an existing CssClass gets the new values on top of the old ones.
			Assert.Single(rp.styles);
			// Blue was set before reading and the XML style gives no BackColor, so it is kept.
			Assert.Equal(Color.Blue, rp.styles["red"].BackColor);
			Assert.Equal(readStyles ? Color.Red : Color.Empty, rp.styles["red"].ForeColor);
		}

		[Fact]
		public void TransformTurnsOtherXmlIntoItems()
		{
			// A unique temporary directory keeps runs apart. It is removed in the finally block
			// even if the transform throws.
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(dir);
			string xsl = Path.Combine(dir, "menu.xsl"), data = Path.Combine(dir, "data.xml");
			// Each book becomes a top-level item named by its title, and each chapter becomes a
			// child item. Book A gives children A1 and A2, while book B gives an item with no
			// children.
			File.WriteAllText(xsl, "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>"
				+ "<xsl:template match='/'><Menu><Items><xsl:for-each select='shelf/book'>"
				+ "<Item Text='{@title}'><xsl:for-each select='chapter'><Item Text='{.}'/></xsl:for-each></Item>"
				+ "</xsl:for-each></Items></Menu></xsl:template></xsl:stylesheet>");
			File.WriteAllText(data, "<shelf><book title='A'><chapter>A1</chapter><chapter>A2</chapter></book><book title='B'/></shelf>");
			RenderProps rp = StateTests.NewRenderProps();
			try
			{
				new XmlRead().TransformXmlDocIn(xsl, data, rp.projectProps, rp);
			}
			finally
			{
				// Deleting before the asserts is fine, because the result already lives in rp.
				Directory.Delete(dir, true);
			}
			Assert.Equal(2, rp.Items.Count);
			Assert.Equal("A", rp.Items[0].Text);
			Assert.Equal("A2", rp.Items[0].Items[1].Text);
			Assert.Equal("B", rp.Items[1].Text);
		}

		[Fact]
		public void UnknownAttributeFailsNamingIt()
		{
			RenderProps rp = StateTests.NewRenderProps();
			// The message must quote the unrecognised attribute name in single quotes, for items
			// and for hyphenated style sub-properties alike.
			XmlException e = Assert.Throws<XmlException>(() => Read(rp, true, true, Doc("<Menu><Items><Item Txt='x'/></Items></Menu>")));
			Assert.Contains("'Txt'", e.Message);
			e = Assert.Throws<XmlException>(() => Read(rp, true, true, Doc("<Menu><Styles><ItemStyle Padding-Middle='1px'/></Styles></Menu>")));
			Assert.Contains("'Padding-Middle'", e.Message);
		}

		[Fact]
		public void SampleFileGivesItsItemsAndStyles()
		{
			RenderProps rp = StateTests.NewRenderProps();
			XmlDocument doc = new XmlDocument();
			// The path climbs four directory levels from the test output directory to the sample
			// file.
			doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../example/menu.xml"));
			Assert.Equal(6, Read(rp, true, true, doc));
			Assert.Equal("About", rp.Items[1].Items[0].Text);
			Assert.False(rp.Items[0].Items[2].Enabled);
			Assert.Equal(new[] { "Verdana" }, rp.MenuProps.ItemStyle.Font.Names);
			Assert.Equal(Color.Red, rp.styles["warning"].ForeColor);
			Assert.Equal("topItem", rp.Levels[0].LevelClass);
		}
	}
}
