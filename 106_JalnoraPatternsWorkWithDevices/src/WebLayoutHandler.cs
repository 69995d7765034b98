using System.Xml;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// A devices layout used as the form of a web object: its panel element lives in an instance of
	/// the devices pattern owned by the web object, loaded from and saved to the object's layout form.
	/// Elements and properties of such an instance are a web layout's.
	/// (The IMultiFormHandler side, through which 039's MultiForm reaches it, is not written yet.)
	/// </summary>
	public class WebLayoutHandler
	{
		/// <summary>
		/// Whether the element belongs to a web layout: its instance's owner object has a web form
		/// (as the instance version adapter tells a web layout).
		/// </summary>
		public static bool IsWebLayout(PatternInstanceElement element)
		{
			PatternInstance instance = element == null ? null : element.Instance as PatternInstance;
			KBObject owner = instance == null ? null : instance.OwnerObject;
			return owner != null && owner.Parts.ContainsKey(typeof(WebFormPart).GUID);
		}

		/// <summary>
		/// Whether the properties are an element's of a web layout (the element's attributes, or a
		/// property manager over them).
		/// </summary>
		public static bool IsWebLayout(IPropertyBag properties)
		{
			PatternInstanceElementAttributes attributes = properties as PatternInstanceElementAttributes;
			if (attributes == null)
			{
				PropertyManager manager = properties as PropertyManager;
				if (manager != null)
					attributes = manager.Owner as PatternInstanceElementAttributes;
			}
			return attributes != null && IsWebLayout(attributes.Element);
		}

		/// <summary>
		/// The panel element of the layout form given, in a new devices instance owned by kbObj; a
		/// panel without a layout gets one through the factory.
		/// </summary>
		public static PatternInstanceElement LoadPanelElement(KBObject kbObj, IPatternElementFactory factory, XmlElement formElem)
		{
			PatternInstance instance = new PatternInstance(kbObj.Model, WorkWithDevicesPattern.Id);
			instance.OwnerObject = kbObj;

			PatternInstanceElement root = instance.PatternPart.RootElement;
			PatternInstanceElement panel = root.Children.CreateChildElement(formElem.Name);
			panel.FromXml(formElem, SerializationFormat.ImportExport);
			root.Children.AddElement(panel);

			if (panel.SelectSingleElement("layout") == null && factory != null)
				factory.AddNewElement(panel, "layout");

			return panel;
		}

		/// <summary>
		/// The layout form of the panel element: a document whose root is the panel.
		/// </summary>
		public static XmlDocument SavePanelElement(PatternInstanceElement panel)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement formElem = doc.CreateElement(panel.Name);
			doc.AppendChild(formElem);
			panel.ToXml(formElem, SerializationFormat.ImportExport);
			return doc;
		}

		/// <summary>
		/// Writes the panel element into the layout form element given, replacing what it held.
		/// </summary>
		public static void SavePanelElement(PatternInstanceElement panel, XmlElement formElem)
		{
			formElem.RemoveAll();
			panel.ToXml(formElem, SerializationFormat.ImportExport);
		}
	}
}
