/*
 * Converts a list of business process documents to and from XML text for property editing and
 * storage, accepting plain strings, KMString or StringStorage values. ConvertTo writes one outer
 * Documents element holding one Document element per item, and ConvertFrom walks that same shape
 * with a forward-only reader, building one BusinessProcessDocument per Document element. The
 * source or destination type picks the serialization overload, so a KMString value is read and
 * written through the KMString-typed calls.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Text;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Converters;
using Jalnora.Architecture.Common.Objects;


namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
	public class BusinessProcessDocumentListConverter : TypeConverter
	{
		#region Overrided methods

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) 
		{
			return (sourceType == typeof(string) || sourceType == typeof(KMString) || sourceType == typeof(StringStorage));
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return (destinationType == typeof(string) || destinationType == typeof(KMString) || destinationType == typeof(StringStorage));
		}

		/// <summary>
		/// A null value gives null, but blank or whitespace-only text gives an empty list rather
		/// than null.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{			
			BusinessProcessDocumentList docList = new BusinessProcessDocumentList();
			if (value == null)
				return null;

			if (value.ToString().Trim() == string.Empty)
				return docList;

			BusinessProcessDocument rel;			
			StringReader stringReader = new StringReader(value.ToString());			
			XmlTextReader xmlTextReader = new XmlTextReader(stringReader);
			xmlTextReader.WhitespaceHandling = WhitespaceHandling.Significant;
			xmlTextReader.XmlResolver = null;

			// The first read steps onto the opening outer element and the second steps past it, so
			// the loop starts among the child nodes of input shaped like ConvertTo's output.
			xmlTextReader.Read();
			xmlTextReader.Read();

			bool endReading = false;

			// The loop stops at the outer end tag or at end of input, so text with no closing
			// outer element still returns the documents read so far.
			while (!endReading && !xmlTextReader.EOF)
			{
				switch (xmlTextReader.NodeType) 
				{
					case XmlNodeType.Element: 
						if (xmlTextReader.Name == Consts.DOCUMENT_TAG) 
						{	
							rel = new BusinessProcessDocument();
							// The model from the context is set before deserializing, so the
							// document has it while reading its own content.
							rel.SetPropertyValue("Model", ConverterHelper.GetModelFromContext(context));
							// ReadInnerXml moves the reader past the element's end tag, which is
							// why this branch needs no separate Read to advance.
							if (value.GetType() == typeof(KMString))
								rel.DeserializeFromXml<KMString>(xmlTextReader.ReadInnerXml());
							else if (value.GetType() == typeof(StringStorage))
								rel.DeserializeFromXml<StringStorage>(xmlTextReader.ReadInnerXml());
							else
								rel.DeserializeFromXml(xmlTextReader.ReadInnerXml());
							docList.Add(rel);
						}
						else
							xmlTextReader.Read();
						break;
					// End tags of other elements are skipped; only the outer end tag ends reading.
					case XmlNodeType.EndElement: 
						if (xmlTextReader.Name == Consts.DOCUMENTS_TAG)
							endReading = true;
						else
							xmlTextReader.Read();
						break;
					default:
						xmlTextReader.Read();
						break;
				}
			}
			return docList;
		}

		/// <summary>
		/// A null or non-list value still yields an empty outer element, so the result is never
		/// null.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{			
			BusinessProcessDocumentList docList = value as BusinessProcessDocumentList;			
			StringBuilder sb = new StringBuilder();			
			StringWriter stringWriter = new StringWriter(sb);
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
			xmlWriter.Indentation = 3;
            xmlWriter.WriteStartElement(Consts.DOCUMENTS_TAG);
            if (docList != null)
            foreach (BusinessProcessDocument doc in docList)
            {
                xmlWriter.WriteStartElement(Consts.DOCUMENT_TAG);
                if (destinationType == typeof(KMString))
                    doc.SerializeToXml<KMString>(xmlWriter);
                else if (destinationType == typeof(StringStorage))
                    doc.SerializeToXml<StringStorage>(xmlWriter);
                else
                    xmlWriter.WriteRaw(doc.SerializeToXml());
                xmlWriter.WriteEndElement();
            }
			xmlWriter.WriteEndElement();
			// The built text is returned as a string whatever the destination type.
			return sb.ToString();
		}
		#endregion
	}
}
