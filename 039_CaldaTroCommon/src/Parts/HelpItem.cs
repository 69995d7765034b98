/*
 * Holds help text per language and serializes it as UTF-8 XML. HelpItem stores the HTML body text
 * for one language, remembers that language's code page, and builds an HTML document from the text
 * on demand. HelpItemsCollection maps language key text to HelpItem, reads and writes a Help/Item
 * XML layout with the content in CDATA, and forwards content changes to its data-changed event. On
 * load, each item's language must resolve to a knowledge base object in the part's model, or the
 * item is dropped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.ProgressStates;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Collections;
using Comzept.Genesis.NetRix.ComInterop.Interop;

namespace CaldaTro.Common.Parts
{
	[Serializable]
	public class HelpItem : IBaseItemModifiable
	{
		KBModel m_Model;
		HelpPart m_Parent;
		KBObjectReference m_LanguageReference;
		int m_CodePage;
		string m_Content;
		HTMLDocument m_HtmlDoc;

		public HelpItem(HelpPart parent, KBObjectReference language)
		{
			// Parent or model must be assigned before Language, because the Language setter uses
			// Model to look up the language object.
			Parent = parent;
			Language = language;

			m_Content = string.Empty;
		}

		public HelpItem(KBModel model, KBObjectReference language)
		{
			m_Model = model;
			Language = language;

			m_Content = string.Empty;
		}

		internal KBModel Model
		{
			get
			{
				// The parent part's model takes priority, so the model passed to the second
				// constructor is used only when there is no parent.
				return (Parent != null) ? Parent.Model : m_Model;
			}
		}

		internal HelpPart Parent
		{
			get
			{
				return m_Parent;
			}
			set
			{
				m_Parent = value;
			}
		}

		[KmwElement()]
		public KBObjectReference Language
		{
			get
			{
				return m_LanguageReference;
			}
			internal set
			{
				m_LanguageReference = value;
				// Reads the language object's "Codepage" property. A reference that does not
				// resolve in Model would make GetKBObject's result null before the property is
				// read.
				CodePage = m_LanguageReference.GetKBObject(Model).GetPropertyValue<int>("Codepage");
			}
		}

		public int CodePage
		{
			get
			{
				return m_CodePage;
			}
			internal set
			{
				m_CodePage = value;
			}
		}

		[KmwElement()]
		public string Content
		{
			get
			{
				return m_Content;
			}
			set
			{
				// Null and empty are treated as the same value, so changing one to the other does
				// not raise DataChanged.
				if (string.IsNullOrEmpty(m_Content) && string.IsNullOrEmpty(value))
					return;
				
				if (m_Content != value)
				{
					m_Content = value;
					// Clearing the cached document makes the next HtmlContent read rebuild it from
					// the new text.
					m_HtmlDoc = null;
					OnDataChanged();
				}
			}
		}

		public IHTMLDocument2 HtmlContent
		{
			get
			{
				if (m_HtmlDoc == null)
				{
					// The document is created lazily and cached, InitNew prepares an empty
					// document, and the body is then filled with Content.
					m_HtmlDoc = new HTMLDocument();
					IHTMLDocument2 doc = m_HtmlDoc;
					if (doc != null)
					{
						((IPersistStreamInit)doc).InitNew();
						IHTMLElement body = doc.GetBody();
						if (body != null)
							body.SetInnerHTML(Content);
					}
					else
						m_HtmlDoc = null;
				}

				return m_HtmlDoc;
			}
			set
			{
				// A null document clears the content. A document without a body leaves the content
				// unchanged.
				if (value == null)
				{
					Content = null;
					return;
				}

				IHTMLElement body = value.GetBody();
				if (body != null)
					Content = body.GetInnerHTML();
			}
		}

		public event EventHandler DataChanged;

		void OnDataChanged()
		{
			if (DataChanged != null)
			{
				DataChanged(this, new EventArgs());
			}
		}
	}

	public class HelpItemsCollection : BaseDictionary<string, HelpItem>
	{
		/// <summary>
		/// Turns stored language key text back into KBObjectReference values in FromByteArray.
		/// </summary>
		private readonly System.ComponentModel.TypeConverter m_converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(KBObjectReference));

		#region ctor

		public HelpItemsCollection()
		{
		}

		public HelpItemsCollection(IDictionary<string, HelpItem> items)
			: base(items)
		{
		}

		#endregion

		public void OnContentChanged(EventArgs e)
		{
			OnDataChanged(this, e);
		}

		internal System.ComponentModel.TypeConverter Converter
		{
			get
			{
				return m_converter;
			}
		}



		private static string GetText(XmlNode node, string name)
		{
			return node.SelectSingleNode(name).InnerText;
		}

		private static string GetCDataValue(XmlNode node, string query)
		{
			XmlNode c = node.SelectSingleNode(query);
			// Returns the text only when the first child of the node is a CDATA section; a missing
			// node, no children, or plain text gives an empty string.
			if (c != null && c.ChildNodes.Count > 0 && c.ChildNodes[0] is XmlCDataSection)
				return ((XmlCDataSection)c.ChildNodes[0]).Value;
			return string.Empty;
		}

		/// <summary>
		/// A StringWriter reports UTF-16 by default; overriding Encoding makes XmlWriter declare
		/// the encoding given here in the XML declaration.
		/// </summary>
		private class Utf8StringWriter : System.IO.StringWriter
		{
			Encoding m_Encoding;
			public Utf8StringWriter(Encoding encoding)
			{
				m_Encoding = encoding;
			}
			public override Encoding Encoding
			{
				get { return m_Encoding; }
			}
		}

		/// <summary>
		/// No byte order mark is written, and decoding throws on invalid UTF-8 bytes instead of
		/// substituting characters.
		/// </summary>
		static Encoding m_Encoding = new UTF8Encoding(false, true);

		/// <summary>
		/// Only XmlException is caught, so badly formed XML leaves whatever items were already
		/// added. Invalid UTF-8 raises its decoding exception to the caller. Items are keyed by the
		/// language's EntityKey text.
		/// </summary>
		internal void FromByteArray(HelpPart part, byte[] data)
		{
			if (data != null && data.Length > 0)
			{
				try
				{
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					doc.LoadXml(m_Encoding.GetString(data));
					System.ComponentModel.ITypeDescriptorContext ctx = new Jalnora.Common.Properties.TypeDescriptorContext(null, part.Model);
					foreach (XmlNode node in doc.SelectNodes("Help/Item"))
					{
						KBObjectReference lang = (m_converter.ConvertFrom(ctx, System.Globalization.CultureInfo.InvariantCulture, new Jalnora.Common.Properties.StringStorage(GetText(node, "LanguageReference"))) as KBObjectReference);
						if (lang != null && lang.GetKBObject(part.Model) != null)
						{
							HelpItem item = new HelpItem(part, lang);
							item.Content = GetCDataValue(node, "Content");

							Add(lang.EntityKey.ToString(), item);
						}
					}
				}
				catch (XmlException)
				{ }
			}
		}

		internal byte[] ToByteArray()
		{
			byte[] result;

			// The XML is built as a string and then encoded with the same strict UTF-8 encoding,
			// so the declared encoding and the bytes agree.
			using (StringWriter sw = new Utf8StringWriter(m_Encoding))
			{
				using (XmlWriter writer = XmlWriter.Create(sw))
				{
					writer.WriteStartDocument();
					writer.WriteStartElement("Help");
					foreach (HelpItem item in Values)
					{
						writer.WriteStartElement("Item");
						writer.WriteStartElement("Content");
						writer.WriteCData(item.Content);
						writer.WriteEndElement();
						// A missing language or key is written as an empty element; on reload such
						// an item does not resolve and is skipped.
						writer.WriteElementString("LanguageReference", item.Language != null && item.Language.EntityKey != null ? item.Language.EntityKey.ToString() : string.Empty);
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
					writer.WriteEndDocument();
				}

				result = m_Encoding.GetBytes(sw.ToString());
			}
			return result;
		}

	}
}
