namespace Infragistics.WebUI.UltraWebNavigator
{
	using System.Text;
	using System.Web;
	using System.Web.UI;

	/// <summary>
	/// The base of the menu's renderers: the four outputs the menu asks for, and the rules both
	/// renderers share (image and target URLs, class names, the style block, encoding).
	/// </summary>
	internal abstract class NavRendererBase
	{
		/// <summary>Everything the menu renders from.</summary>
		protected RenderProps rp;

		/// <summary>Creates a renderer of the given settings.</summary>
		protected NavRendererBase(RenderProps rp)
		{
			this.rp = rp;
		}

		/// <summary>Script shared by every menu of the page, with its tags; may be empty.</summary>
		internal abstract string RenderGeneralJavaScript();

		/// <summary>The menu's style block, with its tags.</summary>
		internal abstract string RenderStyleClasses();

		/// <summary>The script that sets up this menu on the client, with its tags; may be empty.</summary>
		internal abstract string RenderSpecificJavaScript();

		/// <summary>Writes the menu's markup.</summary>
		internal abstract void Render(HtmlTextWriter output);

		/// <summary>A URL with a leading "~/" resolved against the application, when the menu is on a page.</summary>
		protected string Resolve(string url)
		{
			if (!url.StartsWith("~/"))
				return url;
			return rp.owner != null ? rp.owner.ResolveUrl(url) : url.Substring(1);
		}

		/// <summary>
		/// The URL of an image: none for none; a path from the root or with a scheme as it is;
		/// anything else inside the image directory.
		/// </summary>
		protected string ImageUrl(string image)
		{
			if (string.IsNullOrEmpty(image))
				return "";
			if (!image.StartsWith("/") && !image.StartsWith("~/") && image.IndexOf(':') < 0 && !string.IsNullOrEmpty(rp.ImageDirectory))
				image = rp.ImageDirectory.TrimEnd('/') + "/" + image;
			return Resolve(image);
		}

		/// <summary>The URL of an item's image: its own, else its level's, else the menu's default.</summary>
		protected string ItemImage(Item item, int level)
		{
			Level lv = rp.Levels[level];
			string image = item.ImageUrl;
			if (image.Length == 0 && lv != null)
				image = lv.LevelImage;
			return ImageUrl(image.Length > 0 ? image : rp.DefaultImage);
		}

		/// <summary>Where a click on the item goes: its own URL and frame, else the menu's.</summary>
		protected string Target(Item item, out string frame)
		{
			frame = item.TargetFrame.Length > 0 ? item.TargetFrame : rp.TargetFrame ?? "";
			return Resolve(item.TargetUrl.Length > 0 ? item.TargetUrl : rp.TargetUrl ?? "");
		}

		/// <summary>The menu's own class of the given kind, followed by its CSS class twin when one is set.</summary>
		protected string Cls(string kind, string twin)
		{
			return rp.Name + kind + (string.IsNullOrEmpty(twin) ? "" : " " + twin);
		}

		/// <summary>
		/// The classes of an item: separator or item (and disabled), top or sub-menu, then its
		/// level's class and its own.
		/// </summary>
		protected string ItemClass(Item item, int level, bool top, bool disabled)
		{
			string cls = (item.Separator ? Cls("Sep", rp.SeparatorClass) : Cls("Item", rp.DefaultItemClass)) + " " + rp.Name + (top ? "Top" : "Sub");
			if (disabled && !item.Separator)
				cls += " " + Cls("Disabled", rp.DisabledClass);
			Level lv = rp.Levels[level];
			if (lv != null && lv.LevelClass.Length > 0)
				cls += " " + lv.LevelClass;
			return item.CssClass.Length > 0 ? cls + " " + item.CssClass : cls;
		}

		/// <summary>The check box of an item: the checked or unchecked image, or a text mark.</summary>
		protected string CheckMark(Item item)
		{
			string image = ImageUrl(item.Checked ? rp.CheckedImage : rp.UncheckedImage);
			if (image.Length > 0)
				return Img(image, item.Checked ? "Checked" : "Unchecked", null);
			return item.Checked ? "&#9745;" : "&#9744;";
		}

		/// <summary>The inline style that places the menu, from the control's own inline style.</summary>
		protected string Placement()
		{
			return Css("position", rp.Position) + Css("left", rp.Left) + Css("top", rp.Top);
		}

		private static string Css(string name, string value)
		{
			return string.IsNullOrEmpty(value) ? "" : name + ":" + value + ";";
		}

		/// <summary>
		/// The style block: the renderer's layout rules first, so that the menu's styles, set after
		/// them, win; then a class per menu style, the control style and the Styles collection.
		/// </summary>
		protected string StyleBlock(string layout)
		{
			MenuProps mp = rp.MenuProps;
			string n = "." + rp.Name;
			StringBuilder sb = new StringBuilder("<style type=\"text/css\">\n").Append(layout);
			Rule(sb, n + "Main", rp.Style);
			Rule(sb, n + "Island", mp.IslandStyle);
			Rule(sb, n + "Item", mp.ItemStyle);
			Rule(sb, n + "Sep", mp.SeparatorStyle);
			Rule(sb, n + "Disabled", mp.DisabledStyle);
			Rule(sb, n + "Hover", mp.HoverItemStyle);
			Rule(sb, n + "TopSel", mp.TopSelectedStyle);
			foreach (Style style in rp.styles)
				if (!string.IsNullOrEmpty(style.CssClass))
					Rule(sb, "." + style.CssClass, style);
			return sb.Append("</style>").ToString();
		}

		private static void Rule(StringBuilder sb, string selector, System.Web.UI.WebControls.Style style)
		{
			sb.Append(selector).Append(" { ").Append(style.GetStyleAttributes(null).Value.Replace("<", "")).Append(" }\n");
		}

		/// <summary>An attribute with its value encoded, or nothing when the value is empty.</summary>
		protected static string Attr(string name, string value)
		{
			return string.IsNullOrEmpty(value) ? "" : " " + name + "=\"" + HttpUtility.HtmlAttributeEncode(value) + "\"";
		}

		/// <summary>An image with its alternative text, or nothing when there is no image.</summary>
		protected static string Img(string src, string alt, string cls)
		{
			return src.Length == 0 ? "" : "<img" + Attr("class", cls) + Attr("src", src) + " alt=\"" + HttpUtility.HtmlAttributeEncode(alt) + "\">";
		}

		/// <summary>Text encoded for HTML.</summary>
		protected static string Enc(string text)
		{
			return HttpUtility.HtmlEncode(text);
		}
	}
}
