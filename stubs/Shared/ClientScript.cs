// Stand-in for the maker's shared assembly (Infragistics.WebUI.Shared): registers a control's
// client script files on the page.
namespace Infragistics.WebUI.Shared.Util
{
	using System.Web.UI;

	/// <summary>
	/// Registers client script includes.
	/// </summary>
	public static class ClientScript
	{
		/// <summary>Registers the common client script file once per page.</summary>
		public static void RegisterCommonScriptResource(Page page, string path)
		{
			if (!string.IsNullOrEmpty(path))
				page.ClientScript.RegisterClientScriptInclude(typeof(ClientScript), "IGCommonScript", page.ResolveClientUrl(path));
		}

		/// <summary>
		/// Registers a control's script file under a key: the given path, or the default path when
		/// none is given; a bare file name is looked up in the given directory.
		/// </summary>
		public static void ResolveAndRegisterClientScriptInclude(string defaultPath, string directory, string path, string fileName, Control control, string key)
		{
			string url = !string.IsNullOrEmpty(path) ? path : !string.IsNullOrEmpty(defaultPath) ? defaultPath : fileName;
			if (!string.IsNullOrEmpty(directory) && url.IndexOf('/') < 0)
				url = directory.TrimEnd('/') + "/" + url;
			control.Page.ClientScript.RegisterClientScriptInclude(control.GetType(), key, control.ResolveClientUrl(url));
		}
	}
}
