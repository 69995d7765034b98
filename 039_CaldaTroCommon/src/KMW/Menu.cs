/*
 * Rebuilds a menu part's options from XML. The children of partData are scanned until MenuOptions
 * is found, and each MenuOption's inner XML is deserialized into a new option.
 */
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Parts;
using System.Xml;
using System.Xml.XPath;


namespace CaldaTro.Common.KMW
{
	public class Menu
	{
		public static bool Import(MenuPart part, IReferenceResolver resolver, XPathNavigator partData)
		{

			if (partData.MoveToFirstChild())
			{
				do
				{
					// The options are cleared for every child visited, so any child element at all
					// empties the list, even when there is no MenuOptions.
					part.Options.Clear();
					if (partData.Name.Equals("MenuOptions"))
					{
						XmlDocument doc = new XmlDocument();
						doc.Load(partData.ReadSubtree());

						foreach (XmlNode optionNode in doc.SelectNodes("/MenuOptions/MenuOption"))
						{

							MenuOption option = new MenuOption(part.Menu);
							option.DeserializeFromXml(optionNode.InnerXml);
							part.Options.Add(option);
						}

						break;
					}

				} while (partData.MoveToNext());
			}

			return true;
		}
	}
}
