// Stand-in for the maker's shared assembly (Infragistics.WebUI.Shared): the mouse cursors a
// style can name; each renders as the CSS cursor of the same name (Hand as pointer).
namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Mouse cursors.
	/// </summary>
	public enum Cursors
	{
		/// <summary>No cursor set.</summary>
		NotSet,
		/// <summary>The browser's default arrow.</summary>
		Default,
		/// <summary>The cursor the browser chooses.</summary>
		Auto,
		/// <summary>A hand, as over a link.</summary>
		Hand,
		/// <summary>A hand, as over a link.</summary>
		Pointer,
		/// <summary>Cross hair.</summary>
		Crosshair,
		/// <summary>Text caret.</summary>
		Text,
		/// <summary>Busy.</summary>
		Wait,
		/// <summary>Help.</summary>
		Help,
		/// <summary>Move.</summary>
		Move
	}
}
