using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Packages.Patterns.UI.Editor
{
	/// <summary>
	/// Copy and paste of instance elements in the instance editors: elements are stored as text, a
	/// Root element holding each one in the clipboard format, and loaded back as new children; an
	/// element is copied under another parent by cloning it.
	/// </summary>
	public static class InstanceEditorClipboard
	{
		private const string ROOT = "Root";

		public static string StoreElementsToString(IEnumerable<PatternInstanceElement> elements)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement(ROOT);
			doc.AppendChild(root);
			foreach (PatternInstanceElement element in elements)
			{
				XmlElement node = doc.CreateElement(element.Name);
				element.ToXml(node, SerializationFormat.Clipboard);
				root.AppendChild(node);
			}
			return root.OuterXml;
		}

		/// <summary>
		/// Loads the stored elements as new children of parent (not added to it: the caller adds
		/// them) into the collection given.
		/// </summary>
		public static void LoadElementsFromString(PatternInstanceElement parent, PatternInstanceElementCollection elements, string data)
		{
			foreach (XmlElement node in GetStoredElements(data))
				elements.Add(CreateFromXml(parent, node));
		}

		/// <summary>
		/// Pastes the elements stored on the clipboard: each goes into the first of the parents the
		/// createParents function makes for it (with the data given); null when the clipboard holds
		/// no stored elements.
		/// </summary>
		public static PatternInstanceElementCollection LoadPasteElements(Func<object, IEnumerable<PatternInstanceElement>> createParents, object data)
		{
			IDataObject dataObject = Clipboard.GetDataObject();
			string text = dataObject == null ? null : dataObject.GetData(DataFormats.Text) as string;
			if (text == null || !text.StartsWith("<" + ROOT + ">"))
				return null;

			PatternInstanceElementCollection pasted = new PatternInstanceElementCollection();
			foreach (XmlElement node in GetStoredElements(text))
			{
				foreach (PatternInstanceElement parent in createParents(data))
				{
					PatternInstanceElement element = CreateFromXml(parent, node);
					parent.Children.AddElement(element);
					pasted.Add(element);
					break;
				}
			}
			return pasted;
		}

		/// <summary>
		/// Adds a copy of element (with its children) to newParent and returns it.
		/// </summary>
		public static PatternInstanceElement CopyElement(PatternInstanceElement newParent, PatternInstanceElement element)
		{
			PatternInstanceElement copy = element.CreateClone(newParent);
			newParent.Children.AddElement(copy);
			return copy;
		}

		private static IEnumerable<XmlElement> GetStoredElements(string data)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(data);
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
			{
				XmlElement element = node as XmlElement;
				if (element != null)
					yield return element;
			}
		}

		private static PatternInstanceElement CreateFromXml(PatternInstanceElement parent, XmlElement node)
		{
			PatternInstanceElement element = parent.Children.CreateChildElement(node.Name);
			element.FromXml(node, SerializationFormat.Clipboard);
			return element;
		}
	}
}
