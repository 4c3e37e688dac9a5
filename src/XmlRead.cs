namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using System.Xml;
	using System.Xml.Xsl;

	/// <summary>
	/// Reads the menu's XML format (see the README) into the render props: project settings,
	/// styles and levels, and items with their sub-items.
	/// </summary>
	internal class XmlRead
	{
		// The element names of the six menu styles, in the order of MenuProps.AllStyles.
		private static readonly string[] MenuStyleNames = { "TopSelectedStyle", "SeparatorStyle", "DisabledStyle", "IslandStyle", "ItemStyle", "HoverItemStyle" };

		/// <summary>
		/// Reads a document of the menu's format. Project settings are always read; styles and
		/// levels when readStyles; items, appended to rp.Items, when readData.
		/// </summary>
		/// <returns>The count of items read, sub-items included.</returns>
		internal int ReadXmlDoc(bool readData, bool readStyles, XmlDocument doc, ProjectProps projectProps, RenderProps rp)
		{
			XmlElement menu = doc.DocumentElement;
			if (menu == null || menu.Name != "Menu")
				throw Unknown(menu);
			int count = 0;
			foreach (XmlElement part in Elements(menu))
			{
				if (part.Name == "ProjectProps")
					SetProperties(projectProps, part);
				else if (part.Name == "Styles")
				{
					if (readStyles)
						ReadStyles(part, rp);
				}
				else if (part.Name == "Levels")
				{
					if (readStyles)
					{
						// The n-th Level element sets the values of the menu's n-th level.
						int depth = 0;
						foreach (XmlElement e in Elements(part))
						{
							if (e.Name != "Level")
								throw Unknown(e);
							SetProperties(rp.Levels[depth] ?? rp.Levels.Add(new Level()), e);
							depth++;
						}
					}
				}
				else if (part.Name == "Items")
				{
					if (readData)
						count += ReadItems(part, rp.Items);
				}
				else
					throw Unknown(part);
			}
			return count;
		}

		/// <summary>
		/// Transforms the data file with the XSL file into the menu's format and reads its items and
		/// styles. Both paths are relative to the current directory.
		/// </summary>
		internal void TransformXmlDocIn(string xslFile, string dataUrl, ProjectProps projectProps, RenderProps rp)
		{
			XslCompiledTransform xsl = new XslCompiledTransform();
			xsl.Load(xslFile);
			XmlDocument doc = new XmlDocument();
			using (XmlWriter writer = doc.CreateNavigator().AppendChild())
				xsl.Transform(dataUrl, writer);
			ReadXmlDoc(true, true, doc, projectProps, rp);
		}

		// A menu style by its name, or a Style of the collection: one with the CssClass of an
		// existing one gets the new values on top of that one rather than being added again.
		private static void ReadStyles(XmlElement styles, RenderProps rp)
		{
			foreach (XmlElement e in Elements(styles))
			{
				int i = Array.IndexOf(MenuStyleNames, e.Name);
				if (i >= 0)
					SetProperties(rp.MenuProps.AllStyles[i], e);
				else if (e.Name == "Style")
					SetProperties(rp.styles[e.GetAttribute("CssClass")] ?? rp.styles.Add(new Style()), e);
				else
					throw Unknown(e);
			}
		}

		private static int ReadItems(XmlElement parent, Items items)
		{
			int count = 0;
			foreach (XmlElement e in Elements(parent))
			{
				if (e.Name != "Item")
					throw Unknown(e);
				Item item = items.Add(new Item());
				SetProperties(item, e);
				count += 1 + ReadItems(e, item.Items);
			}
			return count;
		}

		// Sets each attribute on the property it names (Font-Bold: the Bold property of Font),
		// converted from the string by the property's TypeConverter. ProjectProps keeps its
		// settings in fields.
		private static void SetProperties(object target, XmlElement element)
		{
			foreach (XmlAttribute attribute in element.Attributes)
			{
				string[] names = attribute.Name.Split('-');
				object owner = target;
				PropertyDescriptor property = null;
				for (int i = 0; i < names.Length && (i == 0 || property != null); i++)
				{
					if (property != null)
						owner = property.GetValue(owner);
					property = TypeDescriptor.GetProperties(owner)[names[i]];
				}
				FieldInfo field = owner is ProjectProps && names.Length == 1 ? typeof(ProjectProps).GetField(names[0], BindingFlags.Instance | BindingFlags.NonPublic) : null;
				if (field != null)
					field.SetValue(owner, TypeDescriptor.GetConverter(field.FieldType).ConvertFromInvariantString(attribute.Value));
				else if (property == null || property.IsReadOnly)
					throw new XmlException("Unknown attribute '" + attribute.Name + "' on <" + element.Name + ">: no settable property of that name.");
				else
					property.SetValue(owner, property.Converter.ConvertFromInvariantString(attribute.Value));
			}
		}

		private static System.Collections.Generic.IEnumerable<XmlElement> Elements(XmlElement parent)
		{
			foreach (XmlNode node in parent.ChildNodes)
				if (node is XmlElement)
					yield return (XmlElement)node;
		}

		private static XmlException Unknown(XmlElement element)
		{
			return new XmlException("Unknown element <" + (element == null ? "" : element.Name) + "> in the menu's XML.");
		}
	}
}
