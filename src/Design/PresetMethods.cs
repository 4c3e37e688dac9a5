namespace Infragistics.WebUI.UltraWebNavigator.Design
{
	using System.Drawing;
	using System.Web.UI.WebControls;

	/// <summary>
	/// The ten looks of SetStylePresets, and the reset of what they set.
	/// </summary>
	internal static class PresetMethods
	{
		/// <summary>
		/// Clears what the looks set: the six menu styles, the menu style and the control style's
		/// background.
		/// </summary>
		internal static void ResetMenuStyles(RenderProps rp)
		{
			foreach (Infragistics.WebUI.Shared.Style style in rp.MenuProps.AllStyles)
				style.Reset();
			rp.MenuProps.WebMenuStyle = WebMenuStyle.WebStandard;
			rp.Style.BackColor = Color.Empty;
		}

		/// <summary>Plain web look: white sub-menus, navy highlight.</summary>
		internal static void DoWebStandardMenu(RenderProps rp)
		{
			Apply(rp, WebMenuStyle.WebStandard, "Arial", "#F5F5F5", "Black", "White", "Gray", "Navy", "White", "Navy", "#E0E0E0", "Gray");
		}

		/// <summary>Black bar and sub-menus, gold highlight.</summary>
		internal static void DoJetBlackMenu(RenderProps rp)
		{
			Apply(rp, WebMenuStyle.WebStandard, "Verdana", "Black", "White", "#1A1A1A", "#404040", "#505050", "#FFCC00", "#FFCC00", "#333333", "#707070");
		}

		/// <summary>Office 2003, silver scheme.</summary>
		internal static void DoOffice2003Silver(RenderProps rp)
		{
			Apply(rp, WebMenuStyle.XPClient, "Tahoma", "#DDDDE6", "Black", "#FDFAFF", "#7C7C94", "#FFEEC2", "Black", "#4B4B6F", "#E8E8EE", "#8D8D8D");
		}

		/// <summary>Office 2003, blue scheme.</summary>
		internal static void DoOffice2003Blue(RenderProps rp)
		{
			Apply(rp, WebMenuStyle.XPClient, "Tahoma", "#C3DAF9", "Black", "#F6F6F6", "#002D96", "#FFEEC2", "Black", "#000080", "#E3EFFF", "#8D8D8D");
		}

		/// <summary>Office 2003, olive scheme.</summary>
		internal static void DoOffice2003Olive(RenderProps rp)
		{
			Apply(rp, WebMenuStyle.XPClient, "Tahoma", "#D9D9A7", "Black", "#F4F4EE", "#758D5E", "#FFEEC2", "Black", "#3F5D38", "#F4F7DE", "#8D8D8D");
		}

		/// <summary>Windows 2000: grey raised sub-menus, dark blue highlight.</summary>
		internal static void DoWinClientMenu(RenderProps rp)
		{
			Apply(rp, WebMenuStyle.WindowsClient, "Tahoma", "#D4D0C8", "Black", "#D4D0C8", "#D4D0C8", "#0A246A", "White", "#0A246A", "#D4D0C8", "#808080");
		}

		/// <summary>Windows XP, silver scheme.</summary>
		internal static void DoXPClientMenuSilver(RenderProps rp)
		{
			Apply(rp, WebMenuStyle.XPClient, "Tahoma", "#E0DFE3", "Black", "White", "#A5A4BD", "#B2B4BF", "White", "#B2B4BF", "#CFCFD8", "#ACA899");
		}

		/// <summary>Windows XP, blue scheme.</summary>
		internal static void DoXPClientMenuBlue(RenderProps rp)
		{
			Apply(rp, WebMenuStyle.XPClient, "Tahoma", "#ECE9D8", "Black", "White", "#ACA899", "#316AC5", "White", "#316AC5", "#C1D2EE", "#ACA899");
		}

		/// <summary>Windows XP, olive scheme.</summary>
		internal static void DoXPClientMenuOlive(RenderProps rp)
		{
			Apply(rp, WebMenuStyle.XPClient, "Tahoma", "#ECE9D8", "Black", "White", "#A4A48C", "#93A070", "White", "#93A070", "#D6DCC0", "#ACA899");
		}

		/// <summary>Dark blue bar with white text, light blue highlight, as on the MSDN site.</summary>
		internal static void DoMSDNMenu(RenderProps rp)
		{
			Apply(rp, WebMenuStyle.WebStandard, "Verdana", "#003399", "White", "#F1F1F1", "#003399", "#CCDDFF", "Black", "#6699CC", "#6699CC", "#999999");
		}

		/// <summary>
		/// Sets a look. The colours, in order: bar (the control style's background), text, sub-menu
		/// background, border, highlight background, highlight text, highlight border, selected top
		/// item background, disabled text (the separator takes the border colour). Items have a
		/// transparent border that the highlight colours, so they keep their size. Sub-menus of the
		/// Windows client look are raised and its selected top item sunken; the others have thin
		/// solid borders.
		/// </summary>
		private static void Apply(RenderProps rp, WebMenuStyle look, string font, params string[] colours)
		{
			Color[] c = new Color[colours.Length];
			for (int i = 0; i < c.Length; i++)
				c[i] = ColorTranslator.FromHtml(colours[i]);
			bool raised = look == WebMenuStyle.WindowsClient;
			MenuProps m = rp.MenuProps;
			m.WebMenuStyle = look;
			rp.Style.BackColor = c[0];

			m.ItemStyle.ForeColor = c[1];
			m.ItemStyle.Font.Names = new string[] { font };
			m.ItemStyle.Font.Size = FontUnit.Point(8);
			m.ItemStyle.Padding.Top = m.ItemStyle.Padding.Bottom = Unit.Pixel(2);
			m.ItemStyle.Padding.Left = m.ItemStyle.Padding.Right = Unit.Pixel(6);
			Border(m.ItemStyle, BorderStyle.Solid, 1, Color.Transparent);

			Border(m.IslandStyle, raised ? BorderStyle.Outset : BorderStyle.Solid, raised ? 2 : 1, c[3]);
			m.IslandStyle.BackColor = c[2];
			m.IslandStyle.ForeColor = c[1];

			Border(m.HoverItemStyle, BorderStyle.Solid, 1, c[6]);
			m.HoverItemStyle.BackColor = c[4];
			m.HoverItemStyle.ForeColor = c[5];

			Border(m.TopSelectedStyle, raised ? BorderStyle.Inset : BorderStyle.Solid, 1, raised ? c[0] : c[3]);
			m.TopSelectedStyle.BackColor = c[7];
			m.TopSelectedStyle.ForeColor = c[1];

			m.DisabledStyle.ForeColor = c[8];
			m.SeparatorStyle.BackColor = m.SeparatorStyle.ForeColor = c[3];
		}

		private static void Border(Infragistics.WebUI.Shared.Style style, BorderStyle border, int width, Color colour)
		{
			style.BorderStyle = border;
			style.BorderWidth = Unit.Pixel(width);
			style.BorderColor = colour;
		}
	}
}
