/*
 * Holds one matched XML node: its generated key, its 1-based position among the iterator's
 * matches, and a navigator to it.
 */
using System.Xml.XPath;

namespace Jalnora.Packages.Comparer.BL.Model
{
	public class ComponentInstance
	{
		public string Id { get; private set; }
		public int Pos { get; private set; }
		public XPathNavigator Navigator { get; private set; }
		public ComponentInstance(string id, int pos, XPathNavigator navigator)
		{
			Id = id;
			Pos = pos;
			Navigator = navigator;
		}
	}
}
