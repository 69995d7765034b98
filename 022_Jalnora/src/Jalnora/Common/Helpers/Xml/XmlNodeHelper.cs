using System;
using System.Xml;

namespace Jalnora.Common.Helpers.Xml
{
	/// <summary>
	/// Description of XmlNodeHelper.
	/// </summary>
	public static class XmlNodeHelper
	{
		/// <summary>
		/// Searches in the node tree
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public static XmlNode FindChild(XmlNode parent,XmlNodeType type)
		{
			// Returns the first direct child of the given node type only; descendants are not
			// searched.
			if (parent == null) return null;

			foreach(XmlNode node in parent.ChildNodes)
			{
				if (node.NodeType == type)
				{
					return node;
				}
			}
			return null;
		}
		/// <summary>
		/// Reads a string from a node
		/// </summary>
		/// <param name="node">Node</param>
		/// <param name="query">XPath query to evaluate from node</param>
		/// <returns>String value</returns>
		public static string ReadStr(XmlNode node, string query)
		{
			return XmlNodeHelper.ReadStr(node, query, string.Empty);
		}

		/// <summary>
		/// Reads a string from a node
		/// </summary>
		/// <param name="node">Node</param>
		/// <param name="query">XPath query to evaluate from node</param>
		/// <param name="defaultValue">Default value</param>
		/// <returns>String value</returns>
		public static string ReadStr(XmlNode node, string query, string defaultValue)
		{
			// An empty query reads the node itself. A null node or no match yields defaultValue.
			if (node != null)
			{
				if (!string.IsNullOrEmpty(query))
				{
					node = node.SelectSingleNode(query);
				}
				if (node != null)
				{
					return node.InnerText;
				}
			}

			return defaultValue;
		}

		/// <summary>
		/// Reads an integer from a node
		/// </summary>
		/// <param name="node">Node</param>
		/// <param name="query">XPath query to evaluate from node</param>
		/// <param name="defaultValue">Default value</param>
		/// <returns>Integer value</returns>
		public static int ReadInt(XmlNode node, string query, int defaultValue)
		{
			int nValue;
			// A missing node reads as "", which fails TryParse and gives the default.
			if (int.TryParse(ReadStr(node, query), out nValue))
			{
				return nValue;
			}

			return defaultValue;
		}

		/// <summary>
		/// Reads an integer from a node
		/// </summary>
		/// <param name="node">Node</param>
		/// <param name="query">XPath query to evaluate from node</param>
		/// <param name="value">Integer value</param>
		/// <returns>True if the node was read correctly</returns>
		public static bool TryReadInt(XmlNode node, string query, out int value)
		{
			int nValue;
			if (int.TryParse(ReadStr(node, query), out nValue))
			{
				value = nValue;
				return true;
			}

			value = 0;
			return false;
		}
	}
}
