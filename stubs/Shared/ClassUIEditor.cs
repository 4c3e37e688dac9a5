// Stand-in for the maker's shared assembly (Infragistics.WebUI.Shared): the designer's editor
// for CSS class names; a plain editor with no dialog.
namespace Infragistics.WebUI.Shared
{
	using System.Drawing.Design;

	/// <summary>Designer editor for CSS class names.</summary>
	public class ClassUIEditor : UITypeEditor
	{
	}
}
