using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Resources;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// A devices layout used as the form of a web object: its panel element lives in an instance of
	/// the devices pattern owned by the web object, loaded from and saved to the object's layout form.
	/// Elements and properties of such an instance are a web layout's.
	/// As an IMultiFormHandler it is the "layout" kind of form of a multi-form web form (039's
	/// MultiForm.Layout creates it by name): the form's content is its panel element, a "detail" as
	/// the pattern writes it (the panel's layout holds the controls; an "html" control of it refers to
	/// a nested form by its formId).
	/// </summary>
	public class WebLayoutHandler : IMultiFormHandler
	{
		private const string PANEL = "detail";
		private const string HTML = "html";
		private const string FORM_ID = "formId";
		private const string FORM_TYPE = "formType";
		private const string CONTROL_NAME = "controlName";
		private const string FORM_TYPE_LAYOUT = "Layout";
		// The main table's name, as the control name resolver names a table right under a layout.
		private const string MAIN_TABLE = "MainTable";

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
		/// The panel element of the layout form given, in the level of a new devices instance owned by
		/// kbObj (as the SD panel part makes its instance: level, then the panel); a panel without a
		/// layout gets one through the factory.
		/// </summary>
		public static PatternInstanceElement LoadPanelElement(KBObject kbObj, IPatternElementFactory factory, XmlElement formElem)
		{
			PatternInstance instance = new PatternInstance(kbObj.Model, WorkWithDevicesPattern.Id);
			instance.OwnerObject = kbObj;

			PatternInstanceElement level = instance.PatternPart.RootElement.Children.AddNewElement("level");
			PatternInstanceElement panel = level.Children.CreateChildElement(formElem.Name);
			panel.FromXml(formElem, SerializationFormat.ImportExport);
			level.Children.AddElement(panel);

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

		/// <summary>
		/// The panel element of a form: the form element's panel child when it holds one (a form of
		/// the multi-form document, as MultiFormSerializer hands it), else the form element itself (a
		/// form as CreateForm makes it and the layout editor loads it).
		/// </summary>
		private static XmlElement GetPanelXml(XmlElement formElem)
		{
			return formElem.Name == PANEL ? formElem : (formElem.SelectSingleNode(PANEL) as XmlElement ?? formElem);
		}

		private static XmlElement GetHtmlElement(XmlElement formElem, int formId)
		{
			return formElem.SelectSingleNode(string.Format(CultureInfo.InvariantCulture, ".//{0}[@{1}={2}]", HTML, FORM_ID, formId)) as XmlElement;
		}

		#region IMultiFormHandler Members

		/// <summary>
		/// The version of the devices instances (the pattern's instance specification), which the
		/// layout forms are written with; null while the pattern is not loaded.
		/// </summary>
		public Version Version
		{
			get
			{
				Jalnora.Packages.Patterns.Definition.PatternDefinition definition = WorkWithDevicesPattern.Definition;
				return definition == null ? null : definition.InstanceSpecification.Version;
			}
		}

		public string XmlTypeName
		{
			get { return "layout"; }
		}

		public Image Image
		{
			get { return Images.LayoutPart.ToBitmap(); }
		}

		public System.Windows.Forms.Control GetEditor()
		{
			return new Editor.WebLayoutEditor();
		}

		/// <summary>
		/// A new form is a panel whose layout holds an empty main table, named through the callback,
		/// in its own document.
		/// </summary>
		public XmlElement CreateForm(MultiForm_GetUniqueControlName getUniqueControlName)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement panel = doc.CreateElement(PANEL);
			XmlElement table = doc.CreateElement("table");
			table.SetAttribute(CONTROL_NAME, getUniqueControlName(MAIN_TABLE));
			panel.AppendChild(doc.CreateElement("layout")).AppendChild(table);
			doc.AppendChild(panel);
			return panel;
		}

		public IEnumerable<KeyValuePair<int, string>> GetChildren(XmlElement formElem)
		{
			foreach (XmlElement elem in formElem.SelectNodes(".//" + HTML))
			{
				int formId;
				if (int.TryParse(elem.GetAttribute(FORM_ID), NumberStyles.Integer, CultureInfo.InvariantCulture, out formId) && formId > 0)
					yield return new KeyValuePair<int, string>(formId, elem.GetAttribute(CONTROL_NAME));
			}
		}

		/// <summary>
		/// The child goes in a new row of the main table, as an html control that refers to it by
		/// its formId (of form type Layout when it is a layout form, as the layout factory makes one).
		/// </summary>
		public void AddChild(XmlElement formElem, int formId, string controlName, IMultiFormHandler childHandler, XmlElement childFormElem)
		{
			XmlElement panel = GetPanelXml(formElem);
			XmlDocument doc = panel.OwnerDocument;
			XmlElement table = panel.SelectSingleNode("layout/table") as XmlElement;
			if (table == null)
			{
				XmlElement layout = panel.SelectSingleNode("layout") as XmlElement ?? (XmlElement)panel.AppendChild(doc.CreateElement("layout"));
				table = (XmlElement)layout.AppendChild(doc.CreateElement("table"));
			}
			XmlElement html = doc.CreateElement(HTML);
			html.SetAttribute(CONTROL_NAME, controlName);
			html.SetAttribute(FORM_ID, formId.ToString(CultureInfo.InvariantCulture));
			if (childHandler == this)
				html.SetAttribute(FORM_TYPE, FORM_TYPE_LAYOUT);
			table.AppendChild(doc.CreateElement("row")).AppendChild(doc.CreateElement("cell")).AppendChild(html);
		}

		public void ReplaceChild(XmlElement formElem, int formId, int newFormId)
		{
			XmlElement html = GetHtmlElement(formElem, formId);
			if (html != null)
				html.SetAttribute(FORM_ID, newFormId.ToString(CultureInfo.InvariantCulture));
		}

		public void RemoveChild(XmlElement formElem, int formId)
		{
			XmlElement html = GetHtmlElement(formElem, formId);
			if (html != null)
				html.ParentNode.RemoveChild(html);
		}

		/// <summary>
		/// An html form is converted into the layout's main table (WebLayoutConverter).
		/// </summary>
		public void ConvertForm(KBObject kbObj, XmlElement formElem, IMultiFormHandler sourceHandler, XmlElement sourceFormElem)
		{
			if (sourceHandler == MultiForm.Html)
				WebLayoutConverter.ConvertFromHtml(kbObj, sourceFormElem, GetPanelXml(formElem));
		}

		/// <summary>
		/// The child form's content is put in the html control that refers to it.
		/// </summary>
		public bool ExpandForm(XmlElement formElem, int childFormId, XmlElement childFormElem)
		{
			XmlElement html = GetHtmlElement(formElem, childFormId);
			if (html == null)
				return false;
			foreach (XmlNode node in new List<XmlNode>(childFormElem.ChildNodes.Cast<XmlNode>()))
				html.AppendChild(html.OwnerDocument.ImportNode(node, true));
			return true;
		}

		public string GetXml(KBObject kbObj, XmlElement formElem, GetXmlOptions options)
		{
			XmlElement panel = GetPanelXml(formElem);
			return options.IncludeBody ? panel.OuterXml : panel.InnerXml;
		}

		/// <summary>
		/// A form written with an earlier version of the instances goes through the steps of the
		/// pattern's instance version adapter since that version.
		/// </summary>
		public void Convert(KBObject kbObj, XmlElement formElem, Version version)
		{
			Version current = Version;
			if (version == null || current == null || version >= current)
				return;
			XmlElement panelXml = GetPanelXml(formElem);
			PatternInstanceElement panel = LoadPanelElement(kbObj, null, panelXml);
			IPatternVersionAdapter adapter = new InstanceVersionAdapter();
			if (adapter.ConvertAfterRead(panel.Instance, null, version, current))
				SavePanelElement(panel, panelXml);
		}

		/// <summary>
		/// The imported form is read as the panel of the object and written back; a form the
		/// pattern cannot read is reported.
		/// </summary>
		public void Import(KBObject kbObj, XmlElement formElem, Version version, Action<string, MessageLevel, string> addError)
		{
			XmlElement panelXml = GetPanelXml(formElem);
			PatternInstanceElement panel;
			try
			{
				panel = LoadPanelElement(kbObj, null, panelXml);
			}
			catch (PatternException e)
			{
				addError(e.Message, MessageLevel.Error, null);
				return;
			}
			SavePanelElement(panel, panelXml);
		}

		/// <summary>
		/// Nothing to do: the form is kept in the export format (SavePanelElement writes it
		/// ImportExport, references by name).
		/// </summary>
		public void Export(KBObject kbObj, XmlElement formElem)
		{
		}

		/// <summary>
		/// A form is empty while its layout holds no cell.
		/// </summary>
		public bool IsEmpty(XmlElement formElem)
		{
			return GetPanelXml(formElem).SelectSingleNode(".//cell") == null;
		}

		public IEnumerable<string> GetControlNames(KBObject kbObj, XmlElement formElem)
		{
			foreach (IGxControl control in GetControls(kbObj, formElem, false))
			{
				if (!string.IsNullOrEmpty(control.Name))
					yield return control.Name;
			}
		}

		public IEnumerable<IGxControl> GetControls(KBObjectPart webForm, XmlElement formElem, bool includeForm)
		{
			return GetControls(webForm.KBObject, formElem, includeForm);
		}

		private static IEnumerable<IGxControl> GetControls(KBObject kbObj, XmlElement formElem, bool includeForm)
		{
			return WorkWithDevicesSources.GetWebControls(LoadPanelElement(kbObj, null, GetPanelXml(formElem)), includeForm);
		}

		#endregion
	}
}
