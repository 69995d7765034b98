/*
 * Forwards a layout import to the part's own import routine and returns whatever that reports.
 */
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Parts;
using System.Xml.XPath;
namespace CaldaTro.Common.KMW
{
	class Layout
	{
		public static bool ImportLayout(LayoutPart layoutPart, IReferenceResolver resolver, XPathNavigator xPathNav)
		{
			return layoutPart.KmwStartImport(resolver, xPathNav);
		}
	}
}
