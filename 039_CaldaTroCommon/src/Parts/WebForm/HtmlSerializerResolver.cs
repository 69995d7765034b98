using System.Xml;

namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// Turns the attribute names of the HTML editor into XML attribute names: a plain name is kept
	/// in no namespace, the xml and xmlns prefixes go to their own namespaces, and any other name
	/// is not valid in the saved XML.
	/// </summary>
	public class HtmlSerializerResolver
	{
		private const string XmlNamespace = "http://www.w3.org/XML/1998/namespace";
		private const string XmlnsNamespace = "http://www.w3.org/2000/xmlns/";

		public HtmlSerializerResolver()
		{
		}

		public bool GetValidAttributeName(string attributeName, out string name, out string nsuri)
		{
			name = attributeName;
			nsuri = string.Empty;

			if (string.IsNullOrEmpty(attributeName))
				return false;

			string prefix = null;
			int colon = attributeName.IndexOf(':');
			if (colon >= 0)
			{
				prefix = attributeName.Substring(0, colon);
				name = attributeName.Substring(colon + 1);
			}

			if (!IsNCName(name))
				return false;

			if (prefix == null)
			{
				if (name == "xmlns")
					nsuri = XmlnsNamespace;
				return true;
			}

			if (prefix == "xml")
			{
				nsuri = XmlNamespace;
				return true;
			}
			if (prefix == "xmlns")
			{
				nsuri = XmlnsNamespace;
				return true;
			}
			return false;
		}

		private static bool IsNCName(string name)
		{
			try
			{
				XmlConvert.VerifyNCName(name);
				return true;
			}
			catch (XmlException)
			{
				return false;
			}
		}
	}
}
