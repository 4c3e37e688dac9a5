namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Specifies the description attribute so that it can be localized.
	/// </summary>
	[AttributeUsage(
		 AttributeTargets.Assembly | AttributeTargets.Module 
		| AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Struct | AttributeTargets.Delegate 
		| AttributeTargets.Interface
		| AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Method | AttributeTargets.Property 
		| AttributeTargets.Parameter
		| AttributeTargets.Constructor | AttributeTargets.ReturnValue)]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		/// <summary>
		/// Set before the lookup so the description is translated at most once per attribute
		/// instance.
		/// </summary>
		private bool loaded = false;

		/// <summary>
		/// Creates a new attribute from the passed in description.
		/// </summary>
		/// <param name="description">The description string.</param>
		public LocalizedDescriptionAttribute(string description) : base (description) 
		{
		}

		/// <summary>
		/// Retrieves the description from the base class.
		/// </summary>
		public override string Description
		{
			get 
			{
				if (!this.loaded)
				{
					this.loaded = true;
					// Replaces the stored key with the translated text; later reads of
					// base.Description return the text, not the key.
					DescriptionValue = SR.GetString(base.Description);
				}
				return base.Description;
			}
		}
	}			
}
