// Stand-ins for the maker's design-time assembly (Infragistics.WebUI.Design): attributes and the
// editor and interface the controls name for the designer.
namespace Infragistics.WebUI.Design
{
	using System;

	/// <summary>Names the arguments a client-side event handler receives.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ClientSideEventArgumentsAttribute : Attribute
	{
		private readonly string arguments;

		/// <summary>Creates the attribute with the handler's argument list.</summary>
		public ClientSideEventArgumentsAttribute(string arguments)
		{
			this.arguments = arguments;
		}

		/// <summary>The handler's argument list.</summary>
		public string Arguments
		{
			get { return arguments; }
		}
	}

	/// <summary>Names the XML namespace that markup intellisense uses for a control.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class IntellisenseTargetNamespaceAttribute : Attribute
	{
		private readonly string targetNamespace;

		/// <summary>Creates the attribute with the namespace.</summary>
		public IntellisenseTargetNamespaceAttribute(string targetNamespace)
		{
			this.targetNamespace = targetNamespace;
		}

		/// <summary>The namespace.</summary>
		public string TargetNamespace
		{
			get { return targetNamespace; }
		}
	}

	/// <summary>Gives the designer a control's client-side name and events.</summary>
	public interface IGetClientSideEvents
	{
		/// <summary>The control's client-side name.</summary>
		string GetClientSideControlName();

		/// <summary>The object holding the control's client-side events.</summary>
		object GetClientSideEvents();
	}

	/// <summary>Designer editor for file paths: the framework's URL editor.</summary>
	public class FilePathUIEditor : System.Web.UI.Design.UrlEditor
	{
	}
}
