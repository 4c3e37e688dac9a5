/*
 * Checks the preset looks applied to render properties. Each Do method sets the menu style type,
 * the item, hover and island styles, and the control's own style. ResetMenuStyles clears them, and
 * InitializeDefaultMenuStyles fills in styles that are still empty.
 */
namespace Infragistics.WebUI.UltraWebNavigator.Tests
{
	using System;
	using System.Drawing;
	using System.Linq;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.UltraWebNavigator.Design;
	using Xunit;

	public class PresetTests
	{
		[Fact]
		public void ALookSetsTheSixStylesAndTheMenuStyle()
		{
			RenderProps rp = StateTests.NewRenderProps();
			PresetMethods.DoXPClientMenuBlue(rp);
			Assert.Equal(WebMenuStyle.XPClient, rp.MenuProps.WebMenuStyle);
			// Every style in AllStyles receives at least one value, and the control's own Style
			// receives a background colour.
			Assert.All(rp.MenuProps.AllStyles, s => Assert.False(s.IsEmpty()));
			Assert.Equal(ColorTranslator.FromHtml("#316AC5"), rp.MenuProps.HoverItemStyle.BackColor);
			Assert.Equal(BorderStyle.Solid, rp.MenuProps.IslandStyle.BorderStyle);
			Assert.Equal(ColorTranslator.FromHtml("#ECE9D8"), rp.Style.BackColor);
		}

		[Fact]
		public void ResetClearsTheLookWhileAPresetAloneKeepsOtherValues()
		{
			RenderProps rp = StateTests.NewRenderProps();
			rp.MenuProps.ItemStyle.Font.Bold = true;
			rp.Style.Padding.Left = Unit.Pixel(3);
			// A preset sets values on top of existing ones: the bold font on ItemStyle stays while
			// the island border becomes outset.
			PresetMethods.DoWinClientMenu(rp);
			Assert.True(rp.MenuProps.ItemStyle.Font.Bold);
			Assert.Equal(BorderStyle.Outset, rp.MenuProps.IslandStyle.BorderStyle);

			// Resetting empties all styles, returns the style type to WebStandard and clears the
			// control's back colour. The 3px left padding set earlier stays.
			PresetMethods.ResetMenuStyles(rp);
			Assert.All(rp.MenuProps.AllStyles, s => Assert.True(s.IsEmpty()));
			Assert.Equal(WebMenuStyle.WebStandard, rp.MenuProps.WebMenuStyle);
			Assert.Equal(Color.Empty, rp.Style.BackColor);
			Assert.Equal(Unit.Pixel(3), rp.Style.Padding.Left);
		}

		[Fact]
		public void DefaultStylesFillOnlyEmptyStyles()
		{
			RenderProps rp = StateTests.NewRenderProps();
			rp.MenuProps.HoverItemStyle.ForeColor = Color.Red;
			// HoverItemStyle already has a value, so it is left as is and gets no back colour. The
			// empty ItemStyle and IslandStyle receive black text and a white background.
			rp.InitializeDefaultMenuStyles();
			Assert.Equal(Color.Red, rp.MenuProps.HoverItemStyle.ForeColor);
			Assert.Equal(Color.Empty, rp.MenuProps.HoverItemStyle.BackColor);
			Assert.Equal(Color.Black, rp.MenuProps.ItemStyle.ForeColor);
			Assert.Equal(Color.White, rp.MenuProps.IslandStyle.BackColor);
		}

		[Fact]
		public void TheTenLooksAreDistinct()
		{
			Action<RenderProps>[] looks = { PresetMethods.DoWebStandardMenu, PresetMethods.DoJetBlackMenu, PresetMethods.DoOffice2003Silver, PresetMethods.DoOffice2003Blue, PresetMethods.DoOffice2003Olive, PresetMethods.DoWinClientMenu, PresetMethods.DoXPClientMenuSilver, PresetMethods.DoXPClientMenuBlue, PresetMethods.DoXPClientMenuOlive, PresetMethods.DoMSDNMenu };
			// Each look runs on fresh properties, and five of its colours joined with commas form
			// its signature. Ten distinct signatures mean no two looks coincide. The style types
			// are listed in the same order as the array.
			var seen = looks.Select(look =>
			{
				RenderProps rp = StateTests.NewRenderProps();
				look(rp);
				MenuProps m = rp.MenuProps;
				return new { m.WebMenuStyle, Colours = string.Join(",", m.ItemStyle.ForeColor, m.IslandStyle.BackColor, m.HoverItemStyle.BackColor, m.HoverItemStyle.ForeColor, m.HoverItemStyle.BorderColor) };
			}).ToList();
			Assert.Equal(10, seen.Select(s => s.Colours).Distinct().Count());
			Assert.Equal("WebStandard WebStandard XPClient XPClient XPClient WindowsClient XPClient XPClient XPClient WebStandard", string.Join(" ", seen.Select(s => s.WebMenuStyle)));
		}
	}
}
