namespace Infragistics.WebUI.UltraWebNavigator
{
	using System.Web.UI;
	internal abstract class NavRendererBase
	{
		protected RenderProps rp;
		protected NavRendererBase(RenderProps rp) { this.rp = rp; }
		internal abstract string RenderGeneralJavaScript();
		internal abstract string RenderStyleClasses();
		internal abstract string RenderSpecificJavaScript();
		internal abstract void Render(HtmlTextWriter output);
	}
	internal class RenderDhtmlMenu : NavRendererBase
	{
		internal RenderDhtmlMenu(RenderProps rp) : base(rp) { }
		internal override string RenderGeneralJavaScript() { return ""; }
		internal override string RenderStyleClasses() { return ""; }
		internal override string RenderSpecificJavaScript() { return ""; }
		internal override void Render(HtmlTextWriter output) { }
	}
	internal class RenderDownLevelMenu : NavRendererBase
	{
		internal RenderDownLevelMenu(RenderProps rp) : base(rp) { }
		internal override string RenderGeneralJavaScript() { return ""; }
		internal override string RenderStyleClasses() { return ""; }
		internal override string RenderSpecificJavaScript() { return ""; }
		internal override void Render(HtmlTextWriter output) { }
	}
}
