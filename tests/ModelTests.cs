/*
 * Tests the menu's item tree, its client event settings and its string resources on their own,
 * outside any page. Each test builds its objects from scratch and checks only what the model
 * itself returns.
 */
namespace Infragistics.WebUI.UltraWebNavigator.Tests
{
	using System.Collections;
	using System.ComponentModel;
	using System.Web.UI;
	using Xunit;

	public class ModelTests
	{
		[Fact]
		public void CreatingTheMenuIsRefusedByTheLicenceCheck()
		{
			// The licence provider throws whenever exceptions are allowed, so creating the menu is
			// expected to fail with LicenseException.
			Assert.Throws<LicenseException>(() => new UltraWebMenu());
		}

		/// <summary>
		/// Joins the Text of each yielded item in order. An empty result means the enumerator
		/// yielded nothing.
		/// </summary>
		private static string Texts(IEnumerator e)
		{
			string texts = "";
			while (e.MoveNext())
				texts += ((Item)e.Current).Text;
			return texts;
		}

		[Fact]
		public void EnumerationIsDepthFirstInDocumentOrderAndStartsAfterTheGivenItem()
		{
			Items items = new Items();
			Item a = items.Add(new Item("A"));
			Item b = a.Items.Add(new Item("B"));
			b.Items.Add(new Item("C"));
			items.Add(new Item("D")).Items.Add(new Item("E"));

			// With no start item, the tree A(B(C)), D(E) comes out parents before children: ABCDE.
			// Starting at B skips A and B and yields C, D, E. An item outside the tree yields
			// nothing.
			Assert.Equal("ABCDE", Texts(new ItemEnumerator(items, null)));
			Assert.Equal("CDE", Texts(new ItemEnumerator(items, b)));
			Assert.Equal("", Texts(new ItemEnumerator(items, new Item("elsewhere"))));
			Assert.Same(a, b.Parent);
		}

		[Fact]
		public void IndexerGivesNullOutsideTheCollection()
		{
			Items items = new Items();
			items.Add(new Item("A"));
			// Index -1 and index 1 on a one-item collection both give null rather than throwing.
			Assert.Null(items[-1]);
			Assert.Null(items[1]);
			Assert.Equal("A", items[0].Text);
		}

		[Fact]
		public void SetReferencesRelinksParentsAfterViewStateLoad()
		{
			Items items = new Items();
			items.Add(new Item("A")).Items.Add(new Item("B"));
			Items restored = new Items();
			// SaveState and LoadState copy the tree into a new collection. After
			// setReferences(null), the roots have no parent, B points back to the restored A, and
			// items added later also get A as their parent.
			restored.LoadState(items.SaveState());
			restored.setReferences(null);
			Assert.Null(restored[0].Parent);
			Assert.Same(restored[0], restored[0].Items[0].Parent);
			Assert.Same(restored[0], restored[0].Items.Add(new Item("C")).Parent);
		}

		[Fact]
		public void TreeClientSideEventsCopiesAndKeepsViewState()
		{
			TreeClientSideEvents source = new TreeClientSideEvents();
			source.NodeClick = "click";
			source.DragStart = "drag";
			TreeClientSideEvents target = new TreeClientSideEvents();
			target.KeyUp = "keep";
			// CopyFromSerializable carries NodeClick over, keeps the target's own KeyUp and leaves
			// DragStart unset. CopyFrom then replaces every value, so the target's KeyUp becomes
			// null because the source never set it.
			target.CopyFromSerializable(source);
			Assert.Equal("click", target.NodeClick);
			Assert.Equal("keep", target.KeyUp);
			Assert.Null(target.DragStart);

			target.CopyFrom(source);
			Assert.Null(target.KeyUp);

			// After Reset, an event reads as an empty string, not null.
			target.Reset();
			Assert.Equal("", target.NodeClick);

			// An untracked instance saves no state. Changes made after TrackViewState survive a
			// save and a load into a fresh instance.
			Assert.Null(((IStateManager)new TreeClientSideEvents()).SaveViewState());
			TreeClientSideEvents tracked = new TreeClientSideEvents();
			((IStateManager)tracked).TrackViewState();
			tracked.NodeExpand = "expand";
			TreeClientSideEvents loaded = new TreeClientSideEvents();
			((IStateManager)loaded).LoadViewState(((IStateManager)tracked).SaveViewState());
			Assert.Equal("expand", loaded.NodeExpand);
		}

		[Fact]
		public void DesignerTextIsLocalizedThroughTheStrings()
		{
			// Description and category, as the property grid reads them, are expected to be
			// display text rather than resource keys.
			PropertyDescriptor targetUrl = TypeDescriptor.GetProperties(typeof(UltraWebMenu))["TargetUrl"];
			Assert.Equal("Target URL of the root level items.", targetUrl.Description);
			Assert.Equal("Behavior", targetUrl.Category);
			Assert.Equal("CSS Classes", TypeDescriptor.GetProperties(typeof(UltraWebMenu))["DisabledClass"].Category);
			Assert.Equal("Called when a node is clicked.", TypeDescriptor.GetProperties(typeof(TreeClientSideEvents))["NodeClick"].Description);
		}

		[Fact]
		public void GetStringFormatsArgumentsAndReturnsAnUnknownKey()
		{
			// A known key ignores surplus arguments. An unknown key comes back as given,
			// unformatted even when it holds a placeholder.
			Assert.Equal("Images", SR.GetString("LC_Images", "unused"));
			Assert.Equal("LX_Unknown {0}", SR.GetString("LX_Unknown {0}", "x"));
			Assert.Equal("LX_Unknown", SR.GetString("LX_Unknown"));
		}
	}
}
