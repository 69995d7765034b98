/*
 * Wraps an XmlTextWriter and passes each call straight through to it. The only change is in
 * WriteElementString, which first replaces a null value with an empty string. The wrapper either
 * takes an existing writer or creates one for a file, and Close ends the wrapped writer in both
 * cases.
 */
using System;
using System.Xml;
using System.Text;

namespace Jalnora.ReverseEngineering.Data.Xml
{
	/// <summary>
	/// Summary description for DVGXmlWriter.
	/// </summary>
	public class DVGXmlWriter
	{
		private XmlTextWriter writer;	

		#region Constructors and Destructors
		public DVGXmlWriter(XmlTextWriter writer)
		{
			this.writer = writer;
		}

		/// <summary>
		/// Creates the writer for the given file path and encoding. This instance then owns it, and
		/// Close must be called to release the file.
		/// </summary>
		public DVGXmlWriter(string path, Encoding encoding)
		{
			writer = new XmlTextWriter(path, encoding);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Reads and writes go to the wrapped writer, so setting this changes indentation for all
		/// later output.
		/// </summary>
		public Formatting Formatting 
		{
			get{return writer.Formatting;}
			set{writer.Formatting = value;}
		}

		public string XmlLang
		{
			get{return writer.XmlLang;}
		}

		public XmlSpace XmlSpace
		{
			get{return writer.XmlSpace;}
		}

		public WriteState WriteState
		{
			get{return writer.WriteState;}
		}

		#endregion

		#region Methods
		/// <summary>
		/// Closes the wrapped writer, even when it was passed in by the caller.
		/// </summary>
		public void Close() 
		{
			writer.Close();	
		}

		public void Flush()
		{
			writer.Flush();
		}

		public string LookupPrefix(string ns)
		{
			return writer.LookupPrefix(ns);
		}

		public void WriteBase64(byte[] buffer, int index, int count)
		{
			writer.WriteBase64(buffer, index, count);
		}

		public void WriteBinHex(byte[] buffer, int index, int count)
		{
			writer.WriteBinHex(buffer, index, count);
		}

		public void WriteCData(string text)
		{
			writer.WriteCData(text);
		}

		public void WriteCharEntity(char ch)
		{
			writer.WriteCharEntity(ch);
		}

		public void WriteChars(char[] buffer, int index, int count)
		{
			writer.WriteChars(buffer, index, count);
		}

		public void WriteComment(string text)
		{
			writer.WriteComment(text);
		}

		public void WriteDocType(string name, string pubid, string sysid, string subset)
		{
			writer.WriteDocType(name, pubid, sysid, subset);
		}

		/// <summary>
		/// A null or empty value writes an element with empty content, so callers do not need to
		/// check for null first.
		/// </summary>
		public void WriteElementString(string localName, string value)
		{
			writer.WriteElementString(localName, XmlEscaped(value));
		}

		public void WriteEndAttribute()
		{
			writer.WriteEndAttribute();
		}

		public void WriteEndDocument()
		{
			writer.WriteEndDocument();
		}

		public void WriteEndElement()
		{
			writer.WriteEndElement();
		}

		public void WriteEntityRef(string name)
		{
			writer.WriteEntityRef(name);
		}

		public void WriteFullEndElement()
		{
			writer.WriteFullEndElement();
		}

		public void WriteName(string name)
		{
			writer.WriteName(name);
		}

		public void WriteProcessingInstruction(string name, string text)
		{
			writer.WriteProcessingInstruction(name, text);
		}

		public void WriteQualifiedName(string localName, string ns)
		{
			writer.WriteQualifiedName(localName, ns);
		}

		public void WriteRaw(string data)
		{
			writer.WriteRaw(data);
		}

		public void WriteRaw(char[] buffer, int index, int count)
		{
			writer.WriteRaw(buffer, index, count);
		}

		public void WriteStartAttribute(string prefix, string localName, string ns)
		{
			writer.WriteStartAttribute(prefix, localName, ns);
		}

		public void WriteStartDocument(bool standalone)
		{
			writer.WriteStartDocument(standalone);
		}

		public void WriteStartDocument()
		{
			writer.WriteStartDocument();
		}

		public void WriteStartElement(string localName)
		{
			writer.WriteStartElement(localName);
		}

		public void WriteStartElement(string prefix, string localName, string ns)
		{
			writer.WriteStartElement(prefix, localName, ns);
		}

		public void WriteString(string text)
		{
			writer.WriteString(text);
		}

		public void WriteSurrogateCharEntity(char lowChar, char highChar)
		{
			writer.WriteSurrogateCharEntity(lowChar, highChar);
		}

		public void WriteNmToken(string name)
		{
			writer.WriteNmToken(name);
		}

		public void WriteWhitespace(string ws)
		{
			writer.WriteWhitespace(ws);
		}

		/// <summary>
		/// Returns an empty string for null or empty input and otherwise returns the text
		/// unchanged. Escaping of characters such as '&lt;' is left to
		/// XmlTextWriter.WriteElementString.
		/// </summary>
		private string XmlEscaped(string text)
		{
			if (text == null || text.Equals(""))
				return "";
			return text;
		}
		#endregion

	}
}
