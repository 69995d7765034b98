using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;

namespace CaldaTro.Common.KMW
{
	/// <summary>
	/// Reads the help items of an import: a Help element holding HelpItem elements, each with its
	/// Language and its Source (the help text).
	/// </summary>
	internal static class Help
	{
		/// <summary>
		/// True when the Help element is in the compatibility form (attribute Compatibility="true"),
		/// whose items name their language instead of giving a reference to it.
		/// </summary>
		internal static bool ReadCompatibility(XPathNavigator help)
		{
			bool compatibility;
			return bool.TryParse(help.GetAttribute("Compatibility", string.Empty), out compatibility) && compatibility;
		}

		/// <summary>
		/// Reads a help part's items (the Help element's HelpItem children) into the part.
		/// </summary>
		internal static void Deserialize(HelpPart part, XPathNavigator help)
		{
			if (part == null)
				return;
			bool isCompatibility = ReadCompatibility(help);
			TypeDescriptorContext context = new TypeDescriptorContext(null, part);
			TypeConverter refConverter = TypeDescriptor.GetConverter(typeof(KBObjectReference));
			foreach (XPathNavigator helpItem in help.SelectChildren("HelpItem", string.Empty))
			{
				HelpItem item;
				if (ReadItem(part.Model, part, helpItem, context, refConverter, isCompatibility, out item) && item != null)
					part.Items[item.Language.EntityKey.ToString()] = item;
			}
			part.Dirty = true;
		}

		/// <summary>
		/// Reads one HelpItem; item stays null (and the result is still true) when its language is
		/// not in the model. False when the element has no Language.
		/// </summary>
		internal static bool ReadItem(KBModel model, HelpPart part, XPathNavigator helpItem, ITypeDescriptorContext context, TypeConverter refConverter, bool isCompatibility, out HelpItem item)
		{
			item = null;
			XPathNavigator languageNode = helpItem.SelectSingleNode("Language");
			if (languageNode == null)
				return false;

			KBObjectReference language;
			if (isCompatibility)
			{
				Objects.Language languageObject = Objects.Language.Get(model, languageNode.Value);
				language = languageObject != null ? new KBObjectReference(languageObject) : null;
			}
			else
				language = refConverter.ConvertFrom(context, CultureInfo.InvariantCulture, new StringStorage(languageNode.Value)) as KBObjectReference;

			if (language == null || language.GetKBObject(model) == null)
				return true;

			item = part != null ? new HelpItem(part, language) : new HelpItem(model, language);
			XPathNavigator source = helpItem.SelectSingleNode("Source");
			item.Content = source != null ? source.Value : string.Empty;
			return true;
		}
	}
}
