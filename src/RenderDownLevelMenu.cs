namespace Infragistics.WebUI.UltraWebNavigator
{
	using System.Web;
	using System.Web.UI;

	/// <summary>
	/// The down-level output: plain HTML that needs no script. The items are nested lists, each
	/// a link to its target, or a link that posts back as a GET carrying __EVENTTARGET and
	/// __EVENTARGUMENT, which ASP.NET treats as a post back.
	/// </summary>
	internal class RenderDownLevelMenu : NavRendererBase
	{
		/// <summary>Creates the down-level renderer of the given settings.</summary>
		internal RenderDownLevelMenu(RenderProps rp) : base(rp)
		{
		}

		/// <summary>Nothing: the output needs no script.</summary>
		internal override string RenderGeneralJavaScript()
		{
			return "";
		}

		/// <summary>The item padding and top alignment, then the menu's style classes.</summary>
		internal override string RenderStyleClasses()
		{
			string n = "." + rp.Name;
			return StyleBlock(n + "Top{padding:" + rp.ItemPaddingTop + "px;margin-bottom:" + rp.ItemSpacingTop + "px;text-align:" + rp.TopAlignment.ToString().ToLowerInvariant() + "}\n"
				+ n + "Sub{padding:" + rp.ItemPaddingSubMenus + "px;margin-bottom:" + rp.ItemSpacingSubMenus + "px}\n");
		}

		/// <summary>Nothing: the output needs no script.</summary>
		internal override string RenderSpecificJavaScript()
		{
			return "";
		}

		/// <summary>Writes the menu as nested lists; nothing when the menu is not visible.</summary>
		internal override void Render(HtmlTextWriter output)
		{
			if (!rp.Visible)
				return;
			output.Write("<div" + Attr("id", rp.Name) + Attr("class", Cls("Main", rp.CssClass)) + Attr("style", Placement()) + ">");
			WriteList(output, rp.Items, "", 0);
			output.Write("</div>");
		}

		private void WriteList(HtmlTextWriter w, Items items, string prefix, int level)
		{
			w.Write("<ul>");
			for (int i = 0; i < items.Count; i++)
			{
				Item item = items[i];
				string address = prefix + "_" + (i + 1);
				bool enabled = rp.Enabled && item.Enabled;
				w.Write("<li" + Attr("class", ItemClass(item, level, level == 0, !enabled)) + ">");
				if (item.Separator)
				{
					w.Write("<hr></li>");
					continue;
				}
				if (rp.CheckBoxes)
					w.Write(enabled ? Link(PostBack(address + (item.Checked ? ":Uncheck" : ":Check")), null, CheckMark(item)) : CheckMark(item));
				w.Write(Img(ItemImage(item, level), item.Text, null));
				string frame, url = Target(item, out frame);
				string text = Enc(item.Text);
				if (enabled && rp.FireMenuItemClickedEvent)
					text = Link(PostBack(address + ":MenuClick"), null, text);
				else if (enabled && url.Length > 0)
					text = Link(url, frame, text);
				w.Write(text);
				if (item.Items.Count > 0)
					WriteList(w, item.Items, address, level + 1);
				w.Write("</li>");
			}
			w.Write("</ul>");
		}

		private string PostBack(string argument)
		{
			return "?__EVENTTARGET=" + HttpUtility.UrlEncode(rp.UniqueID) + "&__EVENTARGUMENT=" + argument;
		}

		private static string Link(string href, string frame, string html)
		{
			return "<a" + Attr("href", href) + Attr("target", frame) + ">" + html + "</a>";
		}
	}
}
