namespace Infragistics.WebUI.UltraWebNavigator
{
	using System.Collections;
	using System.Data;
	internal class DataBinding
	{
		internal RenderProps rp;
		private UltraWebMenu menu;
		internal DataBinding(UltraWebMenu menu) { this.menu = menu; if (menu != null) rp = menu.rp; }
		internal void DataBind(DataView view, string dataMember, Items items) { }
		internal void DataBind(IEnumerable source, string dataMember, Items items) { }
	}
}
