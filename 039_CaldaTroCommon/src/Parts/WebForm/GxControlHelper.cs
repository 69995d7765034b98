/*
 * Converts designer controls between three forms and keeps them in step: spans in a live HTML
 * document, marked by attributes; a flat escaped "name=value;" property string stored in those
 * attributes; and XML elements whose attributes and inline style carry the same properties. A grid
 * keeps one numbered property attribute per column, which the column helpers shift when columns
 * are added or removed. UpdateHTMLControl re-renders an element from new outer HTML while keeping
 * its marker and property attributes. When the browser refuses the direct write, it queues a text
 * replacement that AfterRender applies, so BeforeRender must open that session first.
 */
using System;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Services;
using Comzept.Genesis.NetRix.ComInterop.Interop;
using Jalnora.Architecture.Language.Parser;

namespace CaldaTro.Common.Parts.WebForm
{
	public static class GxControlHelper
	{
		#region Fields

		/// <summary>
		/// Holds the built-in control type name on a span. GetControlType reads it back, and its
		/// presence alone makes IsGxControl true.
		/// </summary>
		const string GX_CTRL_ATT_NAME = "gxControl";
		/// <summary>
		/// Holds the user control type name. GetUserControlType returns its value verbatim before
		/// any property lookup.
		/// </summary>
		const string USER_CTRL_ATT_NAME = "userControl";
		/// <summary>
		/// Marks a child element as a named container. The inner-element load and restore methods
		/// key their dictionaries by this value and do not descend below such an element.
		/// </summary>
		public const string CONTAINER_ID_ATT = "containerId";
		/// <summary>
		/// Holds the serialized property string for the control. With a ".n" suffix, it holds the
		/// properties of grid column n.
		/// </summary>
		public const string PROP_ATT_NAME = "gxProp";
		/// <summary>
		/// Is appended to a property name, with no '=' sign, to record a null value, so
		/// SerializeFrom can tell null apart from an empty string.
		/// </summary>
		const char NULL_MARK = '¬';

		/// <summary>
		/// Maps an element's fallback outer HTML text to the markup that should replace it. It is
		/// non-null only between BeforeRender and AfterRender, and it is shared by every caller of
		/// the class.
		/// </summary>
		static IDictionary<String, String> s_Replaces;

		#endregion

		#region Methods

		/// <summary>
		/// Appends one entry in the form "name=escapedValue", or "name¬" for a null value. A ';'
		/// goes before the entry whenever the builder already has text. For example, name "W" with
		/// value "a;b" appends "W=a\x03Bb". A null name appends nothing and returns false.
		/// </summary>
		public static bool AddProperty(StringBuilder sProps, Object name, Object value)
		{
			if (name == null)
				return false;
			if (sProps.Length > 0)
				sProps.Append(';');
			if (value == null)
				sProps.AppendFormat("{0}{1}", name, NULL_MARK);
			else
			{
				string strValue = value.ToString();
				// Escaping ';' and '=' keeps SerializeFrom's split on ';' and its search for the
				// first '=' unambiguous. Escaping '"' lets the string sit inside a double-quoted
				// HTML attribute.
				EscapePropertyValue(ref strValue);
				sProps.AppendFormat("{0}={1}", name, strValue);
			}
			return true;
		}

		public static void EscapePropertyValue(ref string value)
		{
			// Backslash is doubled first, so the backslashes added by the later replacements are
			// not doubled again.
			value = value.Replace("\\", "\\\\");
			value = value.Replace("\"", "\\x022");
			value = value.Replace("&", "\\x026");
			value = value.Replace(";", "\\x03B");
			value = value.Replace("\n", "\\x013");
			value = value.Replace("\r", "\\x010");
			value = value.Replace("=", "\\x03D");
		}

		public static void UnescapePropertyValue(ref string value)
		{
			// Reverses EscapePropertyValue in the opposite order, collapsing doubled backslashes
			// last.
			value = value.Replace("\\x03D", "=");
			value = value.Replace("\\x010", "\r");
			value = value.Replace("\\x013", "\n");
			value = value.Replace("\\x03B", ";");
			value = value.Replace("\\x026", "&");
			value = value.Replace("\\x022", "\"");
			value = value.Replace("\\\\", "\\");
		}

		/// <summary>
		/// Maps each listed control type to a fixed code string. Any other type, including Unknown,
		/// falls through to "HTMLOBJ".
		/// </summary>
		public static string GetPropObj(GxControlType type)
		{
			switch (type)
			{
				case GxControlType.TextBlock:
					return "HTMLSPAN";
				case GxControlType.Attribute:
					return "HTMLATT";
				case GxControlType.Button:
					return "HTMLBTN";
				case GxControlType.Grid:
					return "HTMLSFL";
				case GxControlType.Column:
					return "HTMLSFLCOL";
				case GxControlType.EmbeddedPage:
					return "HTMLEMBPAGE";
				case GxControlType.ErrorViewer:
					return "HTMLERRVW";
                case GxControlType.Layout:
                    return "HTMLLAYOUT";
                case GxControlType.WebComponent:
                    return "HTMLWEBCOMP";
                case GxControlType.ContentPlaceHolder:
                    return "HTMLCONTHOLDER";
                case GxControlType.DataArea:
                    return "HTMLDATAREA";
				default:
					break;
			}
			return "HTMLOBJ";
		}

		static string ColumnPropName(int nColumn)
		{
			// For example, column 2 gives "gxProp.2".
			return PROP_ATT_NAME + "." + nColumn;
		}

		/// <summary>
		/// Returns an opening span tag with no closing '&gt;', so the caller can append attributes
		/// such as the output of GetPropertiesHtml. For example, Button gives &lt;span
		/// gxControl="Button".
		/// </summary>
		public static string GetElementStartHtml(GxControlType type)
		{
			return string.Format("<span {0}=\"{1}\"", 
					GX_CTRL_ATT_NAME, 
					GetControlId(type));
		}

		public static string GetElementEndHtml()
		{
			return "</span>";
		}

		public static string GetElementStartHtml(string type)
		{
			return string.Format("<span {0}=\"{1}\"", USER_CTRL_ATT_NAME, type);
		}

		public static IHTMLElement CreateHTMLElement(IHTMLDocument2 doc2, GxControlType type)
		{
			IHTMLElement elem = doc2.CreateElement("span");
			elem.SetAttribute(GX_CTRL_ATT_NAME, GetControlId(type), 0);
			return elem;
		}

		public static IHTMLElement CreateHTMLElement(IHTMLDocument2 doc2, string type)
		{
			IHTMLElement elem = doc2.CreateElement("span");
			elem.SetAttribute(USER_CTRL_ATT_NAME, type, 0);
			return elem;
		}

		/// <summary>
		/// Walks up from elem through its parents until it reaches a built-in or user control
		/// element. The caller must pass an element that is a control or lies inside one.
		/// </summary>
		public static IHTMLElement2 ControlElem(IHTMLElement elem)
		{
			while (!IsGxControl(elem) && !IsUserControl(null, elem))
				elem = elem.GetParentElement();
			return elem as IHTMLElement2;
		}

		public static IHTMLElement GetRenderElement(IHTMLElement elem)
		{
			return elem;
		}

		/// <summary>
		/// Searches the subtree depth first. A child with a containerId is recorded under that id,
		/// and its own descendants are not searched; other children are searched further. A later
		/// element with the same id overwrites an earlier one.
		/// </summary>
		public static void LoadInnerElements(IHTMLElement e, Dictionary<string, IHTMLElement> innerElements)
		{
			IHTMLElementCollection children = e.GetChildren() as IHTMLElementCollection;
			if (children != null)
			{
				for (int i = 0; i < children.GetLength(); ++i)
				{
					IHTMLElement child = children.Item(i, 0) as IHTMLElement;
					if (child != null)
					{
						object[] obj = new object[1];
						child.GetAttribute(CONTAINER_ID_ATT, 0, obj);
						if (obj[0] != null && obj[0] != DBNull.Value)
							innerElements[obj[0].ToString()] = child;
						else
							LoadInnerElements(child, innerElements);
					}
				}
			}
		}

		/// <summary>
		/// Captures the inner HTML of each container found by the overload above.
		/// RestoreInnerElements can write that content back after the markup has been rebuilt.
		/// </summary>
		public static void LoadInnerElements(IHTMLElement e, Dictionary<string, string> innerElements)
		{
			Dictionary<string, IHTMLElement> elements = new Dictionary<string, IHTMLElement>();
			LoadInnerElements(e, elements);
			foreach (KeyValuePair<string, IHTMLElement> element in elements)
				innerElements[element.Key] = element.Value.GetInnerHTML();
		}

		/// <summary>
		/// Writes saved inner HTML back into each container whose id is in the dictionary. A
		/// container with an unknown id is searched further, like a plain element.
		/// </summary>
		public static void RestoreInnerElements(IHTMLElement e, Dictionary<string, string> innerElements)
		{
			IHTMLElementCollection children = (IHTMLElementCollection)e.GetChildren();
			for (int i = 0; i < children.GetLength(); ++i)
			{
				IHTMLElement child = children.Item(i, 0) as IHTMLElement;
				if (child != null)
				{
					object[] obj = new object[1];
					child.GetAttribute(CONTAINER_ID_ATT, 0, obj);
					if (obj[0] != null && obj[0] != DBNull.Value && innerElements.ContainsKey(obj[0].ToString()))
						child.SetInnerHTML(innerElements[obj[0].ToString()]);
					else
						RestoreInnerElements(child, innerElements);
				}
			}
		}

		/// <summary>
		/// Opens a replacement session. From this point, UpdateHTMLControl records the writes it
		/// could not apply directly. The element argument is not used here.
		/// </summary>
		public static void BeforeRender(IHTMLElement element)
		{
			s_Replaces = new Dictionary<String, String>();
		}

		/// <summary>
		/// Applies every queued replacement as a plain text substitution on element's inner HTML,
		/// writing it back only when there is at least one. The session is then closed.
		/// BeforeRender must have been called first, because the shared dictionary must exist.
		/// </summary>
		public static void AfterRender(IHTMLElement element)
		{
			if (s_Replaces.Count > 0)
			{
				string html = element.GetInnerHTML();
				foreach (KeyValuePair<String, String> pair in s_Replaces)
					html = html.Replace(pair.Key, pair.Value);
				element.SetInnerHTML(html);
			}
			s_Replaces = null;
		}

		/// <summary>
		/// Rebuilds elem from outerHtml, or from elem's current outer HTML when outerHtml is null.
		/// With setInner, only the content between the outer tags is written. Otherwise the whole
		/// element is replaced, and its marker and property attributes are carried over. Because a
		/// replaced node is no longer in the document, elem is located again by position at the
		/// end.
		/// </summary>
		public static void UpdateHTMLControl(ref IHTMLElement elem, string outerHtml, bool asReadonly, bool setInner)
		{
			if (outerHtml == null)
				outerHtml = elem.GetOuterHTML();

			// IHTMLElement.OuterHTML aggregates some extra \r\n at the beginning of the string
			if (outerHtml.Length > 0 && outerHtml[0] != '<')
				outerHtml = outerHtml.TrimStart(new char[] { '\r', '\n', ' ' });

			// Markup that does not start with a tag is not rendered. The error text is shown
			// inside the element instead.
			if (outerHtml.Length == 0 || outerHtml[0] != '<')
			{
				elem.SetInnerHTML("Internal Error: Invalid Render");
				return;
			}

			if (setInner)
			{
				// The content lies between the first '>' and the last '<'. For example, in "<div
				// a=1>hi</div>", first is 8 and becomes 9, last is 11, and the result is "hi".
				// Markup with a single tag, such as "<br>", has its first '>' after its last '<'
				// and takes the error branch.
				int first = outerHtml.IndexOf('>');
				int last = outerHtml.LastIndexOf('<');
				if (first > last)
				{
					elem.SetInnerHTML("Internal Error: Can't deduce inner HTML");
					return;
				}
				first++;

				string html = outerHtml.Substring(first, last - first);

				elem.SetInnerHTML(html);
				return;
			}

			// The tag name ends at the first space or '>'. For example, "<table id=x>" gives
			// "table", with pos1 at 6.
			int pos1 = outerHtml.IndexOfAny(new char[] { ' ', '>' });
			string tagName = outerHtml.Substring(1, pos1 - 1);

			StringBuilder atts = new StringBuilder();
			IDictionary<string, string> saves = new Dictionary<string, string>();
			if (asReadonly)
			{
				// A span, or a tag with no later tag, or one whose next tag is a closing tag,
				// becomes wholly uneditable. An element with child tags is instead made to select
				// as one unit.
				int pos2 = outerHtml.IndexOf('<', pos1);
				if (string.Compare(tagName, "span", true) == 0 || pos2 == -1 || outerHtml[pos2 + 1] == '/')
					atts.Append(" ContentEditable=\"false\"");
				else
					atts.Append(" AtomicSelection=\"true\"");
			}

			object[] val = new object[1];
			elem.GetAttribute(GX_CTRL_ATT_NAME, 0, val);
			if (val[0] != null && val[0] != DBNull.Value)
				saves.Add(GX_CTRL_ATT_NAME, val[0].ToString());

			elem.GetAttribute(USER_CTRL_ATT_NAME, 0, val);
			if (val[0] != null && val[0] != DBNull.Value)
				saves.Add(USER_CTRL_ATT_NAME, val[0].ToString());

			elem.GetAttribute(PROP_ATT_NAME, 0, val);
			if (val[0] != null && val[0] != DBNull.Value)
				saves.Add(PROP_ATT_NAME, val[0].ToString());

			// Copies consecutive column attributes, starting at gxProp.1 and stopping at the first
			// missing one, so a grid's column properties survive the rewrite.
			int nCol = 1;
			while (true)
			{
				string prop = ColumnPropName(nCol);
				object[] val2 = new object[1];
				elem.GetAttribute(prop, 0, val2);
				if (val2[0] == null || val2[0] == DBNull.Value)
					break;
				saves.Add(prop, val2[0].ToString());
				nCol++;
			}

			// The position must be taken before the node is replaced, because RestoreElement finds
			// the new node through its previous sibling or parent.
			object location = SaveElement(elem);
			IHTMLElement elem2;
			// When the new markup uses a different tag, a fresh element of that tag takes elem's
			// place first, so the outer HTML is written to a node that already has the right tag.
			if (string.Compare(elem.GetTagName(), tagName, true) != 0)
			{
				IHTMLDocument2 doc = (IHTMLDocument2)elem.GetDocument();
				elem2 = doc.CreateElement(tagName);
				((IHTMLDOMNode)(elem)).replaceNode((IHTMLDOMNode)(elem2));
			}
			else
				elem2 = elem;

			foreach (KeyValuePair<string, string> save in saves)
				atts.AppendFormat(" {0}=\"{1}\"", save.Key, save.Value);

			// The saved attributes go straight after the tag name. For example, "<table id=x>"
			// becomes "<table gxControl=\"Grid\" id=x>".
			outerHtml = outerHtml.Insert(pos1, atts.ToString());

			try
			{
				elem2.SetOuterHTML(outerHtml); // Setting this property may cause errors in the currently running script.
			}
			catch
			{
				// Fallback: the markers and properties are set one by one, so the control stays
				// recognizable. During a render session, a fresh GUID attribute makes the
				// element's current outer HTML a unique key, and AfterRender later swaps that text
				// for the intended markup.
				foreach (KeyValuePair<string, string> save in saves)
					elem2.SetAttribute(save.Key, save.Value, 0);

				if (s_Replaces != null)
				{
					elem2.SetAttribute("gxReplace", Guid.NewGuid().ToString(), 0);
					s_Replaces.Add(elem2.GetOuterHTML().TrimStart(), outerHtml);
				}
			}
			RestoreElement(location, ref elem);
		}

		/// <summary>
		/// Records where elem sits: its previous sibling, or, for a first child, its parent. The
		/// result is returned as object, so the location type stays private to this class.
		/// </summary>
		public static object SaveElement(IHTMLElement elem)
		{
			ElementLocation location = new ElementLocation();
			location.firstChild = false;
			location.referenceNode = ((IHTMLDOMNode)elem).previousSibling;
			if (location.referenceNode == null)
			{
				location.firstChild = true;
				location.referenceNode = ((IHTMLDOMNode)elem).parentNode;
			}
			return location;
		}

		/// <summary>
		/// Replaces elem with the node now at the saved position: the parent's first child, or the
		/// next sibling of the saved sibling. A null or foreign location, or a missing reference
		/// node, leaves elem unchanged.
		/// </summary>
		public static void RestoreElement(object location, ref IHTMLElement elem)
		{
			ElementLocation pos = location as ElementLocation;
			if (pos == null)
				return;
			if (pos.referenceNode != null)
			{
				if (pos.firstChild)
					elem = (IHTMLElement)pos.referenceNode.firstChild;
				else
					elem = (IHTMLElement)pos.referenceNode.nextSibling;
			}
		}

		public static bool IsGxControl(IHTMLElement elem)
		{
			object[] val = new object[1];
			elem.GetAttribute(GX_CTRL_ATT_NAME, 0, val);
			return (val[0] != null && val[0] != DBNull.Value);
		}

		/// <summary>
		/// Removes the user control marker and marks the element as the built-in Attribute type.
		/// </summary>
		public static void ConvertToGxControl(IHTMLElement elem)
		{
			elem.RemoveAttribute(USER_CTRL_ATT_NAME, 0);
			elem.SetAttribute(GX_CTRL_ATT_NAME, "Attribute", 0);
		}

		/// <summary>
		/// Removes the built-in marker and stores controlTypeName as the user control type.
		/// </summary>
		public static void ConvertToUserControl(IHTMLElement elem, string controlTypeName)
		{
			elem.RemoveAttribute(GX_CTRL_ATT_NAME, 0);
			elem.SetAttribute(USER_CTRL_ATT_NAME, controlTypeName, 0);
		}

		public static bool IsContainerControl(IHTMLElement elem)
		{
			object[] val = new object[1];
			elem.GetAttribute(CONTAINER_ID_ATT, 0, val);
			return (val[0] != null && val[0] != DBNull.Value);
		}

		/// <summary>
		/// True when the element carries a userControl attribute. Otherwise it is true only for an
		/// Attribute control, in two cases. If its properties name a ControlType, that type must
		/// resolve to a registered user control. If they do not, an AttID property must resolve to
		/// a typed object whose control type is a user control supporting the web. If ControlType
		/// is present but is not a user control, AttID is never consulted.
		/// </summary>
		public static bool IsUserControl(KBObject kbObj, IHTMLElement elem)
		{
			object[] val = new object[1];
			elem.GetAttribute(USER_CTRL_ATT_NAME, 0, val);
            if (val[0] != null && val[0] != DBNull.Value)
                return true;
            if(GetControlType(elem) == GxControlType.Attribute)
            {
                Hashtable ht = new Hashtable();
                SerializeFromHtml(elem, ht);
                if (ht.ContainsKey("ControlType"))
                {
                    ControlDefinition definition = CalroRaServices.UserControlsManager.GetDefinitionByDesc(ht["ControlType"].ToString());
                    if (definition != null && CalroRaServices.UserControlsManager.IsUserControlType(definition.ControlInfoId))
                        return true;
                }
                else if (ht.ContainsKey("AttID"))
                {
                    return IsUserControlAttribute(kbObj, ht, "AttID", "FieldSpecifier");
                }
            }
			return false;
		}

        private static bool IsUserControlAttribute(KBObject kbObj, Hashtable props, string attributePropName, string fieldSpecPropName)
        {
            ControlDefinition definitionColumn = GetUserControlAttribute(kbObj, props, attributePropName, fieldSpecPropName);
            return definitionColumn != null && UserControlSupportsWeb(definitionColumn);
        }

        /// <summary>
        /// Resolves the referenced attribute or variable, or, when a FieldSpecifier is present, the
        /// structured-type member it converts to. It then reads that object's ControlType property.
        /// The definition is returned only when that value parses as an integer id registered as a
        /// user control type. Otherwise, or when nothing resolves, it returns null.
        /// </summary>
        private static ControlDefinition GetUserControlAttribute(KBObject kbObj, Hashtable props, string attributePropName, string fieldSpecPropName)
        {
            string attidRef = props[attributePropName].ToString();
            string fieldSpecifier = null;
            if(props.ContainsKey(fieldSpecPropName))
                fieldSpecifier = props[fieldSpecPropName].ToString();

            ITypedObject typedObject;
            if (fieldSpecifier == null)
            {
                // Without a field specifier, the AttID reference is resolved against the object's
                // model, its variables and its structure.
                AttributeVariableReference avr = AttributeVariableConverter.ConvertFromAttID(attidRef, kbObj.Model, kbObj.Parts.Get<VariablesPart>(), kbObj.Parts.Get<StructurePart>());
                typedObject = avr.TypedObject;
            }
            else
            {
                ParserInfo pi = new ParserInfo(kbObj, ParserType.Default);
                string sdtTypeName = CalroRaServices.Language.CreateEngine().ConvertSourceToString(pi, fieldSpecifier);
                typedObject = Resolvers.SdtItemObjectDefaultResolver.GetMember(pi, sdtTypeName) as ITypedObject;
            }
            if (typedObject != null)
            {
                string controlType = PropertyAccessor.GetValue(typedObject, "ControlType").ToString();
                int controlTypeId;
                if (int.TryParse(controlType, out controlTypeId) && CalroRaServices.UserControlsManager.IsUserControlType(controlTypeId))
                {
                    ControlDefinition definitionColumn = CalroRaServices.UserControlsManager.GetControlInfoById(controlTypeId);
                    return definitionColumn;
                }
            }
            return null;
        }

        public static bool UserControlSupportsWeb(ControlDefinition def)
        {
            // An empty platform list counts as supporting every web variant. The same holds in the
            // next two checks, but not in the SmartDevices check, which needs an explicit entry.
            return def.Platforms.Count == 0 || def.Platforms.Contains("Web") || def.Platforms.Contains("WebLayout");
        }

        public static bool UserControlSupportsWebHtml(ControlDefinition def)
        {
            return def.Platforms.Count == 0 || def.Platforms.Contains("Web");
        }

        public static bool UserControlSupportsWebLayout(ControlDefinition def)
        {
            return def.Platforms.Count == 0 || def.Platforms.Contains("WebLayout");
        }

        public static bool UserControlSupportsSmartDevices(ControlDefinition def)
        {
            return def.Platforms.Contains("SmartDevices");
        }

        /// <summary>
        /// The grid-column form of IsUserControl reads the properties of column nColumn and uses
        /// ColAttId as the attribute key. Any element that is not a Grid returns false.
        /// </summary>
        public static bool IsUserControl(KBObject kbObj, IHTMLElement elem, int nColumn)
		{
			if (GetControlType(elem) == GxControlType.Grid)
			{
				Hashtable ht = new Hashtable();
				SerializeFromHtml(elem, ht, nColumn);
                if (ht.ContainsKey("ControlType"))
                {
                    ControlDefinition definition = CalroRaServices.UserControlsManager.GetDefinitionByDesc(ht["ControlType"].ToString());
                    if (definition != null && CalroRaServices.UserControlsManager.IsUserControlType(definition.ControlInfoId))
                        return true;
                }
                else if (ht.ContainsKey("ColAttId"))
                {
                    return IsUserControlAttribute(kbObj, ht, "ColAttId", "FieldSpecifier");
                }
			}
			return false;
		}

        /// <summary>
        /// Returns the user control name for a grid column, found through ControlType or else
        /// ColAttId, or "Unknown". The element's type is not checked here.
        /// </summary>
        public static string GetUserControlType(KBObject kbObj, IHTMLElement elem, int column)
        {
            Hashtable ht = new Hashtable();
            SerializeFromHtml(elem, ht, column);
            if (ht.ContainsKey("ControlType"))
            {
                ControlDefinition definition = CalroRaServices.UserControlsManager.GetDefinitionByDesc(ht["ControlType"].ToString());
                if (definition != null && CalroRaServices.UserControlsManager.IsUserControlType(definition.ControlInfoId))
                    return definition.Name;
            }
            else if (ht.ContainsKey("ColAttId"))
            {
                ControlDefinition definition = GetUserControlAttribute(kbObj, ht, "ColAttId", "FieldSpecifier");
                if (definition != null)
                    return definition.Name;
            }
            return "Unknown";
        }

        /// <summary>
        /// A userControl attribute wins and is returned as is. Otherwise the name is found as in
        /// IsUserControl, and "Unknown" is returned when no user control definition is found.
        /// </summary>
        public static string GetUserControlType(KBObject kbObj, IHTMLElement elem)
        {
            object[] val = new object[1];
            elem.GetAttribute(USER_CTRL_ATT_NAME, 0, val);
            if (val[0] != null && val[0] != System.DBNull.Value)
                return val[0].ToString();

            Hashtable ht = new Hashtable();
            SerializeFromHtml(elem, ht);
            if (ht.ContainsKey("ControlType"))
            {
                ControlDefinition definition = CalroRaServices.UserControlsManager.GetDefinitionByDesc(ht["ControlType"].ToString());
                if (definition != null && CalroRaServices.UserControlsManager.IsUserControlType(definition.ControlInfoId))
                    return definition.Name;
            }
            else if (ht.ContainsKey("AttID"))
            {
                ControlDefinition definition = GetUserControlAttribute(kbObj, ht, "AttID", "FieldSpecifier");
                if (definition != null)
                    return definition.Name;
            }
            return "Unknown";
        }

		public static GxControlType GetControlType(IHTMLElement elem)
		{
			object[] val = new object[1];
			elem.GetAttribute(GX_CTRL_ATT_NAME, 0, val);
			// An element with no gxControl attribute is Unknown. Otherwise the stored name is
			// converted back to a control type.
			if (val[0] != null && val[0] != System.DBNull.Value)
				return HtmlFactory.StringToControlType(val[0].ToString());
			return GxControlType.Unknown;
		}

		public static GxControlType GetControlTypeFromName(string xmlTagName)
		{
			// A tag name such as "gxButton" is converted from the text after the "gx" prefix, here
			// "Button". Names without the prefix give Unknown.
			if (xmlTagName.StartsWith("gx"))
				return HtmlFactory.StringToControlType(xmlTagName.Substring(2));
			return GxControlType.Unknown;
		}

		public static string GetUserControlType(string xmlTagName)
		{
			if (xmlTagName.StartsWith("gx"))
				return xmlTagName.Substring(2);
			return String.Empty;
		}

		/// <summary>
		/// True for an XML node whose name carries no "gx" suffix, that is, not a user control tag.
		/// For such nodes, style text is split into individual properties.
		/// </summary>
		internal static bool HasStyleAttribute(XmlNode xmlNode)
		{
			return String.IsNullOrEmpty(GxControlHelper.GetUserControlType(xmlNode.Name));
		}

		public static string GetControlId(GxControlType type)
		{
			// Unknown becomes "ERROR". Every other type is written as its enum member name, which
			// GetControlType later converts back.
			if (type == GxControlType.Unknown)
				return "ERROR";
			return type.ToString();
		}

		/// <summary>
		/// Returns the attribute fragment with a leading space, ready to follow
		/// GetElementStartHtml.
		/// </summary>
		public static string GetPropertiesHtml(Hashtable props)
		{
			return string.Format(" {0}=\"{1}\"", PROP_ATT_NAME, SerializeTo(props));
		}

		public static string GetPropertiesHtml(Hashtable props, int nColumn)
		{
			return string.Format(" {0}=\"{1}\"", ColumnPropName(nColumn), SerializeTo(props));
		}

		public static void SerializeToHtml(IHTMLElement elem, Hashtable props)
		{
			SerializeToHtml(elem, props, PROP_ATT_NAME);
		}

		public static bool SerializeFromHtml(IHTMLElement elem, Hashtable props)
		{
			return SerializeFromHtml(elem, props, PROP_ATT_NAME);
		}

		public static void SerializeToHtml(IHTMLElement elem, Hashtable props, int nColumn)
		{
			SerializeToHtml(elem, props, ColumnPropName(nColumn));
		}

		public static bool SerializeFromHtml(IHTMLElement elem, Hashtable props, int nColumn)
		{
			return SerializeFromHtml(elem, props, ColumnPropName(nColumn));
		}

		static void SerializeToHtml(IHTMLElement elem, IDictionary props, string propsAttName)
		{
			elem.SetAttribute(propsAttName, SerializeTo(props), 0);
		}

		/// <summary>
		/// Returns the raw serialized string for a column, or an empty string when that column
		/// attribute is missing.
		/// </summary>
		public static string GetColumnData(IHTMLElement elem, int nColumn)
		{
			object[] val = new object[1];
			elem.GetAttribute(ColumnPropName(nColumn), 0, val);
			if (val[0] != null && val[0] != DBNull.Value)
				return val[0].ToString();
			return string.Empty;
		}

		/// <summary>
		/// Merges the parsed attribute into props. Keys already in props keep their values. Returns
		/// false, leaving props untouched, when the attribute is missing.
		/// </summary>
		static bool SerializeFromHtml(IHTMLElement elem, Hashtable props, string propsAttName)
		{
			object[] val = new object[1];
			elem.GetAttribute(propsAttName, 0, val);
			if (val[0] != null && val[0] != DBNull.Value)
			{
				SerializeFrom(props, val[0].ToString());
				return true;
			}
			return false;
		}

		public static void SerializeToXml(XmlElement elem, Hashtable props)
		{
			SerializeToXml(elem, props, PROP_ATT_NAME);
		}

        public static bool SerializeFromXml(XmlElement elem, Hashtable props)
        {
            if (!SerializeFromXml(elem, props, PROP_ATT_NAME))
                return false;

            // Expands the inline style and any embedded gxProp string into separate entries, so
            // callers see one flat property set.
            ConvertProperties(props, props.ContainsKey("freestyle"), HasStyleAttribute(elem), elem.Name);
            return true;
        }

        public static void ConvertProperties(Hashtable props, bool isFreeStyle, bool hasStyleAttributes, string nodeName)
        {
            if (hasStyleAttributes && props.ContainsKey("style"))
            {
                string styleContent;
                // Moves mapped CSS declarations into named properties. Anything unmatched is kept
                // as the new style, or the key is dropped when nothing remains.
                SerializeFromStyle(props, props["style"].ToString(), HtmlTagHelper.GetStylePropertiesMap(isFreeStyle, nodeName), out styleContent);
                string remainingStyle = styleContent.Trim(' ', ';');
                if (remainingStyle.Length > 0)
                    props["style"] = remainingStyle;
                else
                    props.Remove("style");
            }
            // The embedded string may appear under its exact name or lowercased. Because
            // SerializeFrom keeps existing keys, a plain XML attribute wins over an embedded entry
            // with the same name.
            if (props.Contains(PROP_ATT_NAME))
            {
                SerializeFrom(props, props[PROP_ATT_NAME].ToString());
                props.Remove(PROP_ATT_NAME);
            }
            else if (props.Contains(PROP_ATT_NAME.ToLower()))
            {
                SerializeFrom(props, props[PROP_ATT_NAME.ToLower()].ToString());
                props.Remove(PROP_ATT_NAME.ToLower());
            }
        }

		/// <summary>
		/// Splits style on ';'. Each "name: value" whose name matches a map value, ignoring case,
		/// is stored under that map key. Every unmatched piece, including empty ones, is appended
		/// to styleContent followed by ';'. For example, "width: 10px; color: red" with a map entry
		/// Width→"width" sets Width to "10px" and leaves " color: red;".
		/// </summary>
		public static void SerializeFromStyle(Hashtable props, string style, IDictionary<string, string> styleMap, out string styleContent)
		{
			StringBuilder sb = new StringBuilder();
			foreach (string styleProp in style.Split(';'))
			{
				bool                styleCommitted = false;
				int idx = styleProp.IndexOf(':');
				if (idx != -1)
				{
					string styleName = styleProp.Substring(0, idx).Trim();
					foreach (KeyValuePair<string, string> styleEntry in styleMap)
					{
						if (string.Compare(styleName, styleEntry.Value, true) == 0)
						{
							string styleValue = styleProp.Substring(idx + 1).Trim();
							props[styleEntry.Key] = styleValue;
							styleCommitted  = true;
							break;
						}
					}
				}
				if (!styleCommitted)
				{
					sb.Append(styleProp);
					sb.Append(";");
				}
			}
            styleContent = sb.ToString();
		}

		public static void SerializeToXml(XmlElement elem, Hashtable props, int nColumn)
		{
			SerializeToXml(elem, props, ColumnPropName(nColumn));
		}

		public static bool SerializeFromXml(XmlElement elem, Hashtable props, int nColumn)
		{
			return SerializeFromXml(elem, props, ColumnPropName(nColumn));
		}

		/// <summary>
		/// Rebuilds the element's attributes from scratch. Mapped properties become "css: value"
		/// declarations. The word wrap property adds "WHITE-SPACE: nowrap" whatever its value. On
		/// nodes that allow style, an existing "style" value is added with its trailing ';'
		/// removed. Everything else becomes a plain attribute. The collected declarations are
		/// joined with "; " in the Hashtable's enumeration order.
		/// </summary>
		static void SerializeToXml(XmlElement elem, Hashtable props, string propsAttName)
		{
			elem.RemoveAllAttributes();
            IDictionary<string, string> style = HtmlTagHelper.GetStylePropertiesMap(props, elem.Name);
			bool hasStyle = HasStyleAttribute(elem);
            List<string> styles = new List<string>();

			foreach (DictionaryEntry prop in props)
			{
				string name = prop.Key.ToString();
				if (hasStyle && name.ToLower() == "style")
				{
					if (prop.Value != null)
					{
						string currentStyle = prop.Value.ToString().TrimEnd();
						if (currentStyle.Length > 0)
						{
							if (currentStyle[currentStyle.Length - 1] == ';')
								currentStyle = currentStyle.Substring(0, currentStyle.Length - 1).TrimEnd();
							if (currentStyle.Length > 0)
								styles.Add(currentStyle);
						}
					}
				}
				else
				{
					if (style.ContainsKey(name))
						styles.Add(string.Format("{0}: {1}", style[name], prop.Value));
					else
                    {
                        if (string.Compare(name, HtmlTagHelper.WORDWRAP_PROP, true) == 0)
                            styles.Add("WHITE-SPACE: nowrap");
						else
                            elem.SetAttribute(name, prop.Value != null ? prop.Value.ToString() : null);
                    }
				}
			}
            if (styles.Count > 0)
                elem.SetAttribute("style", string.Join("; ", styles.ToArray()));
		}

		/// <summary>
		/// Copies every XML attribute into props and always returns true. Hashtable.Add throws if
		/// props already holds one of the attribute names.
		/// </summary>
		static bool SerializeFromXml(XmlNode elem, IDictionary props, string propsAttName)
		{
			foreach (XmlAttribute att in elem.Attributes)
			{
				props.Add(att.Name, att.Value);
			}
			return true;
		}

		/// <summary>
		/// Joins all entries with AddProperty. An empty dictionary gives an empty string.
		/// </summary>
		public static string SerializeTo(IDictionary props)
		{
			StringBuilder sProps = new StringBuilder();

			IDictionaryEnumerator pListEnum = props.GetEnumerator();
			while (pListEnum.MoveNext())
			{
				AddProperty(sProps, pListEnum.Key, pListEnum.Value);
			}
			return sProps.ToString();
		}

		/// <summary>
		/// Parses a string made by SerializeTo. A piece whose first '=' comes after position 0
		/// gives a key and its unescaped value. A piece ending in the null mark gives a null value.
		/// Any other piece is ignored. If a key repeats, or is already in props, the first value is
		/// kept.
		/// </summary>
		public static void SerializeFrom(Hashtable props, string sProps)
		{
			foreach (string prop in sProps.Split(';'))
			{
				int eq = prop.IndexOf("=");
				if (eq > 0)
				{
					string val = prop.Substring(eq + 1);
					UnescapePropertyValue(ref val);
					string key = prop.Substring(0, eq);
					if (!props.ContainsKey(key))
						props.Add(key, val);
				}
				else if (prop.Length > 0 && prop[prop.Length - 1] == NULL_MARK)
				{
					string name = prop.Substring(0, prop.Length - 1);
					if (!props.ContainsKey(name))
						props.Add(name, null);
				}
			}
		}

		/// <summary>
		/// Tries the exact name and then its lowercase form, because XML attribute names may have
		/// been lowercased. The value is read from the flattened set that SerializeFromXml returns.
		/// </summary>
		public static object GetPropertyValueFromXml(XmlElement elem, string propertyName)
		{
			Hashtable props = new Hashtable();
			if (elem != null && SerializeFromXml(elem, props))
			{
				if (props.ContainsKey(propertyName))
					return props[propertyName];
				propertyName = propertyName.ToLower();
				if (props.ContainsKey(propertyName))
					return props[propertyName];
			}
			return null;
		}

        public static object GetPropertyValueFromXml2(XmlElement elem, string propertyName)
        {
            object gxProp = GetPropertyValueFromXml(elem, PROP_ATT_NAME);
            if (gxProp != null)
            {
                Hashtable ht = new Hashtable();
                SerializeFrom(ht, gxProp.ToString());
                if (ht.ContainsKey(propertyName))
                    return ht[propertyName];
            }
            return null;
        }

		/// <summary>
		/// Reads only the element's main property string. Column properties need the overload that
		/// takes nColumn.
		/// </summary>
		public static object GetPropertyValueFromHtml(IHTMLElement elem, string propertyName)
		{
			Hashtable props = new Hashtable();
			if (elem != null && SerializeFromHtml(elem, props))
			{
				if (props.ContainsKey(propertyName))
					return props[propertyName];
			}
			return null;
		}

		public static object GetPropertyValueFromHtml(IHTMLElement elem, int nColumn, string propertyName)
		{
			Hashtable props = new Hashtable();
			if (elem != null && SerializeFromHtml(elem, props, nColumn))
			{
				if (props.ContainsKey(propertyName))
					return props[propertyName];
			}
			return null;
		}

		/// <summary>
		/// Probes gxProp.1, gxProp.2 and onward until an attribute reads as DBNull, and returns the
		/// number of consecutive columns. For example, with .1 and .2 present, .3 ends the loop and
		/// the result is 2. A gap ends the count early.
		/// </summary>
		public static int GetColumnCount(IHTMLElement elem)
		{
			int nColumn = 0;
			object[] val = new object[1];
			do
			{
				nColumn++;
				elem.GetAttribute(ColumnPropName(nColumn), 0, val);

			} while (val[0] != DBNull.Value);
			return nColumn - 1;
		}

		/// <summary>
		/// nColumn may range from 1 to count+1, the last value meaning append. Columns from the end
		/// down to nColumn move up by one, and props is then written at nColumn. For example,
		/// inserting at 2 among 3 columns copies .3 to .4 and .2 to .3, then writes .2.
		/// </summary>
		public static void InsertColumn(IHTMLElement elem, Hashtable props, int nColumn)
		{
			int nCount = GetColumnCount(elem);
			++nCount;
			if (nColumn < 1 || nColumn > nCount)
				throw new ArgumentOutOfRangeException("nColumn");
			string newAttName = ColumnPropName(nCount);
			while (nCount > nColumn)
			{
				nCount--;
				string oldName = ColumnPropName(nCount);
				object[] val = new object[1];
				elem.GetAttribute(oldName, 0, val);
				// A column inside the counted range should exist. A DBNull here means the
				// attributes changed during the shift, so the insertion is aborted.
				if (val[0] == DBNull.Value)
					throw new GxException("Error inserting column");
				elem.SetAttribute(newAttName, val[0], 0);
				newAttName = oldName;
			}
			elem.SetAttribute(newAttName, SerializeTo(props), 0);
		}

		/// <summary>
		/// Moves each later column down by one and removes the final attribute. For example,
		/// removing column 2 of 3 copies .3 to .2 and then removes .3.
		/// </summary>
		public static void RemoveColumn(IHTMLElement elem, int nColumn)
		{
			string newAttName = ColumnPropName(nColumn);
			while (true)
			{
				nColumn++;
				string oldName = ColumnPropName(nColumn);
				object[] val = new object[1];
				elem.GetAttribute(oldName, 0, val);
				if (val[0] == DBNull.Value)
				{
					elem.RemoveAttribute(newAttName, 0);
					break;
				}
				elem.SetAttribute(newAttName, val[0], 0);
				newAttName = oldName;
			}
		}

		#endregion

		#region Private Classes

		/// <summary>
		/// Records a position that survives replacing a node: either the previous sibling, or the
		/// parent when firstChild is true.
		/// </summary>
		class ElementLocation
		{
			public bool firstChild;
			public IHTMLDOMNode referenceNode;
		}

		#endregion
	}
}
