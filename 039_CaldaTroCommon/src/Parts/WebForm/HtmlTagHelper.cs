/*
 * Converts web-form tag properties between typed property objects and plain string maps, and syncs
 * them with live HTML elements in the editor. The save path turns each property into an invariant
 * string, and the load path turns strings back into typed values through the same type converters,
 * in the same order of checks. GetUserProperties first saves the typed properties, then keeps only
 * node attributes those properties do not already cover, splitting the style attribute with a
 * per-tag style map. The paint methods use these static maps to push property values into element
 * attributes or style, and to read attributes and style back into a hashtable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using CaldaTro.Common.Packages;
using CaldaTro.Common.Services;
using System.Drawing;
using Comzept.Genesis.NetRix.ComInterop.Interop;

namespace CaldaTro.Common.Parts.WebForm
{
	public class HtmlTagHelper
	{
		public const string FREESTYLE_XML_TAG_NAME = "gxFreeStyle";
		public const string CONTAINER_XML_TAG_NAME = "container";
		
		/// <summary>
		/// Used for tr nodes: only bgColor is carried in the style there; width and height are not.
		/// </summary>
		private static IDictionary<string, string> USE_STYLE_ROW = new Dictionary<string, string>();
		private static IDictionary<string, string> USE_STYLE = new Dictionary<string, string>();
		/// <summary>
		/// Used instead of the tag-based maps whenever the tag is a freestyle grid.
		/// </summary>
		private static IDictionary<string, string> USE_STYLE_FS_GRID = new Dictionary<string, string>();

		/// <summary>
		/// CheckProperties never pushes this property to the element, and SerializeFromHtml stores
		/// an empty string rather than null for it.
		/// </summary>
		public static string CLASS_PROP = "classref";
		/// <summary>
		/// SerializeFromHtml sets this to true and turns it false only when the element's
		/// white-space is "nowrap"; FixProperties resaves when the node carries it as an attribute.
		/// </summary>
		public static string WORDWRAP_PROP = "noWrap";

		/// <summary>
		/// When an incoming key has no descriptor, LoadPropertiesFrom redirects it here, e.g. a
		/// non-empty "src" is loaded as "imagereference".
		/// </summary>
		private static readonly Dictionary<string, string> s_SaveReferencesMap = new Dictionary<string, string>()
		{
			{ "class", CLASS_PROP },
			{ "background", "backgroundGX" },
			{ "src", "imagereference" }
		};

		/// <summary>
		/// Keys are property names and values are CSS names; CheckProperties strips hyphens before
		/// use, so BACKGROUND-COLOR is addressed as BACKGROUNDCOLOR.
		/// </summary>
		static HtmlTagHelper()
		{
			USE_STYLE_ROW["bgColor"] = "BACKGROUND-COLOR";

			USE_STYLE["width"] = "WIDTH";
			USE_STYLE["height"] = "HEIGHT";
			USE_STYLE["bgColor"] = "BACKGROUND-COLOR";

			USE_STYLE_FS_GRID["GxWidth"] = "WIDTH";
			USE_STYLE_FS_GRID["GxHeight"] = "HEIGHT";
			USE_STYLE_FS_GRID["AllBackColor"] = "BACKGROUND-COLOR";
		}

		#region Save methods

		/// <summary>
		/// Checks run in a fixed order: a StringStorage converter, then string properties, then
		/// custom colors, then any string converter. Null input or no matching path returns false
		/// with value null. context.PropertyDescriptor must be set by the caller.
		/// </summary>
		public static bool ConvertValueToSave(TypeDescriptorContext context, object objvalue, out string value)
		{
			value = null;
			if (objvalue == null)
				return false;

			PropertyDescriptor descriptor = context.PropertyDescriptor;
			if (descriptor.Converter.CanConvertTo(context, typeof(StringStorage)))
			{
				// A converter that returns something other than a StringStorage makes the whole
				// conversion fail.
				StringStorage storage = descriptor.Converter.ConvertTo(context, CultureInfo.InvariantCulture, objvalue, typeof(StringStorage)) as StringStorage;
				if (storage != null)
				{
					value = storage.Data;
				}
				else
					return false;
			}
			else if (descriptor.PropertyType == typeof(string))
				value = objvalue.ToString();

			else if (objvalue is Color && !((Color)objvalue).IsKnownColor)
			{
				// Colors that are not known colors become hex, e.g. R=16, G=32, B=255 gives
				// "#1020FF"; known colors and alpha go through the converter instead.
				Color c = (Color)objvalue;
				value = string.Format("#{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
			}

			else if (descriptor.Converter.CanConvertTo(context, typeof(string)))
			{
				value = descriptor.Converter.ConvertToInvariantString(context, objvalue);
			}
			else
				return false;

			return true;
		}


		/// <summary>
		/// Writes only properties whose ShouldSerializeValue is true. The one context is reused
		/// with its descriptor swapped per property, and Hashtable.Add throws if props already
		/// holds a name.
		/// </summary>
		public static void SavePropertiesTo(Hashtable props, PropertiesObject propsObj)
		{
			TypeDescriptorContext context = new TypeDescriptorContext(null, propsObj);
			PropertyDescriptorCollection descriptors = propsObj.GetProperties();
			IPropertyBag bag = propsObj;

			string value;
			foreach (PropertyDescriptor descriptor in descriptors)
			{
				// If the property serialize an specific value (when filter doesn't apply).
				if (descriptor.ShouldSerializeValue(bag))
				{
					context.PropertyDescriptor = descriptor;
					if (ConvertValueToSave(context, descriptor.GetValue(bag), out value))
						props.Add(descriptor.Name, value);
				}
			}
		}
		#endregion
		
		#region UserProperties

		public static Hashtable GetUserProperties(IWebTag tag)
		{
			Hashtable userProps = new Hashtable();
			Hashtable gxProps = new Hashtable();
			// Typed properties are saved first so SaveUserProperties can skip attributes they
			// already represent.
			SavePropertiesTo(gxProps, tag.Properties);
			bool hasStyleAttributes = GxControlHelper.HasStyleAttribute(tag.Node);
			SaveUserProperties(gxProps, userProps, tag.Node.Attributes, hasStyleAttributes, tag.Node.Name);
			RemoveNonUserProperties(userProps, hasStyleAttributes);
			return userProps;
		}

		/// <summary>
		/// "name" is dropped only when empty. Style is trimmed or removed only when the tag has
		/// style attributes; other style values pass through untouched.
		/// </summary>
		private static void RemoveNonUserProperties(Hashtable userProps, bool hasStyleAttributes)
		{
			if (userProps.Contains("background"))
				userProps.Remove("background");
			if (userProps.Contains("name") && userProps["name"].Equals(""))
				userProps.Remove("name");
			if (userProps.Contains("freestyle"))
				userProps.Remove("freestyle");
			if (userProps.Contains("contentEditable"))
				userProps.Remove("contentEditable");
			if (userProps.Contains("gxprop"))
				userProps.Remove("gxprop");
				
			if (hasStyleAttributes && userProps.Contains("style"))
			{
				string style = userProps["style"] as string;
				if (style == null || style.Trim().Length == 0)
					userProps.Remove("style");
				else
					userProps["style"] = style.Trim();
			}

			if (userProps.Contains("class"))
			{
				userProps.Remove("class");
			}
		}

		
		/// <summary>
		/// Names are compared lower-cased. Adding each accepted name to gxPropsEntries means a
		/// second attribute differing only in case, e.g. "Title" after "title", is skipped.
		/// </summary>
		public static void SaveUserProperties(Hashtable gxProps,
												Hashtable userProps, 
												XmlAttributeCollection nodeAttributes,
												bool hasStyleAttributes,
												string nodeName)
		{
			List<string> gxPropsEntries = new List<string>();

			foreach (object gxProp in gxProps.Keys)
			{
				if (gxProp is string)
				{
					gxPropsEntries.Add(((string)gxProp).ToLower());
				}
			}

			foreach (XmlAttribute att in nodeAttributes)
			{
				string attName = att.Name.ToLower();
				if (!gxPropsEntries.Contains(attName))
				{
					if (hasStyleAttributes && attName == "style")
					{
						// SerializeFromStyle fills a throwaway table; only its userStyle output is
						// kept, and an empty result adds no style entry.
						Hashtable styleClone = new Hashtable();
						IDictionary<string, string> stylePropertiesMap = GetStylePropertiesMap(gxProps, nodeName);
						GxControlHelper.SerializeFromStyle(styleClone, att.Value, stylePropertiesMap, out string userStyle);

						if (!string.IsNullOrEmpty(userStyle))
						{
							userProps.Add(att.Name, userStyle);
							gxPropsEntries.Add(attName);
						}
					}
					else
					{
						userProps.Add(att.Name, att.Value);
						gxPropsEntries.Add(attName);
					}

				}
			}
		}


		#endregion

		#region Load methods
		/// <summary>
		/// Mirrors ConvertValueToSave's order. An empty string for a BooleanConverter yields false.
		/// Exceptions from string conversion are logged and give false with a null value; the
		/// StringStorage path catches nothing.
		/// </summary>
		public static bool ConvertValueToLoad(TypeDescriptorContext context, string value, out object objvalue)
		{
			TypeConverter converter = context.PropertyDescriptor.Converter;
			Type propType = context.PropertyDescriptor.PropertyType;
			if (converter.CanConvertFrom(context, typeof(StringStorage)))
			{
				objvalue = converter.ConvertFrom(context, CultureInfo.InvariantCulture, new StringStorage(value));
				return true;
			}
			if (propType == typeof(string))
			{
				objvalue = value;
				return true;
			}
			if (converter.CanConvertFrom(context, typeof(string)))
			{
				try
				{
					if (converter is BooleanConverter && string.IsNullOrEmpty(value))
					{
						objvalue = false;
					}
					else
					{
						objvalue = converter.ConvertFromInvariantString(context, value);
					}
					return true;
				}
				catch (Exception e)
				{
					ExceptionManager.LogException(e);
				}
			}
			
			objvalue = null;
			return false;
		}

		public static void LoadPropertiesFrom(Hashtable props, PropertiesObject propsObj, KBObject kbObj)
		{
			TypeDescriptorContext context = new TypeDescriptorContext(null, propsObj);
			// The context web-prop object is set before any value is converted.
			ContextWebProp.SetObject(propsObj, kbObj);
			
			IGxPackage package = kbObj.TypeDescriptor.Provider as IGxPackage;
			// For the CalroRa package, GxObjClass is derived from the object's key type before the
			// entries are applied.
			if (package != null && package.Id == BLPackageGuid.CalroRa)
				propsObj.SilentSetPropertyValue("GxObjClass", CalroRaServices.ModelInformation.ObjClass_from_GUID(kbObj.Key.Type));

            foreach (DictionaryEntry entry in props)
			{
				string key = entry.Key.ToString();
				PropertyDescriptor descriptor = propsObj.GetPropertyDescriptor(key);
				// Redirection needs a non-null, non-empty value, e.g. {"background":"img.gif"}
				// with no "background" descriptor loads into "backgroundGX".
				if (descriptor == null && 
					s_SaveReferencesMap.ContainsKey(key) &&
					entry.Value != null &&
                    entry.Value.ToString() != string.Empty)
				{
					key = s_SaveReferencesMap[key];
					// If props also holds the target key itself, descriptor stays null and this
					// entry is skipped, so the explicit entry is the one applied.
					if (!props.ContainsKey(key))
						descriptor = propsObj.GetPropertyDescriptor(key);
				}

				if (descriptor != null)
				{
					// A null value resets the property rather than converting.
					if (entry.Value == null)
					{
						propsObj.SilentResetProperty(key);
					}
					else
					{
						context.PropertyDescriptor = descriptor;
						if (ConvertValueToLoad(context, entry.Value.ToString(), out object value))
							propsObj.SilentSetPropertyValue(key, value);
					}
				}
			}
		}
		#endregion

		#region Paint methods

		public static string GetPropObj(string tagName)
		{
			// Matching ignores case; any unlisted tag gets "HTMLELEM".
			switch (tagName.ToUpper())
			{
				case "BODY":
					return "HTMLBODY";
				case "IMG":
					return "HTMLIMG";
				case "A":
					return "HTMLLINK";
				case "TABLE":
					return "HTMLTBL";
				case "TH":
					return "HTMLTBLCOL";
				case "TR":
					return "HTMLTBLROW";
				case "TD":
					return "HTMLTBLCELL";
				case "FIELDSET":
					return "HTMLFIELDSET";
				case "DIV":
					return "HTMLDIV";
				default:
					return "HTMLELEM";
			}
		}

		internal static IDictionary<string, string> GetStylePropertiesMap(Hashtable props, string nodeName)
		{
			return GetStylePropertiesMap(props.ContainsKey("freestyle"), nodeName);
		}
		/// <summary>
		/// A freestyle grid wins over the tag name. "td" falls through to USE_STYLE like any other
		/// tag, and only "tr" gets the row map.
		/// </summary>
		public static IDictionary<string, string> GetStylePropertiesMap(bool isFreeStyle, string nodeName)
		{
			if (isFreeStyle)
			{
				return USE_STYLE_FS_GRID;
			}

			switch(nodeName.ToLower())
			{
				case "td":
					break;
				case "tr":
					return USE_STYLE_ROW;
			}
			return USE_STYLE;
		}

		public static bool IsFreeStyleGrid(IHTMLElement e)
		{
			string tagName = e.GetTagName().ToUpper();				
			if (tagName.Equals("TABLE"))
			{
				object[] freeStyle;
				object[] attrs = new object[1];
				freeStyle = attrs;
				// GetAttribute writes its result into the one-element array; null or DBNull means
				// the attribute is absent.
				e.GetAttribute("freestyle", 0, freeStyle);
				if (freeStyle[0] != null && freeStyle[0] != DBNull.Value)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Acts only on properties that ShouldSerializeValue says are not serialized, writing their
		/// value to the element only where the element already has a different non-empty value.
		/// Only access violations are caught and logged.
		/// </summary>
		public static void CheckProperties(IHTMLElement elem, IPropertyBag propBag, PropertyDescriptorCollection propertyDescriptionCollection, object instance)
		{
			try
			{
				TypeDescriptorContext context = new TypeDescriptorContext(null, instance);
				foreach (PropertyDescriptor property in propertyDescriptionCollection)
				{
					if (!property.ShouldSerializeValue(propBag))
					{
						context.PropertyDescriptor = property;
						if (ConvertValueToSave(context, property.GetValue(propBag), out string value))
						{
							if (!property.Name.Equals(CLASS_PROP))
							{
								if (USE_STYLE.ContainsKey(property.Name))
								{
									IHTMLStyle style = elem.GetStyle();
									// Hyphens are removed to form the style attribute name, e.g.
									// "BACKGROUND-COLOR" becomes "BACKGROUNDCOLOR".
									string styleTypeAttrName = USE_STYLE[property.Name].Replace("-", "");
									object attr = style.GetAttribute(styleTypeAttrName, 0);

									if (attr != null && attr != DBNull.Value && !value.Equals(attr))
									{
										style.SetAttribute(styleTypeAttrName, value, 0);
									}
								}

								else if (property.Name == WORDWRAP_PROP)
								{
									object[] attr = new object[1];
									elem.GetAttribute(property.Name, 0, attr);
								}
								else
								{
									object[] attr = new object[1];
									elem.GetAttribute(property.Name, 0, attr);
									if (attr[0] != null && attr[0] != DBNull.Value && !value.Equals(attr[0]))
									{
										elem.SetAttribute(property.Name, value, 0);
									}
								}
							}
						}
					}
				}

			}
			catch (AccessViolationException ex)
			{
				ExceptionManager.LogException("Checking tag style properties in HTML Editor", ex);
			}
		}

		/// <summary>
		/// Properties flagged DontUseHtmlDefault that have no node attribute are set to their
		/// defaults. SaveProperties runs once at the end, and only if something changed or the node
		/// has a noWrap attribute.
		/// </summary>
		internal static void FixProperties(IWebTag webTag)
		{
			bool changed = false;

			foreach (PropDefinition prop in webTag.PropertiesDefinition.GetPropertiesDefinition())
			{
				if (prop.HasFlag("DontUseHtmlDefault") && webTag.Node.Attributes[prop.Name] == null)
				{
					prop.SetValue(webTag.Properties, prop.DefaultValue);
					changed = true;
				}
			}
			if (!changed && webTag.Node.Attributes[WORDWRAP_PROP] != null)
			{
				changed = true;
			}

			if (changed)
			{
				webTag.SaveProperties();
			}
		}
		#endregion

		/// <summary>
		/// Takes the inner XML of the first LEGEND child, matched ignoring case, and escapes double
		/// quotes as &amp;quot;. Returns null when there is no legend; an empty legend stays empty.
		/// </summary>
		public static string GetGroupCaptionFromLegend(XmlNode groupNode)
		{
			string groupCaption = null;
			foreach (XmlNode child in groupNode.ChildNodes)
			{
				if (String.Compare(child.Name, "LEGEND", true) == 0)
				{
					groupCaption = child.InnerXml;
					break;
				}
			}
			if (!String.IsNullOrEmpty(groupCaption))
                groupCaption = groupCaption.Replace("\"", "&quot;");
			return groupCaption;
		}

		/// <summary>
		/// Attribute names come from the element's outer HTML, but values are read from the live
		/// element. Always returns true, even when style reading fails.
		/// </summary>
		public static bool SerializeFromHtml(IHTMLElement elem, Hashtable props)
		{
			props[WORDWRAP_PROP] = true;

			//1. Read outer html from element in the browser
			IEnumerable<KeyValuePair<string, string>> actualHtml = HtmlNodeSerializer.GetAttributes(elem.GetOuterHTML());
			foreach (KeyValuePair<string, string> current in actualHtml)
			{
				if (current.Key == "class")
				{
					// The class value is taken from the element's className rather than from
					// GetAttribute.
					props[current.Key] = elem.GetClassName();
				}
				else
				{                    
                    object[] attr = new object[1];					
					elem.GetAttribute(current.Key, 0, attr);
					if (current.Key == CLASS_PROP)
					{
						props[current.Key] = attr[0] ?? string.Empty;
					}
					else
					{
						props[current.Key] = attr[0];
					}
				}
            }

			//2. Read style from element in the browser
			try
			{
				string wrap = elem.GetStyle().GetWhiteSpace();
				if ("nowrap".Equals(wrap))
				{
					props[WORDWRAP_PROP] = false;
				}

				IHTMLStyle style = elem.GetStyle();
				// Freestyle is passed as false, so only the tag decides the map: for a TR only
				// bgColor is read, through GetBackgroundColor.
				foreach (KeyValuePair<string, string> current in GetStylePropertiesMap(false, elem.GetTagName()))
				{
					object value;
					if (current.Value == "WIDTH")
                        value = style.GetWidth();
					else if (current.Value == "HEIGHT")
                        value = style.GetHeight();
					else if (current.Value == "BACKGROUND-COLOR")
                        value = style.GetBackgroundColor();
					else
                        value = style.GetAttribute(current.Value.Replace("-", ""), 0);
					props[current.Key] = value;
				}
			}
			catch (AccessViolationException ex)
			{
				ExceptionManager.LogException("Loading tag style properties in HTML Editor", ex);
			}

			return true;
		}
	}
}
