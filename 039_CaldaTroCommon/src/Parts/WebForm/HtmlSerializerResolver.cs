using System.Xml;

namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// Decides how the attributes of a web form's HTML are written as XML attributes; an attribute
	/// whose name is not a valid XML name is refused.
	/// </summary>
	public class HtmlSerializerResolver
	{
		public virtual bool GetValidAttributeName(string attributeName, out string name, out string namespaceUri)
		{
			namespaceUri = string.Empty;
			name = attributeName;
			try
			{
				XmlConvert.VerifyNCName(attributeName);
				return true;
			}
			catch (XmlException)
			{
				return false;
			}
		}
	}
}
