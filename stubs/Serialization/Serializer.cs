// Stand-in for the maker's preset serialization assembly (Infragistics.WebUI.Util.Serialization):
// writes the properties that an object's filter document names into a preset XML file, and reads
// a preset back onto an object.
//
// Filter document: a root element whose <Property Name="..."/> children name the properties a
// preset holds. Preset file: <Preset Name Description Type> holding one <Property Name Value/>
// per value; an object value (a style, its font, padding or margin) holds its own set values as
// nested <Property> elements.
namespace Infragistics.WebUI.Util.Serialization
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Reflection;
	using System.Text;
	using System.Xml;

	/// <summary>What a preset is meant to hold.</summary>
	public enum PresetType
	{
		/// <summary>The look of a control.</summary>
		Appearance,
		/// <summary>Every property the filter document names.</summary>
		All
	}

	/// <summary>An object that can be saved to and loaded from a preset.</summary>
	public interface ISupportPresetSerialization
	{
		/// <summary>The document naming the properties a preset holds.</summary>
		XmlDocument FilterDocument { get; }
	}

	/// <summary>Saves and loads presets.</summary>
	public static class Serializer
	{
		/// <summary>Saves a preset to a file.</summary>
		public static void SavePreset(ISupportPresetSerialization obj, string filePath, string name, string desc, PresetType presetType)
		{
			using (StreamWriter writer = new StreamWriter(filePath, false, Encoding.UTF8))
				SavePreset(obj, writer, name, desc, presetType);
		}

		/// <summary>Saves a preset to a stream, which is left open.</summary>
		public static void SavePreset(ISupportPresetSerialization obj, Stream stream, string name, string desc, PresetType presetType)
		{
			StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));
			SavePreset(obj, writer, name, desc, presetType);
			writer.Flush();
		}

		/// <summary>Saves a preset to a text writer.</summary>
		public static void SavePreset(ISupportPresetSerialization obj, TextWriter writer, string name, string desc, PresetType presetType)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("Preset");
			root.SetAttribute("Name", name);
			root.SetAttribute("Description", desc);
			root.SetAttribute("Type", presetType.ToString());
			doc.AppendChild(root);
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(obj);
			foreach (string propName in MaskedNames(obj))
			{
				PropertyDescriptor pd = props[propName];
				if (pd != null)
					Write(root, obj, pd, true);
			}
			XmlTextWriter xtw = new XmlTextWriter(writer);
			xtw.Formatting = Formatting.Indented;
			doc.Save(xtw);
			xtw.Flush();
		}

		/// <summary>Loads a preset from a file.</summary>
		public static void LoadPreset(ISupportPresetSerialization obj, string filePath, bool reset)
		{
			using (StreamReader reader = new StreamReader(filePath))
				LoadPreset(obj, reader, reset);
		}

		/// <summary>Loads a preset from a stream.</summary>
		public static void LoadPreset(ISupportPresetSerialization obj, Stream stream, bool reset)
		{
			LoadPreset(obj, new StreamReader(stream), reset);
		}

		/// <summary>
		/// Loads a preset from a text reader; with reset, the properties the filter document names
		/// go back to their defaults first.
		/// </summary>
		public static void LoadPreset(ISupportPresetSerialization obj, TextReader reader, bool reset)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(reader);
			if (doc.DocumentElement == null || doc.DocumentElement.Name != "Preset")
				throw new XmlException("Not a preset: the root element is <" + (doc.DocumentElement == null ? "" : doc.DocumentElement.Name) + ">, not <Preset>.");
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(obj);
			if (reset)
				foreach (string propName in MaskedNames(obj))
					if (props[propName] != null)
						Reset(obj, props[propName]);
			Read(doc.DocumentElement, obj);
		}

		private static string[] MaskedNames(ISupportPresetSerialization obj)
		{
			XmlDocument filter = obj.FilterDocument;
			if (filter == null || filter.DocumentElement == null)
				throw new InvalidOperationException("The object has no preset filter document.");
			XmlNodeList nodes = filter.DocumentElement.SelectNodes("Property/@Name");
			string[] names = new string[nodes.Count];
			for (int i = 0; i < names.Length; i++)
				names[i] = nodes[i].Value;
			return names;
		}

		private static bool IsSimple(PropertyDescriptor pd)
		{
			return pd.Converter.CanConvertFrom(typeof(string)) && pd.Converter.CanConvertTo(typeof(string)) && !pd.Converter.GetPropertiesSupported();
		}

		private static void Write(XmlElement parent, object owner, PropertyDescriptor pd, bool named)
		{
			object value = pd.GetValue(owner);
			if (value == null || pd.SerializationVisibility == DesignerSerializationVisibility.Hidden)
				return;
			XmlElement el = parent.OwnerDocument.CreateElement("Property");
			el.SetAttribute("Name", pd.Name);
			if (IsSimple(pd))
			{
				if (pd.IsReadOnly || !(named || pd.ShouldSerializeValue(owner)))
					return;
				el.SetAttribute("Value", pd.Converter.ConvertToInvariantString(value));
			}
			else if (pd.Converter.GetPropertiesSupported())
			{
				foreach (PropertyDescriptor child in TypeDescriptor.GetProperties(value))
					Write(el, value, child, false);
				if (!el.HasChildNodes)
					return;
			}
			else
				return;
			parent.AppendChild(el);
		}

		private static void Read(XmlElement parent, object owner)
		{
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(owner);
			foreach (XmlElement el in parent.SelectNodes("Property"))
			{
				PropertyDescriptor pd = props[el.GetAttribute("Name")];
				if (pd == null)
					throw new XmlException("The preset names an unknown property: " + el.GetAttribute("Name"));
				if (el.HasAttribute("Value"))
					pd.SetValue(owner, pd.Converter.ConvertFromInvariantString(el.GetAttribute("Value")));
				else
					Read(el, pd.GetValue(owner));
			}
		}

		private static void Reset(object owner, PropertyDescriptor pd)
		{
			object value = pd.GetValue(owner);
			MethodInfo reset = value == null ? null : value.GetType().GetMethod("Reset", Type.EmptyTypes);
			DefaultValueAttribute def = (DefaultValueAttribute)pd.Attributes[typeof(DefaultValueAttribute)];
			if (reset != null)
				reset.Invoke(value, null);
			else if (!pd.IsReadOnly && def != null)
				pd.SetValue(owner, def.Value is string && pd.PropertyType != typeof(string) ? pd.Converter.ConvertFromInvariantString((string)def.Value) : def.Value);
			else if (value != null && pd.Converter.GetPropertiesSupported())
				foreach (PropertyDescriptor child in TypeDescriptor.GetProperties(value))
					Reset(value, child);
		}
	}
}
