// Stand-in for the generated programs' runtime: XML reading and writing, the HTTP client and
// the text encryption. Written from what the generated code calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace GeneXus.XML
{
	/// <summary>Writes XML into a string (or into the body of an HTTP request).</summary>
	public partial class GXXMLWriter
	{
		StringBuilder buffer = new StringBuilder();
		XmlWriter writer;
		GeneXus.Http.Client.GxHttpClient request;

		public GXXMLWriter() { Open(); }
		public GXXMLWriter(string basePath) { Open(); }

		void Open()
		{
			buffer = new StringBuilder();
			writer = XmlWriter.Create(buffer, new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment });
		}

		public void OpenRequest(GeneXus.Http.Client.GxHttpClient client) { request = client; Open(); }

		// An element's start is written at the next call, so that an "xmlns" attribute written right after
		// WriteStartElement gives the element (and the elements in it) that default namespace.
		string pendingElement, pendingNamespace;
		readonly System.Collections.Generic.Stack<string> namespaces = new System.Collections.Generic.Stack<string>();

		string CurrentNamespace => namespaces.Count > 0 ? namespaces.Peek() : "";

		void FlushStart()
		{
			if (pendingElement == null) return;
			string ns = pendingNamespace ?? CurrentNamespace;
			writer.WriteStartElement(pendingElement, ns);
			namespaces.Push(ns);
			pendingElement = null;
			pendingNamespace = null;
		}

		public void WriteStartElement(string name) { FlushStart(); pendingElement = name; }
		public void WriteEndElement() { FlushStart(); writer.WriteEndElement(); namespaces.Pop(); }
		public void WriteElement(string name, string value) { FlushStart(); writer.WriteElementString(name, CurrentNamespace, value ?? ""); }

		public void WriteAttribute(string name, string value)
		{
			if (name == "xmlns" && pendingElement != null) { pendingNamespace = value ?? ""; return; }
			FlushStart();
			writer.WriteAttributeString(name, value ?? "");
		}

		public void WriteRawText(string text) { FlushStart(); writer.WriteRaw(text ?? ""); }

		public string ResultingString { get { FlushStart(); writer.Flush(); return buffer.ToString(); } }

		public void Close()
		{
			FlushStart();
			writer.Flush();
			if (request != null) request.AddString(buffer.ToString());
			writer.Dispose();
		}
	}

	/// <summary>
	/// Reads XML element by element. NodeType: 1 start element, 2 end element. Read returns 1
	/// while there is a node, 0 at the end. Value is the text of a simple element.
	/// </summary>
	public partial class GXXMLReader
	{
		class Node
		{
			public short Type;
			public XElement Element;
			public int End;
		}

		readonly string basePath = "";
		List<Node> nodes = new List<Node>();
		int position = -1;

		public GXXMLReader() { }
		public GXXMLReader(string basePath) { this.basePath = basePath ?? ""; }

		/// <summary>Opens an XML file (a relative name is taken from the base path); at end of file when it can't be read.</summary>
		public void Open(string fileName)
		{
			string path = Path.IsPathRooted(fileName) ? fileName : Path.Combine(basePath, fileName);
			OpenFromString(File.Exists(path) ? File.ReadAllText(path) : "");
		}

		public void OpenFromString(string xml)
		{
			nodes = new List<Node>();
			position = -1;
			if (string.IsNullOrWhiteSpace(xml)) return;
			try { Walk(XElement.Parse(xml)); }
			catch (XmlException) { nodes.Clear(); }
		}

		void Walk(XElement e)
		{
			var start = new Node { Type = 1, Element = e };
			nodes.Add(start);
			foreach (XElement c in e.Elements()) Walk(c);
			start.End = nodes.Count;
			nodes.Add(new Node { Type = 2, Element = e });
		}

		public void OpenResponse(GeneXus.Http.Client.GxHttpClient client) { OpenFromString(client.ToString()); }

		Node Current => position >= 0 && position < nodes.Count ? nodes[position] : null;

		public bool EOF => position >= nodes.Count - 1;
		public string Name => Current?.Element.Name.LocalName ?? "";
		public string LocalName => Current?.Element.Name.LocalName ?? "";
		public string NamespaceURI => Current?.Element.Name.NamespaceName ?? "";
		public int AttributeCount => Current?.Element.Attributes().Count() ?? 0;
		public short NodeType => Current?.Type ?? 0;
		public short IsSimple => (short)(Current != null && Current.Type == 1 && !Current.Element.HasElements ? 1 : 0);
		public string Value => Current != null && !Current.Element.HasElements ? Current.Element.Value : "";

		public short Read()
		{
			if (position >= nodes.Count - 1) { position = nodes.Count; return 0; }
			position++;
			// A simple element is read as one node: its end is skipped.
			if (position > 0 && nodes[position].Type == 2 && !nodes[position].Element.HasElements && nodes[position - 1].Type == 1 && nodes[position - 1].Element == nodes[position].Element)
				return Read();
			return 1;
		}

		public short ExistsAttribute(string name) { return (short)(Current != null && Current.Element.Attribute(name) != null ? 1 : 0); }

		/// <summary>The XML of the current element, whole; the reader moves to its end.</summary>
		public string ReadRawXML()
		{
			Node n = Current;
			if (n == null || n.Type != 1) return "";
			position = n.End;
			return n.Element.ToString(SaveOptions.DisableFormatting);
		}

		public void Close() { nodes = new List<Node>(); position = -1; }
	}
}

namespace GeneXus.Http.Client
{
	/// <summary>A small HTTP client: host, port, base URL, headers, body; Execute sends it.</summary>
	public class GxHttpClient
	{
		readonly Dictionary<string, string> headers = new Dictionary<string, string>();
		readonly StringBuilder body = new StringBuilder();
		string response = "";

		public GxHttpClient() { }
		public GxHttpClient(GeneXus.Application.IGxContext context) { }

		public string Host { get; set; } = "";
		public int Port { get; set; }
		public short Secure { get; set; }
		public string BaseURL { get; set; } = "";
		public short Timeout { get; set; } = 30;
		public short ErrCode { get; private set; }
		public string ErrDescription { get; private set; } = "";
		public short StatusCode { get; private set; }

		public void AddHeader(string name, string value) { headers[name] = value; }
		public void AddString(string text) { body.Append(text); }

		public void Execute(string method, string name)
		{
			ErrCode = 0; ErrDescription = ""; response = "";
			string url = (Secure == 1 ? "https://" : "http://") + Host + (Port > 0 ? ":" + Port : "") + "/" + (BaseURL ?? "").Trim('/') + "/" + (name ?? "").TrimStart('/');
			try
			{
				var req = (HttpWebRequest)WebRequest.Create(url);
				req.Method = method;
				req.Timeout = Timeout * 1000;
				foreach (var h in headers)
					if (h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) req.ContentType = h.Value; else req.Headers[h.Key] = h.Value;
				if (body.Length > 0 && method != "GET")
				{
					byte[] data = Encoding.UTF8.GetBytes(body.ToString());
					using (var s = req.GetRequestStream()) s.Write(data, 0, data.Length);
				}
				using (var resp = (HttpWebResponse)req.GetResponse())
				using (var r = new StreamReader(resp.GetResponseStream()))
				{
					StatusCode = (short)resp.StatusCode;
					response = r.ReadToEnd();
				}
			}
			catch (Exception e) when (e is WebException || e is UriFormatException || e is IOException)
			{
				ErrCode = 1;
				ErrDescription = e.Message;
			}
			body.Clear();
		}

		public override string ToString() { return response; }
	}
}

namespace GeneXus.Encryption
{
	/// <summary>
	/// Text encryption with the key the caller passes (32 hex digits, or any text, which is
	/// hashed to a key): AES, result in base64. The same text and key always give the same result.
	/// </summary>
	public static partial class Crypto
	{
		static byte[] KeyBytes(string key)
		{
			key = (key ?? "").Trim();
			if (key.Length == 32)
			{
				try
				{
					var b = new byte[16];
					for (int i = 0; i < 16; i++) b[i] = Convert.ToByte(key.Substring(i * 2, 2), 16);
					return b;
				}
				catch (FormatException) { }
			}
			using (var sha = SHA256.Create())
			{
				byte[] h = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
				Array.Resize(ref h, 16);
				return h;
			}
		}

		static Aes Make(string key)
		{
			var aes = Aes.Create();
			aes.Key = KeyBytes(key);
			aes.IV = new byte[16];
			aes.Mode = CipherMode.CBC;
			aes.Padding = PaddingMode.PKCS7;
			return aes;
		}

		public static string Encrypt64(string value, string key)
		{
			using (var aes = Make(key))
			using (var enc = aes.CreateEncryptor())
			{
				byte[] data = Encoding.UTF8.GetBytes(value ?? "");
				return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
			}
		}

		/// <summary>The text back; "" when the value was not encrypted with this key.</summary>
		public static string Decrypt64(string value, string key)
		{
			if (string.IsNullOrEmpty(value)) return "";
			try
			{
				using (var aes = Make(key))
				using (var dec = aes.CreateDecryptor())
				{
					byte[] data = Convert.FromBase64String(value.Trim());
					return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
				}
			}
			catch (Exception e) when (e is FormatException || e is CryptographicException)
			{
				return "";
			}
		}

		/// <summary>A new random key of 32 hex digits.</summary>
		public static string GetEncryptionKey()
		{
			var b = new byte[16];
			using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(b);
			var sb = new StringBuilder();
			foreach (byte x in b) sb.Append(x.ToString("X2"));
			return sb.ToString();
		}
	}
}
