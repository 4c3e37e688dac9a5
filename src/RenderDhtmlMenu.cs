/*
 * Turns the menu's settings into up-level HTML, CSS and one script call. Render writes an optional
 * hidden field for checked states and the main div, whose top items WriteGroup lays out. It then
 * writes a container that WriteIslands fills, recursing so that each item with sub-items gets its
 * own hidden div after the menu, not inside it. WriteItem gives every non-separator item an id
 * built from its one-based address, so the client can derive its check box and island ids.
 * RenderStyleClasses puts layout rules ahead of the menu's styles, and RenderSpecificJavaScript
 * passes the remaining settings to igmenu_initMenu.
 */
namespace Infragistics.WebUI.UltraWebNavigator
{
	using System.Drawing;
	using System.Web;
	using System.Web.UI;

	/// <summary>
	/// The up-level output: the menu as a horizontal bar, a vertical list or a hidden pop-up, and
	/// after it the hidden sub-menus ("islands") that ig_webmenu.js opens, places and closes.
	/// </summary>
	/// <remarks>
	/// Element ids: the menu is rp.Name, an item rp.Name + its address ("_2_3"), its check box
	/// that + "_C", the island of its sub-items that + "_M"; the islands sit in rp.Name + "_I",
	/// and the checked states in the hidden field rp.Name + "_hidden".
	/// </remarks>
	internal class RenderDhtmlMenu : NavRendererBase
	{
		/// <summary>Creates the up-level renderer of the given settings.</summary>
		internal RenderDhtmlMenu(RenderProps rp) : base(rp)
		{
		}

		private bool Horizontal
		{
			get { return rp.ProjectProps.ComponentTarget == ComponentTarget.HorizontalMenu; }
		}

		private bool Popup
		{
			get { return rp.ProjectProps.ComponentTarget == ComponentTarget.PopupMenu; }
		}

		/// <summary>Nothing: the menu's script file holds everything shared.</summary>
		internal override string RenderGeneralJavaScript()
		{
			return "";
		}

		/// <summary>The layout rules, then the menu's style classes.</summary>
		internal override string RenderStyleClasses()
		{
			string n = "." + rp.Name;
			// Compact block items hold their floated arrow; table cells do already.
			string block = rp.CompactRendering ? "display:flow-root;" : "";
			// Compact horizontal items are inline-block spans spaced to their right; every other
			// top item is spaced below. For example, compact horizontal with ItemSpacingTop 3
			// gives "display:inline-block;margin-right:3px".
			string spacing = Horizontal && rp.CompactRendering ? "display:inline-block;margin-right:" : block + "margin-bottom:";
			// Only vertical menus make Main inline-block, so the div shrinks to its items. The
			// arrow floats to the left with a right margin when leftHandDisplay is set, and
			// otherwise to the right.
			return StyleBlock(
				(Horizontal || Popup ? "" : n + "Main{display:inline-block}\n")
				+ n + "Island{position:absolute;visibility:hidden;left:0;top:0;z-index:10000;background-color:white;border:1px solid gray}\n"
				+ n + "Top{padding:" + rp.ItemPaddingTop + "px;" + spacing + rp.ItemSpacingTop + "px;text-align:" + rp.TopAlignment.ToString().ToLowerInvariant() + "}\n"
				+ n + "Sub{padding:" + rp.ItemPaddingSubMenus + "px;" + block + "margin-bottom:" + rp.ItemSpacingSubMenus + "px}\n"
				+ n + "Top," + n + "Sub{white-space:nowrap}\n"
				+ n + "Xp{display:inline-block;width:" + rp.MenuProps.XpSpacerWidth + "}\n"
				+ n + "Arrow{float:" + (rp.MenuProps.leftHandDisplay ? "left;margin-right" : "right;margin-left") + ":4px}\n"
				+ n + "Chk{cursor:pointer;margin-right:4px}\n");
		}

		/// <summary>The call that hands the menu's settings to the client script.</summary>
		internal override string RenderSpecificJavaScript()
		{
			ExpandEffects fx = rp.ExpandEffects;
			MenuClientSideEvents ev = rp.MenuClientSideEvents;
			Color c = fx.ShadowColor;
			// Written only when both a width and a colour are set, and the colour's alpha is
			// dropped. For example, width 3 and pure red give "3px 3px 3px #ff0000".
			string shadow = fx.ShadowWidth > 0 && !c.IsEmpty ? string.Format("{0}px {0}px {0}px #{1:x2}{2:x2}{3:x2}", fx.ShadowWidth, c.R, c.G, c.B) : "";
			// The pb callback, and so __doPostBack, is emitted only when a server click or check
			// event is wanted.
			bool post = rp.FireMenuItemClickedEvent || rp.FireMenuItemCheckedEvent;
			// kind is the ComponentTarget's integer value (0 horizontal, 1 vertical, 2 pop-up), so
			// reordering that enum changes what the client receives.
			return "<script type=\"text/javascript\">igmenu_initMenu(" + Js(rp.Name) + ", {"
				+ "click:" + Bool(rp.FireMenuItemClickedEvent) + ", check:" + Bool(rp.FireMenuItemCheckedEvent)
				+ (post ? ", pb:function(a){__doPostBack(" + Js(rp.UniqueID) + ",a);}" : "")
				+ ", kind:" + (int)rp.ProjectProps.ComponentTarget
				+ ", hide:" + Bool(rp.MenuProps.hideDropDowns) + ", left:" + Bool(rp.MenuProps.leftHandDisplay)
				+ ", chk:" + Js(ImageUrl(rp.CheckedImage)) + ", unchk:" + Js(ImageUrl(rp.UncheckedImage))
				+ ", hov:" + Js(Cls("Hover", rp.HoverClass)) + ", sel:" + Js(Cls("TopSel", rp.MenuProps.topSelectedClass))
				+ ", scr:[" + Js(ImageUrl(rp.ScrollImageTop)) + "," + Js(ImageUrl(rp.ScrollImageBottom)) + "," + Js(ImageUrl(rp.ScrollImageTopDisabled)) + "," + Js(ImageUrl(rp.ScrollImageBottomDisabled)) + "]"
				+ ", dur:" + fx.Duration + ", op:" + fx.Opacity + ", sh:" + Js(shadow)
				+ ", ev:{InitializeMenu:" + Js(ev.InitializeMenu) + ", ItemClick:" + Js(ev.ItemClick) + ", ItemChecked:" + Js(ev.ItemChecked)
				+ ", ItemHover:" + Js(ev.ItemHover) + ", SubMenuDisplay:" + Js(ev.SubMenuDisplay) + "}});</script>";
		}

		private static string Js(string s)
		{
			return "'" + HttpUtility.JavaScriptStringEncode(s ?? "").Replace("<", "\\u003c") + "'";
		}

		private static string Bool(bool b)
		{
			return b ? "true" : "false";
		}

		/// <summary>
		/// Writes the hidden field of checked states, the menu with its top items, and the
		/// islands; nothing when the menu is not visible.
		/// </summary>
		internal override void Render(HtmlTextWriter output)
		{
			if (!rp.Visible)
				return;
			// Named with UniqueID so that its value posts back under the control's key; it starts
			// empty.
			if (rp.CheckBoxes)
				output.Write("<input type=\"hidden\"" + Attr("name", rp.UniqueID) + Attr("id", rp.Name + "_hidden") + " value=\"\">");
			// A pop-up also takes the island class, so it starts hidden like a sub-menu and gets
			// no placement style.
			output.Write("<div" + Attr("id", rp.Name) + Attr("class", Cls("Main", rp.CssClass) + (Popup ? " " + Cls("Island", rp.DefaultIslandClass) : ""))
				+ Attr("style", Popup ? "" : Placement()) + Role(Horizontal ? "menubar" : "menu") + ">");
			// A pop-up's items render as vertical sub-menu items (top false). The empty prefix
			// makes the first top item's address "_1".
			WriteGroup(output, rp.Items, "", 0, !Popup, Horizontal);
			output.Write("</div><div" + Attr("id", rp.Name + "_I") + ">");
			// Islands start at level 1 because their items sit one level below the top items;
			// ItemClass and ItemImage index rp.Levels with this level.
			WriteIslands(output, rp.Items, "", 1);
			output.Write("</div>");
		}

		private string Role(string role)
		{
			return rp.Section508Compliant ? " role=\"" + role + "\"" : "";
		}

		private void WriteGroup(HtmlTextWriter w, Items items, string prefix, int level, bool top, bool horizontal)
		{
			bool table = !rp.CompactRendering;
			// In table mode, a horizontal group is one row of cells and a vertical group has one
			// row per item.
			if (table)
				w.Write("<table cellpadding=\"0\" cellspacing=\"" + (top ? rp.ItemSpacingTop : rp.ItemSpacingSubMenus) + "\""
					+ (rp.MenuProps.borderCollapse ? " style=\"border-collapse:collapse\"" : "") + ">" + (horizontal ? "<tr>" : ""));
			for (int i = 0; i < items.Count; i++)
			{
				if (table && !horizontal)
					w.Write("<tr>");
				WriteItem(w, items[i], prefix + "_" + (i + 1), level, top, horizontal);
				if (table && !horizontal)
					w.Write("</tr>");
			}
			if (table)
				w.Write((horizontal ? "</tr>" : "") + "</table>");
		}

		private void WriteItem(HtmlTextWriter w, Item item, string address, int level, bool top, bool horizontal)
		{
			string tag = rp.CompactRendering ? (horizontal ? "span" : "div") : "td";
			// A disabled control disables every item. Disabled items are still written, marked
			// data-k="d".
			bool enabled = rp.Enabled && item.Enabled;
			string cls = Attr("class", ItemClass(item, level, top, !enabled));
			// Separators get no id or target, and WriteIslands writes no island for them even when
			// they have sub-items.
			if (item.Separator)
			{
				w.Write("<" + tag + cls + Role("separator") + ">" + (horizontal ? "|" : "<hr>") + "</" + tag + ">");
				return;
			}
			string frame, url = Target(item, out frame);
			bool sub = item.Items.Count > 0;
			w.Write("<" + tag + Attr("id", rp.Name + address) + cls + " data-k=\"" + (enabled ? "e" : "d") + "\"" + Attr("data-url", url) + Attr("data-frame", frame));
			if (rp.Section508Compliant)
				w.Write(" tabindex=\"0\" role=\"menuitem\"" + (sub ? " aria-haspopup=\"true\"" : "") + (enabled ? "" : " aria-disabled=\"true\""));
			w.Write(">");
			// Top items of a horizontal bar get no arrow.
			if (sub && !(top && horizontal))
				w.Write(Img(ImageUrl(rp.SubMenuImage), "Submenu", rp.Name + "Arrow"));
			if (rp.CheckBoxes)
				w.Write("<span" + Attr("id", rp.Name + address + "_C") + " class=\"" + rp.Name + "Chk\" data-c=\"" + (item.Checked ? "1" : "0") + "\">" + CheckMark(item) + "</span>");
			string image = ItemImage(item, level);
			// In the XP look, sub-menu items always fill the image column, with the spacer image
			// when they have no image, so their texts line up.
			if (!top && rp.MenuProps.WebMenuStyle == WebMenuStyle.XPClient)
				w.Write("<span class=\"" + rp.Name + "Xp\">" + (image.Length > 0 ? Img(image, item.Text, null) : Img(ImageUrl(rp.MenuProps.XpSpacerImage), "", null)) + "</span>");
			else
				w.Write(Img(image, item.Text, null));
			string text = Enc(item.Text);
			// A link is written only when anchors are on and a target URL resolved; otherwise the
			// text stands alone.
			w.Write(rp.RenderAnchors && url.Length > 0 ? "<a" + Attr("href", url) + Attr("target", frame) + ">" + text + "</a>" : text);
			w.Write("</" + tag + ">");
		}

		private void WriteIslands(HtmlTextWriter w, Items items, string prefix, int level)
		{
			for (int i = 0; i < items.Count; i++)
			{
				Item item = items[i];
				// For example, the second sub-item of the third top item has address "_3_2", and
				// its own island is rp.Name + "_3_2_M".
				string address = prefix + "_" + (i + 1);
				if (item.Items.Count == 0 || item.Separator)
					continue;
				w.Write("<div" + Attr("id", rp.Name + address + "_M") + Attr("class", Cls("Island", rp.DefaultIslandClass)) + Role("menu") + ">");
				// Each island is written flat, right after its parent's island rather than inside
				// it, so the client script must place it.
				WriteGroup(w, item.Items, address, level, false, false);
				w.Write("</div>");
				WriteIslands(w, item.Items, address, level + 1);
			}
		}
	}
}
