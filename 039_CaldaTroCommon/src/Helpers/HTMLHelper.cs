/*
 * Searches and lists the child nodes of an MSHTML document tree through COM interop interfaces.
 * All GetChildByName overloads funnel into one private recursive search, which the IHTMLElement
 * overload wraps by casting in and out.
 */
using System;
using System.Collections.Generic;
using Comzept.Genesis.NetRix.ComInterop.Interop;

namespace CaldaTro.Common.Helpers
{
	public class HTMLHelper
	{
		public static IHTMLElement GetChildByName(IHTMLElement parentNode, string childName, int maxDepth)
		{
			// Returns null when the node found is not an IHTMLElement.
			return GetChildByName(parentNode as IHTMLDOMNode, childName, maxDepth) as IHTMLElement;
		}

		public static IHTMLDOMNode GetChildByName(IHTMLDOMNode parentNode, string childName)
		{
			return GetChildByName(parentNode, childName, 0);
		}

		public static IHTMLDOMNode GetChildByName(IHTMLDOMNode parentNode, string childName, int maxDepth)
		{
			return GetChildByName(parentNode, childName, 0, maxDepth);
		}

		/// <summary>
		/// Depth-first search in document order: each child is compared before its own descendants,
		/// so the first match found wins. Names compare case-insensitively by uppercasing. maxDepth
		/// 0 means unlimited; with maxDepth 1, direct children and grandchildren are searched,
		/// since recursion from depth 1 stops.
		/// </summary>
		private static IHTMLDOMNode GetChildByName(IHTMLDOMNode parentNode, string childName, int depth, int maxDepth)
		{
			if (parentNode != null)
			{
				IHTMLDOMChildrenCollection children = parentNode.childNodes as IHTMLDOMChildrenCollection;
				if (children != null)
				{
					childName = childName.ToUpper();
					for (int i = 0; i < children.length; i++)
					{
						IHTMLDOMNode node = children.item(i) as IHTMLDOMNode;
						if (node != null)
						{
							if (node.nodeName.ToUpper().Equals(childName))
							{
								return node;
							}
							else
							{
								if (maxDepth == 0 || depth < maxDepth)
								{
									IHTMLDOMNode result = GetChildByName(node, childName, depth + 1, maxDepth);
									if (result != null)
									{
										return result;
									}
								}
							}
						}
					}
				}
			}
			return null;
		}

		public static IEnumerable<IHTMLElement> GetChildren(IHTMLElement parent)
		{
			IHTMLDOMNode node = parent as IHTMLDOMNode;
			if (node == null)
				yield break;
			IHTMLDOMChildrenCollection children = node.childNodes as IHTMLDOMChildrenCollection;
			if (children != null)
			{
				for (int i = 0; i < children.length; i++)
				{
					IHTMLDOMNode child = children.item(i) as IHTMLDOMNode;
					// Nodes not implementing IHTMLElement, such as text nodes, are skipped.
					if (child != null && child is IHTMLElement)
					{
						yield return (IHTMLElement)child;
					}
				}
			}
		}
	}
}
