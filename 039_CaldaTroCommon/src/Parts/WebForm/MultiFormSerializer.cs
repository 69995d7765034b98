using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Parts.WebForm;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The stored form of a multi-form web part: several forms, each of a kind (HTML, layout)
	/// with the handler of that kind, one of them the root, the others nested in it by id.
	/// <code>
	/// &lt;GxMultiForm rootFormId="1"&gt;
	///   &lt;Versions&gt;&lt;Version type="html" value="1.0"/&gt;...&lt;/Versions&gt;
	///   &lt;Form id="1" type="html"&gt; the form's own XML &lt;/Form&gt;
	///   &lt;Form id="2" type="layout"&gt; ... &lt;/Form&gt;
	/// &lt;/GxMultiForm&gt;
	/// </code>
	/// A document with another root (a web form of an older version) is a single HTML form.
	/// </summary>
	public static class MultiFormSerializer
	{
		public const string MultiFormTag = "GxMultiForm";
		public const string FormTag = "Form";
		const string VersionsTag = "Versions";
		const string VersionTag = "Version";
		const string RootFormIdAttribute = "rootFormId";
		const string IdAttribute = "id";
		const string TypeAttribute = "type";
		const string ValueAttribute = "value";

		/// <summary>
		/// One form of the document with the handler of its kind.
		/// </summary>
		public class Form
		{
			internal Form(int id, IMultiFormHandler handler, XmlElement element)
			{
				Id = id;
				Handler = handler;
				Element = element;
			}

			public int Id { get; private set; }
			public IMultiFormHandler Handler { get; private set; }
			public XmlElement Element { get; private set; }

			public void Import(KBObject kbObj, Version version, Action<string, MessageLevel, string> addError)
			{
				Handler.Import(kbObj, Element, version, addError);
			}

			public void Convert(KBObject kbObj, Version version)
			{
				Handler.Convert(kbObj, Element, version);
			}

			public void Export(KBObject kbObj)
			{
				Handler.Export(kbObj, Element);
			}
		}

		#region Writing the text of a document

		public static string BeginMultiFormXml(int rootFormId)
		{
			return string.Format(CultureInfo.InvariantCulture, "<{0} {1}=\"{2}\">", MultiFormTag, RootFormIdAttribute, rootFormId);
		}

		public static string EndMultiFormXml()
		{
			return "</" + MultiFormTag + ">";
		}

		public static string BeginFormXml(int formId, IMultiFormHandler handler)
		{
			return string.Format(CultureInfo.InvariantCulture, "<{0} {1}=\"{2}\" {3}=\"{4}\">", FormTag, IdAttribute, formId, TypeAttribute, handler.XmlTypeName);
		}

		public static string EndFormXml()
		{
			return "</" + FormTag + ">";
		}

		#endregion

		/// <summary>
		/// A new document with one root form of the given kind, as its handler creates it, stamped
		/// with the current versions.
		/// </summary>
		public static XmlDocument InitForm(IMultiFormHandler handler)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement(MultiFormTag);
			root.SetAttribute(RootFormIdAttribute, "1");
			doc.AppendChild(root);

			XmlElement form = doc.CreateElement(FormTag);
			form.SetAttribute(IdAttribute, "1");
			form.SetAttribute(TypeAttribute, handler.XmlTypeName);
			root.AppendChild(form);

			int counter = 0;
			XmlElement content = handler.CreateForm(baseName => baseName + (++counter).ToString(CultureInfo.InvariantCulture));
			if (content != null)
				form.AppendChild(doc.ImportNode(content, true));

			SetCurrentVersions(doc);
			return doc;
		}

		static bool IsMultiForm(XmlDocument doc)
		{
			return doc != null && doc.DocumentElement != null && doc.DocumentElement.Name == MultiFormTag;
		}

		/// <summary>
		/// The forms of the document in document order; a document of an older version is one HTML
		/// form whose element is the document element. An empty document has no forms.
		/// </summary>
		public static IEnumerable<Form> GetForms(XmlDocument doc)
		{
			if (doc == null || doc.DocumentElement == null)
				yield break;
			if (!IsMultiForm(doc))
			{
				yield return new Form(1, MultiForm.Html, doc.DocumentElement);
				yield break;
			}
			foreach (XmlElement element in doc.DocumentElement.SelectNodes(FormTag))
			{
				int id;
				int.TryParse(element.GetAttribute(IdAttribute), NumberStyles.Integer, CultureInfo.InvariantCulture, out id);
				yield return new Form(id, MultiForm.Get(element.GetAttribute(TypeAttribute)), element);
			}
		}

		/// <summary>
		/// The version each kind of form was saved with, by kind; null when the document records
		/// none (it is older than versions).
		/// </summary>
		public static IDictionary<string, Version> GetVersions(XmlDocument doc)
		{
			if (!IsMultiForm(doc))
				return null;
			XmlNodeList nodes = doc.DocumentElement.SelectNodes(VersionsTag + "/" + VersionTag);
			if (nodes.Count == 0)
				return null;
			Dictionary<string, Version> versions = new Dictionary<string, Version>();
			foreach (XmlElement node in nodes)
			{
				Version version;
				if (Version.TryParse(node.GetAttribute(ValueAttribute), out version))
					versions[node.GetAttribute(TypeAttribute)] = version;
			}
			return versions;
		}

		/// <summary>
		/// Records the current version of every kind of form in the document.
		/// </summary>
		public static void SetCurrentVersions(XmlDocument doc)
		{
			if (!IsMultiForm(doc))
				return;
			XmlElement root = doc.DocumentElement;
			XmlElement versions = root.SelectSingleNode(VersionsTag) as XmlElement;
			if (versions == null)
			{
				versions = doc.CreateElement(VersionsTag);
				root.PrependChild(versions);
			}
			versions.RemoveAll();
			foreach (IMultiFormHandler handler in GetForms(doc).Select(f => f.Handler).Distinct())
			{
				if (handler == null || handler.Version == null)
					continue;
				XmlElement version = doc.CreateElement(VersionTag);
				version.SetAttribute(TypeAttribute, handler.XmlTypeName);
				version.SetAttribute(ValueAttribute, handler.Version.ToString());
				versions.AppendChild(version);
			}
		}

		/// <summary>
		/// The root form with every nested form put in its place, as one document whose element is
		/// the root form's content. The stored document is not changed. A document of an older
		/// version is returned as it is.
		/// </summary>
		public static XmlDocument ExpandForms(KBObject kbObj, XmlDocument doc, GetXmlOptions options)
		{
			if (!IsMultiForm(doc))
				return doc;

			Dictionary<int, Form> forms = GetForms(doc).ToDictionary(f => f.Id);
			int rootId;
			int.TryParse(doc.DocumentElement.GetAttribute(RootFormIdAttribute), NumberStyles.Integer, CultureInfo.InvariantCulture, out rootId);
			Form root;
			if (!forms.TryGetValue(rootId, out root))
				root = forms.Values.FirstOrDefault();

			XmlDocument result = new XmlDocument();
			if (root == null)
				return result;

			XmlElement expanded = Expand(result, root, forms, new HashSet<int>());
			XmlElement content = expanded.ChildNodes.OfType<XmlElement>().FirstOrDefault() ?? expanded;
			result.AppendChild(content.ParentNode == expanded ? expanded.RemoveChild(content) : content);
			return result;
		}

		static XmlElement Expand(XmlDocument target, Form form, IDictionary<int, Form> forms, HashSet<int> path)
		{
			XmlElement copy = (XmlElement)target.ImportNode(form.Element, true);
			path.Add(form.Id);
			foreach (KeyValuePair<int, string> child in form.Handler.GetChildren(form.Element).ToList())
			{
				Form childForm;
				// A form nested in itself, directly or not, is left unexpanded.
				if (path.Contains(child.Key) || !forms.TryGetValue(child.Key, out childForm))
					continue;
				XmlElement childCopy = Expand(target, childForm, forms, path);
				form.Handler.ExpandForm(copy, child.Key, childCopy);
			}
			path.Remove(form.Id);
			return copy;
		}
	}
}
