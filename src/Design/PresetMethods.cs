namespace Infragistics.WebUI.UltraWebNavigator.Design
{
	internal static class PresetMethods
	{
		internal static void ResetMenuStyles(RenderProps rp) { }
		internal static void DoWebStandardMenu(RenderProps rp) { }
		internal static void DoJetBlackMenu(RenderProps rp) { }
		internal static void DoOffice2003Silver(RenderProps rp) { }
		internal static void DoOffice2003Blue(RenderProps rp) { }
		internal static void DoOffice2003Olive(RenderProps rp) { }
		internal static void DoWinClientMenu(RenderProps rp) { }
		internal static void DoXPClientMenuSilver(RenderProps rp) { }
		internal static void DoXPClientMenuBlue(RenderProps rp) { }
		internal static void DoXPClientMenuOlive(RenderProps rp) { }
		internal static void DoMSDNMenu(RenderProps rp) { }
	}
}
