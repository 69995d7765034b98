// Stand-in for the GotDotNet XPathReader library (not served by any registry). It reads forward through an
// XmlReader and matches each node against location paths of the forms the project uses: absolute element paths
// ("/ExportFile/KMW/Path"), relative ones ("KMW/Path", matched at the end of the current element path) and a
// root-level comment ("/comment()").
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace GotDotNet.XPath
{
	/// <summary>
	/// The location paths a reader matches; Add returns the index that Match takes.
	/// </summary>
	public class XPathCollection
	{
		readonly List<string> m_Paths = new List<string>();

		public int Add(string path)
		{
			m_Paths.Add(path);
			return m_Paths.Count - 1;
		}

		public int Count
		{
			get { return m_Paths.Count; }
		}

		public string this[int index]
		{
			get { return m_Paths[index]; }
		}
	}

	public class XPathReader : XmlReader
	{
		readonly XmlReader m_Reader;
		readonly XPathCollection m_Paths;
		readonly List<string> m_Elements = new List<string>();
		readonly int m_BaseDepth;

		public XPathReader(XmlReader reader, XPathCollection paths)
		{
			m_Reader = reader;
			m_Paths = paths;
			m_BaseDepth = reader.ReadState == ReadState.Initial ? 0 : reader.Depth;
			// A reader already on an element starts inside it: its paths begin with that element.
			if (reader.NodeType == XmlNodeType.Element)
				m_Elements.Add(reader.LocalName);
		}

		public XPathReader(string file, string path)
			: this(XmlReader.Create(file), Single(path))
		{
		}

		public XPathReader(TextReader input, string path)
			: this(XmlReader.Create(input), Single(path))
		{
		}

		static XPathCollection Single(string path)
		{
			XPathCollection paths = new XPathCollection();
			paths.Add(path);
			return paths;
		}

		/// <summary>
		/// True when the current node matches the path at that index (a negative index matches nothing).
		/// </summary>
		public bool Match(int index)
		{
			if (index < 0 || index >= m_Paths.Count)
				return false;
			string path = m_Paths[index];
			if (path.EndsWith("comment()", StringComparison.Ordinal))
				return m_Reader.NodeType == XmlNodeType.Comment && (path.StartsWith("//", StringComparison.Ordinal) || m_Elements.Count == 0);
			if (m_Reader.NodeType != XmlNodeType.Element)
				return false;

			string[] steps = path.Trim('/').Split('/');
			bool absolute = path.StartsWith("/", StringComparison.Ordinal) && !path.StartsWith("//", StringComparison.Ordinal);
			if (absolute ? steps.Length != m_Elements.Count : steps.Length > m_Elements.Count)
				return false;
			int offset = m_Elements.Count - steps.Length;
			for (int i = 0; i < steps.Length; i++)
				if (steps[i] != "*" && steps[i] != m_Elements[offset + i])
					return false;
			return true;
		}

		/// <summary>
		/// True when the current node matches any of the paths.
		/// </summary>
		public bool Match()
		{
			for (int i = 0; i < m_Paths.Count; i++)
				if (Match(i))
					return true;
			return false;
		}

		/// <summary>
		/// Reads on until a node matches one of the paths; false at the end of the input.
		/// </summary>
		public bool ReadUntilMatch()
		{
			while (Read())
				if (Match())
					return true;
			return false;
		}

		void Track()
		{
			int depth = m_Reader.Depth - m_BaseDepth;
			if (m_Reader.NodeType == XmlNodeType.Element)
			{
				while (m_Elements.Count > depth)
					m_Elements.RemoveAt(m_Elements.Count - 1);
				m_Elements.Add(m_Reader.LocalName);
			}
			else if (m_Reader.NodeType == XmlNodeType.EndElement)
			{
				while (m_Elements.Count > depth + 1)
					m_Elements.RemoveAt(m_Elements.Count - 1);
			}
			else
			{
				while (m_Elements.Count > depth)
					m_Elements.RemoveAt(m_Elements.Count - 1);
			}
		}

		public override bool Read()
		{
			bool read = m_Reader.Read();
			if (read)
				Track();
			return read;
		}

		// The reads that move past the current element go through Read's tracking on the next call: the element
		// stack is rebuilt from the wrapped reader's depth whenever a node is read.
		public override string ReadElementContentAsString()
		{
			string value = m_Reader.ReadElementContentAsString();
			Track();
			return value;
		}

		public override int ReadElementContentAsInt()
		{
			int value = m_Reader.ReadElementContentAsInt();
			Track();
			return value;
		}

		public override string ReadInnerXml()
		{
			string value = m_Reader.ReadInnerXml();
			Track();
			return value;
		}

		public override int AttributeCount { get { return m_Reader.AttributeCount; } }
		public override string BaseURI { get { return m_Reader.BaseURI; } }
		public override int Depth { get { return m_Reader.Depth; } }
		public override bool EOF { get { return m_Reader.EOF; } }
		public override bool IsEmptyElement { get { return m_Reader.IsEmptyElement; } }
		public override string LocalName { get { return m_Reader.LocalName; } }
		public override string Name { get { return m_Reader.Name; } }
		public override string NamespaceURI { get { return m_Reader.NamespaceURI; } }
		public override XmlNameTable NameTable { get { return m_Reader.NameTable; } }
		public override XmlNodeType NodeType { get { return m_Reader.NodeType; } }
		public override string Prefix { get { return m_Reader.Prefix; } }
		public override ReadState ReadState { get { return m_Reader.ReadState; } }
		public override string Value { get { return m_Reader.Value; } }
		public override string GetAttribute(int i) { return m_Reader.GetAttribute(i); }
		public override string GetAttribute(string name) { return m_Reader.GetAttribute(name); }
		public override string GetAttribute(string name, string namespaceURI) { return m_Reader.GetAttribute(name, namespaceURI); }
		public override string LookupNamespace(string prefix) { return m_Reader.LookupNamespace(prefix); }
		public override bool MoveToAttribute(string name) { return m_Reader.MoveToAttribute(name); }
		public override bool MoveToAttribute(string name, string ns) { return m_Reader.MoveToAttribute(name, ns); }
		public override bool MoveToElement() { return m_Reader.MoveToElement(); }
		public override bool MoveToFirstAttribute() { return m_Reader.MoveToFirstAttribute(); }
		public override bool MoveToNextAttribute() { return m_Reader.MoveToNextAttribute(); }
		public override bool ReadAttributeValue() { return m_Reader.ReadAttributeValue(); }
		public override void ResolveEntity() { m_Reader.ResolveEntity(); }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_Reader.Dispose();
			base.Dispose(disposing);
		}
	}
}
