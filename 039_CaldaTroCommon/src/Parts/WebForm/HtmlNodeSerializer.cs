/*
 * Converts an MSHTML document body into an XmlDocument, and converts such XML back into markup
 * written into a DOM node. Serialization walks the live DOM recursively in SaveNode to build a
 * tree of HtmlTag, HtmlText and control node objects, then ConvertToXml turns that tree into XML
 * elements and text nodes. Deserialization reverses this: ConvertFromXml rebuilds the node tree,
 * RestoreTagAttributes copies the root's attributes onto the target element, and
 * RestoreTagChildren renders the children as one HTML string that is assigned with SetInnerHTML.
 * The only shared state is the static s_this, which lets the static conversion code raise the
 * instance's AfterCreateNode event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Comzept.Genesis.NetRix.ComInterop.Interop;

using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Diagnostics;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Parts.WebForm
{
	#region HtmlNode
	/// <summary>
	/// Receives each XmlNode that ConvertToXml creates, once that node's attributes and children
	/// have been added.
	/// </summary>
	public delegate void AfterCreateNodeHandler(System.Xml.XmlNode node);

	public partial class HtmlNodeSerializer
	{
		/// <summary>
		/// DOM nodeType codes: 1 is an element and 3 is a text node; SaveNode returns null for
		/// every other type.
		/// </summary>
		private const int ElementNodeType = 1;
		private const int TextNodeType = 3;

		/// <summary>
		/// Holds the instance only while SerializeToXml runs, so calling the static Serialize
		/// directly raises no AfterCreateNode events.
		/// </summary>
		private static HtmlNodeSerializer s_this;

		public event AfterCreateNodeHandler AfterCreateNode;

		/// <summary>
		/// For elements this runs after all children are converted, so events fire bottom-up and a
		/// handler on a parent sees its finished subtree.
		/// </summary>
		private static void OnAfterCreateNode(System.Xml.XmlNode node)
		{
			if (s_this != null && s_this.AfterCreateNode != null)
			{
				s_this.AfterCreateNode(node);
			}
		}

		public XmlDocument SerializeToXml(IHTMLDocument2 doc)
		{
			return SerializeToXml(doc, new HtmlSerializerResolver());
		}

		public XmlDocument SerializeToXml(IHTMLDocument2 doc, HtmlSerializerResolver resolver)
		{
			// Must be set before Serialize, because ConvertToXml is static and reaches the event
			// only through this field.
			s_this = this;
			XmlDocument res = Serialize(doc, resolver) as XmlDocument;
			s_this = null;
			doc.GetBody().GetInnerHTML();
			return res;
		}

		static IHTMLDOMNode SearchTR(IHTMLDOMNode node)
		{
			// Search first TR
			IHTMLDOMNode tr = HTMLHelper.GetChildByName(node, "TR");
			return tr;
		}

		/// <summary>
		/// Recursively copies a DOM node into the node-object tree. Elements go one of three ways:
		/// a Gx control (a grid with its columns, or a plain control), a user control whose inner
		/// elements are each wrapped in an HtmlContainerNode, or an ordinary tag. Null or nameless
		/// nodes give null.
		/// </summary>
		private static IHtmlNode SaveNode(IHTMLDOMNode node)
		{
			if (node == null || string.IsNullOrEmpty(node.nodeName))
				return null;

            if (node.nodeType == ElementNodeType)
			{
				IHTMLElement elem = node as IHTMLElement;

				if (GxControlHelper.IsGxControl(elem))
				{
					HtmlGxControl newTag;

					GxControlType type = GxControlHelper.GetControlType(elem);
					if (type == GxControlType.Grid)
					{
						HtmlGxGrid grid = new HtmlGxGrid();

						GxControlHelper.SerializeFromHtml(elem, grid.Properties);

						// Columns are indexed from 1 through the count inclusive; a count of 3
						// reads columns 1, 2 and 3, matching the numbering RestoreTagChildren
						// writes back.
						for (int i = 1; i <= GxControlHelper.GetColumnCount(elem); i++)
						{
							HtmlGxColumn col = new HtmlGxColumn();
							GxControlHelper.SerializeFromHtml(elem, col.Properties, i);
							grid.AddColumn(col);
						}

						return grid;
					}
					else
					{
						newTag = new HtmlGxControl(type);
						GxControlHelper.SerializeFromHtml(elem, newTag.Properties);

						return newTag;
					}

				}
				else if (GxControlHelper.IsUserControl(null, elem))
				{
					string userControlType = GxControlHelper.GetUserControlType(null, elem);
					HtmlUserControl newTag = new HtmlUserControl(userControlType);
					GxControlHelper.SerializeFromHtml(elem, newTag.Properties);

					// Save inner elements
					Dictionary<string, IHTMLElement> inner = new Dictionary<string, IHTMLElement>();
					GxControlHelper.LoadInnerElements(elem, inner);

					// Each inner element is saved recursively; the cast to IHtmlElement gives null
					// when SaveNode returns text or nothing.
					foreach (IHTMLElement e in inner.Values)
					{
						HtmlContainerNode c = new HtmlContainerNode(SaveNode(e as IHTMLDOMNode) as IHtmlElement);
						newTag.AppendChild(c);
					}


					return newTag;
				}
				else
				{
					HtmlTag tag;

					// For a free-style grid the FreeStyleGrid class is dropped, properties are
					// converted, and children are read from the parent of the first TR row rather
					// than from the element itself. If no TR exists, node becomes null and no
					// children are saved.
					bool freeStyle = HtmlTagHelper.IsFreeStyleGrid(elem);

					if (freeStyle)
						tag = new HtmlFreeStyle();
					else
						tag = new HtmlTag(node.nodeName);
	


					// Attributes are parsed from the element's outer HTML text by GetAttributes,
					// not read from the DOM attribute collection.
					foreach (KeyValuePair<string, string> pair in GetAttributes(elem.GetOuterHTML()))
					{
						tag.SetAttribute(pair.Key, pair.Value);
					}

					if (freeStyle)
					{
						if (tag.Properties.ContainsKey("class") && tag.Properties["class"].ToString() == "FreeStyleGrid")
							tag.Properties.Remove("class");
						GxControlHelper.ConvertProperties(tag.Properties, true, true, "");

						node = SearchTR(node);

						if (node != null)
							node = node.parentNode;
					}

					if (node != null)
					{
						// WARNING: se pierden comentarios y codigo html implicito de un isindex si se pasan todos los elementos
						// hijos. Es necesario filtrar TODO lo que no sean elementos.
						// Ejemplo: <schick type="x"><constraints><abc>x</abc>82321837<noType>x</noType></constraints></schick>
						// "82321837" se pierde!
						List<HtmlElement> processedChildren = new List<HtmlElement>();
						// The parser gives an unknown tag's start and its "/name" end as separate
						// siblings. processedChildren is a stack of open unknown elements, newest
						// at index 0, and later siblings nest into that newest one. On an end tag
						// matching entry j, each entry k from j down to 1 takes the children of
						// entry k-1, then entries 0..j are popped. Example: stack [c, b, a], end
						// "/a" (j=2): b takes c's children, a takes b's, and all three are
						// removed.
						IHTMLDOMChildrenCollection childrenCollection = (IHTMLDOMChildrenCollection)node.childNodes;
						for (int i = 0; i < childrenCollection.length; i++)
						{
							IHTMLDOMNode hijo = (IHTMLDOMNode)childrenCollection.item(i);
							// comentarios ignorados
							if (processedChildren.Count > 0 && hijo is IHTMLUnknownElement && hijo.nodeName.StartsWith("/"))
							{
								// procesado aca para manejar bien tags cerrados
								string tagName = hijo.nodeName.Substring(1);
								for (int j = 0; j < processedChildren.Count; j++)
								{
									if (string.Compare(tagName, processedChildren[j].XmlName, true) == 0)
									{
										for (int k = j; k > 0; k--)
										{
											processedChildren[k].MoveChildrenFrom(processedChildren[k - 1]);
										}
										processedChildren.RemoveRange(0, j + 1);
										break;
									}
								}
							}
							// End-tag nodes are never saved as nodes themselves; anything else is
							// attached to the innermost open unknown element, or to tag when none
							// is open.
							if (!hijo.nodeName.StartsWith("/"))
							{
								IHtmlNode hNode = SaveNode(hijo);
								if (hNode != null)
								{
									if (processedChildren.Count > 0)
										processedChildren[0].AppendChild(hNode);
									else
										tag.AppendChild(hNode);

									// Only unknown elements are pushed, because only they arrive
									// with separate end-tag siblings.
									if (hijo is IHTMLUnknownElement && hNode is HtmlElement)
										processedChildren.Insert(0, (HtmlElement)hNode);
								}
							}
						}

						// sanea los childrens pendientes
						while (processedChildren.Count > 1)
						{
							processedChildren[1].MoveChildrenFrom(processedChildren[0]);
							processedChildren.RemoveAt(0);
						}
						if (processedChildren.Count > 0)
							tag.MoveChildrenFrom(processedChildren[0]);


						// Text in middle of tag, after <SCRIPT src=""> elements
						if (childrenCollection.length == 0)
						{
							string tagText = elem.GetInnerHTML();
							if (!string.IsNullOrEmpty(tagText))
								tag.AppendChild(new HtmlText(tagText));
						}
					}

					return tag;
				}
			}
			else if (node.nodeType == TextNodeType)
			{
                return new HtmlText(node.nodeValue.ToString());
			}

			return null;
		}

		/// <summary>
		/// Hand-written scanner over an element's outer HTML. It skips the tag name up to the first
		/// space or '&gt;', then reads name or name=value pairs until '&gt;' or '/&gt;'. Example
		/// "&lt;td a=1 nowrap&gt;": "a=1 nowrap&gt;" gives ("a","1") since the space follows '=';
		/// then "nowrap&gt;" has a space-or-'&gt;' delimiter and no '=', giving ("nowrap","").
		/// </summary>
		public static IEnumerable<KeyValuePair<string, string>> GetAttributes(string itemHtml)
		{
			if (itemHtml != null)
			{
				// TrimStart with an empty array trims leading white space.
				itemHtml = itemHtml.TrimStart(new char[] { });

                int attAreaBeginning = itemHtml.IndexOfAny(new char[] { ' ', '>' });
				if (attAreaBeginning != -1)
				{
					itemHtml = itemHtml.Substring(attAreaBeginning).TrimStart(new char[] { });

					while (itemHtml.Length > 0 && !itemHtml.StartsWith(">") && !itemHtml.StartsWith("/>"))
					{
                        int delimiterPosition = itemHtml.IndexOfAny(new char[] { ' ', '>' });
						int attSeparatorPos = itemHtml.IndexOf('=');

						// A name-only attribute is recognised when a space or '>' comes before the
						// next '=', or when there is no '=' at all.
						if (delimiterPosition != -1 && (attSeparatorPos == -1 || delimiterPosition < attSeparatorPos))
						{
							string attName = itemHtml.Substring(0, delimiterPosition);
							yield return new KeyValuePair<string, string>(attName, "");
						}
						else
						{
                            char[] valueDelimiter = new char[] { ' ', '>' };
							int attValueBegin = attSeparatorPos + 1;
							// A quoted value ends at the matching quote character and may contain
							// spaces; an unquoted value ends at a space or '>'.
							if (itemHtml[attValueBegin] == '"' || itemHtml[attValueBegin] == '\'')
							{
								valueDelimiter = new char[] { itemHtml[attValueBegin] };
								attValueBegin = attValueBegin + 1;
							}
							delimiterPosition = itemHtml.IndexOfAny(valueDelimiter, attValueBegin);
							
							// Ugly code that appears with <script with no "'" at the end of attribute src
							if (delimiterPosition == -1)
								break;

							int attValueLength = (delimiterPosition != -1 ? delimiterPosition : itemHtml.Length) - attValueBegin;
							string attName = itemHtml.Substring(0, attSeparatorPos);
							string attValue = itemHtml.Substring(attValueBegin, attValueLength);
							yield return new KeyValuePair<string, string>(attName, Unescape(attValue));
						}

						if (delimiterPosition == -1)
							break;

						// Steps past the closing quote so the next pass starts at the following
						// attribute.
						if (itemHtml[delimiterPosition] == '"' || itemHtml[delimiterPosition] == '\'')
							delimiterPosition++;
						
						itemHtml = itemHtml.Substring(delimiterPosition).TrimStart(new char[] { });
					}
				}
			}
		}

		/// <summary>
		/// Remove escape sequences from attribute values. At the moment we are interested in 
		/// removing double quotes, but a more complete parser would be a good idea.
		/// </summary>
		/// <param name="attValue">Value to scan for escape sequences.</param>
		/// <returns>A new string clean of pre-defined escape sequences.</returns>
		static private string Unescape(string attValue)
		{
			// Only these three entities are decoded, and &quot; is decoded before &amp;. Any other
			// entity stays as written.
			attValue = attValue.Replace("&quot;"  , "\"");
			// Because of this order, "&amp;quot;" becomes the literal text "&quot;", not a double
			// quote.
			attValue = attValue.Replace("&amp;"   , "&" );
			attValue = attValue.Replace("&#9;"    , "\t");
			return attValue;
		}

		/// <summary>
		/// Clears attributes only when the node supports IHTMLElement2, then removes the first
		/// child repeatedly until none remain.
		/// </summary>
		private static void ClearNode(IHTMLDOMNode node)
		{
			if (node == null)
				return;

			IHTMLElement2 elem = node as IHTMLElement2;

			if (elem != null)
				elem.ClearAttributes(); // Only available in IHTMLElement2

			while (node.hasChildNodes())
			{
				node.removeChild(node.firstChild);
			}
		}

		/// <summary>
		/// Every stored attribute goes through SetElementAttribute, which ignores a null element,
		/// so a non-element node is left unchanged.
		/// </summary>
		private static void RestoreTagAttributes(IHtmlElement tag, IHTMLDOMNode node)
		{
			IHTMLElement elem = node as IHTMLElement;

			foreach (DictionaryEntry entry in tag.Attributes)
			{
				SetElementAttribute(elem, entry.Key, entry.Value);
			}
		}

		/// <summary>
		/// Renders the children of parent as HTML text, recursing into user controls, containers,
		/// free-style grids and tags. HtmlFreeStyle is an HtmlTag, so its test must stay ahead of
		/// the HtmlTag test.
		/// </summary>
		private static void RestoreTagChildren(StringBuilder html, IHtmlElement parent)
		{
			foreach (object obj in parent.Children)
			{
				if (obj is HtmlGxControl)
				{
					HtmlGxControl gxTag = obj as HtmlGxControl;
					html.Append(GxControlHelper.GetElementStartHtml(gxTag.Type));
					html.Append(GxControlHelper.GetPropertiesHtml(gxTag.Properties));

					if (obj is HtmlGxGrid)
					{
						HtmlGxGrid gxGridTag = obj as HtmlGxGrid;
						int idx = 0;
						foreach (HtmlGxColumn col in gxGridTag.Columns)
						{
							idx++;
							// Column numbers restart at 1 for each grid, matching the indexes
							// SaveNode read them with.
							html.Append(GxControlHelper.GetPropertiesHtml(col.Properties, idx));
						}
					}

					// Gx controls and grids are written as a start tag with properties and an
					// immediate end, with no child content.
					html.Append(">");
					html.Append(GxControlHelper.GetElementEndHtml());
				}
				else if (obj is HtmlUserControl)
				{
					HtmlUserControl userCtrlTag = obj as HtmlUserControl;
					html.Append(GxControlHelper.GetElementStartHtml(userCtrlTag.Type));
					html.Append(GxControlHelper.GetPropertiesHtml(userCtrlTag.Properties));
					html.Append(">");

					RestoreTagChildren(html, userCtrlTag);

					html.Append(GxControlHelper.GetElementEndHtml());
				}
				else if (obj is HtmlContainerNode)
				{
					HtmlContainerNode _obj = obj as HtmlContainerNode;
					// Container nodes come back as spans tagged with a containerId attribute
					// holding the container's Id.
					html.AppendFormat("<span {0}=\"{1}\">", "containerId", _obj.Id);
					RestoreTagChildren(html, _obj);
					html.Append("</span>");
				}
				else if (obj is HtmlFreeStyle)
				{ 
					HtmlFreeStyle fTag = obj as HtmlFreeStyle;

					html.Append("<table freestyle=\"1\"");

					// The freestyle marker is written literally above, so it is removed from the
					// node's own Properties before they are rendered.
					fTag.Properties.Remove("freestyle");
					GxControlHelper.ConvertProperties(fTag.Properties, true, true, "");
					html.Append(GxControlHelper.GetPropertiesHtml(fTag.Properties));
					html.Append("><tbody>");

					RestoreTagChildren(html, fTag);

					html.Append("</tbody></table>");



				}
				else if (obj is HtmlTag)
				{
					HtmlTag tag = obj as HtmlTag;

					// A non-empty BR gets its attributes but no children and no closing tag.
					if (tag.IsEmpty)
					{
						if (tag.Name.ToUpper() == "BR")
							html.AppendFormat("<{0}>", tag.Name);   // XHTML no parece permitir <br/>, problemas al hacer set html
						else
							html.AppendFormat("<{0}></{0}>", tag.Name);
					}
					else
					{
						html.AppendFormat("<{0}", tag.Name);

						// Attribs
						foreach (DictionaryEntry entry in tag.Attributes)
						{
							// Embedded double quotes become &quot;, which Unescape turns back into
							// quotes on the next serialization.
							html.AppendFormat(" {0}=\"{1}\"", entry.Key, entry.Value.ToString().Replace("\"", "&quot;"));
						}

						html.Append(">");

						if (tag.Name.ToUpper() != "BR")
						{
							RestoreTagChildren(html, tag);
							html.AppendFormat("</{0}>", tag.Name);
						}
					}
				}
				else if (obj is HtmlText)
				{
					html.Append(HtmlHelpers.ConvertToSpecialXMLCharacters((obj as HtmlText).Data));
				}
			}
		}

		/// <summary>
		/// Does nothing when the element, name or value is null. style is applied through cssText,
		/// src is skipped, class is mapped to className, and the rest go to setAttribute with flag
		/// 0.
		/// </summary>
		public static void SetElementAttribute(IHTMLElement elem, object name, object value)
		{
			if (name == null || value == null || elem == null)
				return;

			string key = name.ToString();

			if (key.Equals("style"))
				elem.GetStyle().SetCssText(value.ToString());
			else if (key.Equals("src"))
				; // Do nothing
			else
			{
				// HACKS
				if (key.Equals("class"))
					key = "className";
				else if (key == "noWrap")
					value = "True"; // El XXXHttpTextWriter escribe noWrap="" y es interpretado por el IE como un valor para noWrap

				elem.SetAttribute(key, value, 0);
			}
		}

		/// <summary>
		/// Attributes with empty names are skipped; every other name must be accepted by the
		/// resolver, which supplies the XML name and namespace, or a GxException ends the
		/// conversion. A null value is written as an empty string. Nodes that are neither elements
		/// nor text give null.
		/// </summary>
		private static XmlNode ConvertToXml(XmlDocument xmlDoc, IHtmlNode node, HtmlSerializerResolver resolver)
		{
			if (node is IHtmlElement)
			{
				IHtmlElement hElem = node as IHtmlElement;
				XmlElement xElem = xmlDoc.CreateElement(hElem.XmlName);

				foreach (DictionaryEntry entry in hElem.Attributes)
				{
					if (entry.Key.ToString().Length > 0)
					{
						string name;
						string nsuri;
						if (resolver.GetValidAttributeName(entry.Key.ToString(), out name, out nsuri))
						{
							string value = string.Empty;

							if (entry.Value != null)
								value = entry.Value.ToString();

							xElem.SetAttribute(name, nsuri, value);
						}
						else
							throw new GxException(string.Format("'{0}' invalid attribute", entry.Key.ToString()));
					}
				}

				foreach (IHtmlNode child in hElem.Children)
				{
					xElem.AppendChild(ConvertToXml(xmlDoc, child, resolver));
				}


				OnAfterCreateNode(xElem);
				return xElem;

			}
			else if (node is IHtmlText)
			{
				IHtmlText hText = (IHtmlText)node;
				System.Xml.XmlNode res = xmlDoc.CreateTextNode(hText.Data);
				OnAfterCreateNode(res);
				return res;
			}
			return null;
		}

		/// <summary>
		/// Only XmlElement and XmlText are converted; HtmlFactory picks the element class from the
		/// XML name, and other XML node kinds give null.
		/// </summary>
		private static IHtmlNode ConvertFromXml(XmlNode xmlNode)
		{
			if (xmlNode is XmlElement)
			{
				XmlElement xElem = (XmlElement)xmlNode;
				IHtmlElement hElem = HtmlFactory.CreateElement(xmlNode.Name);

				foreach (XmlAttribute attr in xElem.Attributes)
				{
					hElem.SetAttribute(attr.Name, attr.Value);
				}

				foreach (XmlNode child in xElem.ChildNodes)
				{
					hElem.AppendChild(ConvertFromXml(child));
				}

				return hElem;

			}
			else if (xmlNode is XmlText)
			{
				XmlText xText = (XmlText)xmlNode;
				return HtmlFactory.CreateText(xText.Value);
			}
			return null;
		}

		public static object Serialize(Comzept.Genesis.NetRix.ComInterop.Interop.IHTMLDocument2 doc)
		{
			return Serialize(doc, new HtmlSerializerResolver());
		}
		
		/// <summary>
		/// A null document gives null. If the body yields no node, the XmlDocument is returned
		/// without a root element.
		/// </summary>
		public static object Serialize(Comzept.Genesis.NetRix.ComInterop.Interop.IHTMLDocument2 doc, HtmlSerializerResolver resolver)
		{
			if (doc == null)
				return null;

			IHTMLDOMNode body = doc.GetBody() as Comzept.Genesis.NetRix.ComInterop.Interop.IHTMLDOMNode;
			IHtmlNode docHtml = SaveNode(body);

			XmlDocument xDoc = new XmlDocument();
			XmlNode node = ConvertToXml(xDoc, docHtml, resolver);
			if (node != null)
				xDoc.AppendChild(node);

			return xDoc;
		}

		// Deserialize en un documento en formato xhtml
		public static void DeserializeToWellFormedXml(Comzept.Genesis.NetRix.ComInterop.Interop.IHTMLDocument2 doc, object data)
		{
			// The body's attributes and children are cleared first, and isBody makes the markup
			// get wrapped in a body tag.
			IHTMLDOMNode body = doc.GetBody() as Comzept.Genesis.NetRix.ComInterop.Interop.IHTMLDOMNode;
			ClearNode(body);
			DeserializeTo2(doc, body, data, true);
		}

		public static bool DeserializeTo(Comzept.Genesis.NetRix.ComInterop.Interop.IHTMLDocument2 doc2, IHTMLDOMNode node, object data)
		{
			return DeserializeTo2(doc2, node, data, false);
		}

		/// <summary>
		/// Returns false when data is not an XmlDocument or its root does not convert to an
		/// HtmlTag. The root's own tag name is never written, only its attributes and children, and
		/// true is returned even when node is not an IHTMLElement and no markup is set.
		/// </summary>
		private static bool DeserializeTo2(Comzept.Genesis.NetRix.ComInterop.Interop.IHTMLDocument2 doc2, IHTMLDOMNode node, object data, bool isBody)
		{
			XmlDocument obj = data as System.Xml.XmlDocument; 
			// Cambiado en BC40 de IXMLDOMDocument a System.Xml.XmlDocument para que no requiera .Net 1.1 SP1
			if (obj != null)
			{
				HtmlTag tag = ConvertFromXml(obj.DocumentElement) as HtmlTag;
				if (tag != null)
				{
					RestoreTagAttributes(tag, node);

					IHTMLElement objParent = node as IHTMLElement;
					if (objParent != null)
					{
						StringBuilder html = new StringBuilder();
						RestoreTagChildren(html, tag);
						if (isBody)
							objParent.SetInnerHTML("<body>" + html.ToString() + "</body>");
						else
							objParent.SetInnerHTML(html.ToString());
					}
					return true;
				}
			}
			return false;
		}
	}
	#endregion
}
