/*
 * Rebuilds a menubar part's main bar and toolbar from XML. Both lists are cleared first, then
 * commands are read either from a combined Menus element or from separate Mainbar and Toolbar
 * elements.
 */
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Parts;
using System.Xml;
using System.Xml.XPath;


namespace CaldaTro.Common.KMW
{
	public class Menubar
	{
		public static bool Import(MenubarPart part, IReferenceResolver resolver, XPathNavigator partData)
		{
			part.Mainbar.Clear();
			part.Toolbar.Clear();

			XmlDocument doc = new XmlDocument();
			XPathNavigator nav = partData.SelectSingleNode("Menus");
			if (nav != null)
			{
				// The inner XML of partData is loaded as a new document, so Menus becomes its root
				// element and the absolute paths below resolve against it.
				doc.LoadXml(partData.InnerXml);
				ImportMainBar(part, doc.SelectNodes("/Menus/Menubar/Command"));
				ImportToolbar(part, doc.SelectNodes("/Menus/Toolbar/Command"));
			}
			else
			{
				nav = partData.SelectSingleNode("Mainbar");
				if (nav != null)
				{
					// The same document is reloaded for each section, so Mainbar and Toolbar each
					// become the root in turn.
					doc.Load(nav.ReadSubtree());
					ImportMainBar(part, doc.SelectNodes("/Mainbar/Command"));
				}

				nav = partData.SelectSingleNode("Toolbar");
				if (nav != null)
				{
					doc.Load(nav.ReadSubtree());
					ImportToolbar(part, doc.SelectNodes("/Toolbar/Command"));
				}
			}

			return true;
		}

		private static void ImportMainBar(MenubarPart part, XmlNodeList nodes)
		{
			if (nodes == null)
				return;

			foreach (XmlNode node in nodes)
			{
				MenuBarOption option = new MenuBarOption(part.Menubar);
				// The kind is set before deserializing, so the option is tagged as a main bar
				// entry while its data is read.
				option.SetKind(CaldaTro.Common.Properties.MBROPTION.Kind_Enum.Mainbar, true);
				option.Deserialize(node);
				part.Mainbar.Add(option);
			}
		}

		private static void ImportToolbar(MenubarPart part, XmlNodeList nodes)
		{
			if (nodes == null)
				return;

			foreach (XmlNode node in nodes)
			{
				MenuBarOption option = new MenuBarOption(part.Menubar);
				option.SetKind(CaldaTro.Common.Properties.MBROPTION.Kind_Enum.Toolbar, true);
				option.Deserialize(node);
				// Toolbar options also run TryConversion on the same node after the normal
				// deserialization.
				option.TryConversion(node);
				part.Toolbar.Add(option);
			}
		}
	}
}
