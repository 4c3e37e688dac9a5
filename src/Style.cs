namespace Infragistics.WebUI.UltraWebNavigator
{
	/// <summary>
	/// Style
	/// <para class="body">This is an object is used when changing the look of 
	/// an object by defining a custom CSS class.</para>
	/// </summary>
	public class Style : Infragistics.WebUI.Shared.Style
	{
		/// <summary>
		/// Constructor for Style.
		/// </summary>
		public Style() : base()
		{
		}

		/// <summary>
		/// Renders the css class.
		/// </summary>
		/// <returns>A string containg the css class.</returns>
		public override string ToString()
		{
			// Rendering a style yields only its CSS class name, so an unset class renders as
			// whatever CssClass returns.
			return CssClass;
		}
	}
}
