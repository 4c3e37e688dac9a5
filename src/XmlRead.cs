namespace Infragistics.WebUI.UltraWebNavigator
{
	using System.Xml;
	internal class XmlRead
	{
		internal int ReadXmlDoc(bool readData, bool readStyles, XmlDocument doc, ProjectProps projectProps, RenderProps rp) { return 0; }
		internal void TransformXmlDocIn(string xslFile, string dataUrl, ProjectProps projectProps, RenderProps rp) { }
	}
}
