using System;
using System.Collections.Generic;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts.WebForm;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The document of a web form part when it holds several forms:
	/// <code>
	/// &lt;MultiForm rootFormId="1"&gt;
	///   &lt;Versions&gt;&lt;Version type="html"&gt;15.0.0&lt;/Version&gt;...&lt;/Versions&gt;
	///   &lt;Form id="1" type="html"&gt;&lt;BODY&gt;...&lt;/BODY&gt;&lt;/Form&gt;
	///   &lt;Form id="2" type="layout"&gt;...&lt;/Form&gt;
	/// &lt;/MultiForm&gt;
	/// </code>
	/// Each Form holds one form element of the kind its type names; the root form is the one the
	/// object shows, and the others are its children. A document whose root is not MultiForm is a
	/// single html form of an earlier version.
	/// </summary>
	public static class MultiFormSerializer
	{
		private const string MULTIFORM = "MultiForm";
		private const string ROOT_FORM_ID = "rootFormId";
		private const string VERSIONS = "Versions";
		private const string VERSION = "Version";
		private const string FORM = "Form";
		private const string ID = "id";
		private const string TYPE = "type";

		/// <summary>
		/// A form of the document: its id, the handler of its kind and its form element.
		/// </summary>
		public class Form
		{
			private readonly int m_Id;
			private readonly IMultiFormHandler m_Handler;
			private readonly XmlElement m_Element;

			public Form(int id, IMultiFormHandler handler, XmlElement element)
			{
				m_Id = id;
				m_Handler = handler;
				m_Element = element;
			}

			public int Id
			{
				get { return m_Id; }
			}

			public IMultiFormHandler Handler
			{
				get { return m_Handler; }
			}

			public XmlElement Element
			{
				get { return m_Element; }
			}

			public void Import(KBObject kbObj, Version version, Action<string, MessageLevel, string> addError)
			{
				m_Handler.Import(kbObj, m_Element, version, addError);
			}

			public void Convert(KBObject kbObj, Version version)
			{
				m_Handler.Convert(kbObj, m_Element, version);
			}

			public void Export(KBObject kbObj)
			{
				m_Handler.Export(kbObj, m_Element);
			}
		}

		#region Writing by hand

		public static string BeginMultiFormXml(int rootFormId)
		{
			Dictionary<string, object> attributes = new Dictionary<string, object>();
			attributes.Add(ROOT_FORM_ID, rootFormId);
			return General.BeginTag(MULTIFORM, attributes);
		}

		public static string EndMultiFormXml()
		{
			return General.EndTag(MULTIFORM);
		}

		public static string BeginFormXml(int formId, IMultiFormHandler handler)
		{
			Dictionary<string, object> attributes = new Dictionary<string, object>();
			attributes.Add(ID, formId);
			attributes.Add(TYPE, handler.XmlTypeName);
			return General.BeginTag(FORM, attributes);
		}

		public static string EndFormXml()
		{
			return General.EndTag(FORM);
		}

		#endregion

		/// <summary>
		/// A new document holding one empty form of the handler's kind as its root form, stamped
		/// with the current versions. Without a handler the form is html.
		/// </summary>
		public static XmlDocument InitForm(IMultiFormHandler handler)
		{
			if (handler == null)
				handler = MultiForm.Html;

			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement(MULTIFORM);
			root.SetAttribute(ROOT_FORM_ID, "1");
			doc.AppendChild(root);

			XmlElement form = doc.CreateElement(FORM);
			form.SetAttribute(ID, "1");
			form.SetAttribute(TYPE, handler.XmlTypeName);
			root.AppendChild(form);

			XmlElement formElem = handler.CreateForm(null);
			if (formElem != null)
				form.AppendChild(doc.ImportNode(formElem, true));

			SetCurrentVersions(doc);
			return doc;
		}

		/// <summary>
		/// The forms of the document in document order. An earlier single html form is returned
		/// as form 1; an empty or missing document has none. Forms of an unknown type are read as
		/// html, as MultiForm.Get does.
		/// </summary>
		public static IEnumerable<Form> GetForms(XmlDocument doc)
		{
			if (doc == null || doc.DocumentElement == null)
				yield break;

			XmlElement root = doc.DocumentElement;
			if (root.Name != MULTIFORM)
			{
				yield return new Form(1, MultiForm.Html, root);
				yield break;
			}

			foreach (XmlNode node in root.ChildNodes)
			{
				XmlElement form = node as XmlElement;
				if (form == null || form.Name != FORM)
					continue;

				XmlElement formElem = null;
				foreach (XmlNode child in form.ChildNodes)
				{
					formElem = child as XmlElement;
					if (formElem != null)
						break;
				}
				if (formElem == null)
					continue;

				int id;
				int.TryParse(form.GetAttribute(ID), out id);
				yield return new Form(id, MultiForm.Get(form.GetAttribute(TYPE)), formElem);
			}
		}

		/// <summary>
		/// The version each kind of form was last written with, by type name; null for a
		/// document that records none.
		/// </summary>
		public static IDictionary<string, Version> GetVersions(XmlDocument doc)
		{
			XmlElement versions = GetVersionsElement(doc, false);
			if (versions == null)
				return null;

			Dictionary<string, Version> result = new Dictionary<string, Version>();
			foreach (XmlNode node in versions.SelectNodes(VERSION))
			{
				XmlElement elem = (XmlElement)node;
				Version version;
				if (Version.TryParse(elem.InnerText, out version))
					result[elem.GetAttribute(TYPE)] = version;
			}
			return result;
		}

		/// <summary>
		/// Stamps the current version of every kind of form that the document holds. An earlier
		/// single html form has no place for versions and is left as it is.
		/// </summary>
		public static void SetCurrentVersions(XmlDocument doc)
		{
			XmlElement versions = GetVersionsElement(doc, true);
			if (versions == null)
				return;

			versions.RemoveAll();
			HashSet<string> written = new HashSet<string>();
			foreach (Form form in GetForms(doc))
			{
				if (form.Handler == null || !written.Add(form.Handler.XmlTypeName))
					continue;
				XmlElement version = doc.CreateElement(VERSION);
				version.SetAttribute(TYPE, form.Handler.XmlTypeName);
				version.InnerText = form.Handler.Version.ToString();
				versions.AppendChild(version);
			}
		}

		private static XmlElement GetVersionsElement(XmlDocument doc, bool create)
		{
			if (doc == null || doc.DocumentElement == null || doc.DocumentElement.Name != MULTIFORM)
				return null;

			XmlElement versions = doc.DocumentElement.SelectSingleNode(VERSIONS) as XmlElement;
			if (versions == null && create)
			{
				versions = doc.CreateElement(VERSIONS);
				doc.DocumentElement.PrependChild(versions);
			}
			return versions;
		}

		/// <summary>
		/// A document whose root is a copy of the root form's element, with each child form that
		/// its handler can take in place expanded into it (children first). The stored document
		/// is not changed.
		/// </summary>
		public static XmlDocument ExpandForms(KBObject kbObj, XmlDocument doc, GetXmlOptions options)
		{
			XmlDocument result = new XmlDocument();
			if (doc == null || doc.DocumentElement == null)
				return result;

			Dictionary<int, Form> forms = new Dictionary<int, Form>();
			foreach (Form form in GetForms(doc))
				forms[form.Id] = form;

			int rootId = 1;
			if (doc.DocumentElement.Name == MULTIFORM)
				int.TryParse(doc.DocumentElement.GetAttribute(ROOT_FORM_ID), out rootId);

			Form rootForm;
			if (!forms.TryGetValue(rootId, out rootForm))
				return result;

			XmlElement root = (XmlElement)result.ImportNode(rootForm.Element, true);
			result.AppendChild(root);
			Expand(result, rootForm.Handler, root, forms, new HashSet<int> { rootId });
			return result;
		}

		private static void Expand(XmlDocument result, IMultiFormHandler handler, XmlElement formElem, IDictionary<int, Form> forms, HashSet<int> expanding)
		{
			foreach (KeyValuePair<int, string> child in new List<KeyValuePair<int, string>>(handler.GetChildren(formElem)))
			{
				Form childForm;
				// A form that refers back to one being expanded is left as its placeholder.
				if (!forms.TryGetValue(child.Key, out childForm) || !expanding.Add(child.Key))
					continue;

				XmlElement childElem = (XmlElement)result.ImportNode(childForm.Element, true);
				Expand(result, childForm.Handler, childElem, forms, expanding);
				handler.ExpandForm(formElem, child.Key, childElem);
				expanding.Remove(child.Key);
			}
		}
	}
}
