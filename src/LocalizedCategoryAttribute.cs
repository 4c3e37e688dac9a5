namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Specifies the category attribute so that it can be localized.
	/// </summary>
	[AttributeUsage(
		 AttributeTargets.Assembly | AttributeTargets.Module 
		| AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Struct | AttributeTargets.Delegate 
																							| AttributeTargets.Interface
		| AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Method | AttributeTargets.Property 
																							| AttributeTargets.Parameter
		| AttributeTargets.Constructor | AttributeTargets.ReturnValue)]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		/// <summary>
		/// Creates a new attribute from the passed in category.
		/// </summary>
		/// <param name="category">A CategoryAttribute.</param>
		public LocalizedCategoryAttribute(string category) : base (category) 
		{
		}
		
		/// <summary>
		/// Gets the localized string.
		/// </summary>
		/// <param name="value">The string that needs to be localized.</param>
		/// <returns>A string.</returns>
		protected override string GetLocalizedString(string value)
		{
			// Category names go through the same lookup, so an unknown category is shown as its
			// key.
			return SR.GetString(value);
		}	
	}			
}
