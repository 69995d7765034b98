/*
 * Renders a control's HTML by running a single `<GxControl type="..."/>` element through an XSLT
 * stylesheet, with this object registered as the extension object for `urn:GXControlAdap`. The
 * stylesheet calls back into the public methods to read properties, measures, fonts, colors,
 * translations and value lists. The stylesheet loaded from controls.xsl is compiled once and kept
 * in a static field that all instances share. Subclasses override `GetXsltArgumentList` to add
 * more extension objects, and `GetPropValue` to adjust values, before the transform runs.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Services;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using CaldaTro.Common.Objects;
using System.Collections.Generic;

namespace CaldaTro.Common.Parts.WebForm
{
	public class WebControlRender : IExtendsPropertiesObject, IExtendsProperties
	{
		/// <summary>
		/// With this measure type, only values ending in "chr" or "row" are kept, reduced to their
		/// bare integer.
		/// </summary>
		private const int MEASURE_TYPE_COLROW = 0;

		/// <summary>
		/// With this measure type, only values without a "chr" or "row" suffix are kept, unchanged,
		/// as style values.
		/// </summary>
		private const int MEASURE_TYPE_STYLE = 1;

		/// <summary>
		/// Compiled stylesheet loaded lazily by the one-argument `GetHTMLControl`. Once set it is
		/// reused for every later call on any instance.
		/// </summary>
		private static XslCompiledTransform s_transform = null;

		/// <summary>
		/// The "chr" and "row" suffixes both have length 3, so this one length strips either.
		/// </summary>
		private static readonly int COLROW_UNIT_LEN = "chr".Length;

		/// <summary>
		/// Same text as the alphabet literal that the width measurements pass to `TextRenderer`.
		/// </summary>
		protected const string AllChars = "abcdefghijklmnopqrstuvwxyz ABCDEFGHIJKLMNOPQRSTUVWXYZ";

		protected const string AllUnderscores = "_____________________________________________________";

		protected PropertiesObject m_Properties;

		public WebControlRender(PropertiesObject properties)
		{
			this.m_Properties = properties;
		}

		public PropertiesObject GetPropertiesObject()
		{
			return this.m_Properties;
		}

		public ICustomTypeDescriptor GetPropertiesExtender()
		{
			return null;
		}

		/// <summary>
		/// Loads controls.xsl from the startup directory on first use only, so changes to the file
		/// are not seen until the process restarts.
		/// </summary>
		public string GetHTMLControl(string type)
		{
			if (WebControlRender.s_transform == null)
			{
				string startupPath = Jalnora.Common.Helpers.IO.PathHelper.StartupPath;
				WebControlRender.s_transform = new XslCompiledTransform();
				WebControlRender.s_transform.Load(startupPath + "\\controls.xsl");
			}
			return this.GetHTMLControl(type, WebControlRender.s_transform);
		}

		public string GetHTMLControl(string type, XslCompiledTransform transform)
		{
			// `type` is inserted into the attribute without escaping, so it must not contain a
			// double quote or markup.
			string s = "<GxControl type=\"" + type + "\"/>";
			var reader = new StringReader(s);
			var navigator = new XPathDocument(reader);
			using (var stream = new MemoryStream())
			{
				Encoding encoding = new UTF8Encoding();
				using (var writer = new StreamWriter(stream, encoding))
				{
					try
					{
						// Exceptions from the transform are logged rather than thrown, so the
						// caller gets whatever output was written before the failure.
						transform.Transform(navigator.CreateNavigator(), this.GetXsltArgumentList(), writer);
					}
					catch (Exception e)
					{
						ExceptionManager.LogException(e);
					}
					stream.Position = 0L;
					using (StreamReader streamReader = new StreamReader(stream, encoding))
					{
						// Strips the extension namespace declaration the stylesheet emits and
						// turns escaped `&amp;` back into `&`, so entities and URLs in the result
						// reach the page unescaped.
						return streamReader.ReadToEnd().Replace("xmlns:gxca=\"urn:GXControlAdap\"", "").Replace("&amp;", "&");
					}
				}
			}
		}

		/// <summary>
		/// The base list exposes only this instance. Overrides call this method and add more
		/// objects under other namespaces.
		/// </summary>
		protected virtual XsltArgumentList GetXsltArgumentList()
		{
			XsltArgumentList xsltArgumentList = new XsltArgumentList();
			xsltArgumentList.AddExtensionObject("urn:GXControlAdap", this);
			return xsltArgumentList;
		}

		/// <summary>
		/// Falls back to the input text when the properties resolve to no model or when the cache
		/// holds no translation for the KB.
		/// </summary>
		public string GetTranslationFor(string text)
		{
			KBModel kBModel = ResolverHelper.GetModel(this.m_Properties);
			if (kBModel == null)
			{
				return text;
			}
			string translationFor = CaldaTro.Common.Objects.Translations.TranslationCache.GetTranslationFor(kBModel.KB, text);
			if (translationFor != null)
			{
				return translationFor;
			}
			return text;
		}

		/// <summary>
		/// Only properties carrying `DirtyLoadAttribute.Yes` are looked up. Returns "" when the
		/// name is not found, the value is null, or its converter cannot produce a string.
		/// Non-string values are converted with the invariant culture.
		/// </summary>
		protected static string GetPropValue(PropertiesObject properties, string propName)
		{
			var typeDescriptorContext = new TypeDescriptorContext(null, properties);
			PropertyDescriptor propertyDescriptor = properties.GetProperties(new System.Attribute[]
			{
				DirtyLoadAttribute.Yes
			})[propName];
			string text = "";
			typeDescriptorContext.PropertyDescriptor = propertyDescriptor;
			if (propertyDescriptor != null)
			{
				object value = propertyDescriptor.GetValue(properties);
				if (value != null)
				{
					if (propertyDescriptor.PropertyType == typeof(string))
					{
						text = value.ToString();
					}
					else
					{
						if (propertyDescriptor.Converter.CanConvertTo(typeDescriptorContext, typeof(string)))
						{
							text = propertyDescriptor.Converter.ConvertToInvariantString(typeDescriptorContext, value);
						}
					}
				}
			}
			return text;
		}

		public virtual string GetPropValue(string propName)
		{
			return WebControlRender.GetPropValue(this.m_Properties, propName);
		}

		/// <summary>
		/// Returns an empty string when the properties do not resolve to an object, so the image
		/// URL helper is never called without one.
		/// </summary>
		public string GetPropValueImage(string propName)
		{
			var obj = ResolverHelper.GetObject(this.m_Properties);
			if (obj == null)
			{
				return string.Empty;
			}
			return WebRenderHelper.GetImageUrl(obj, this.m_Properties, propName);
		}

		public virtual object GetPropValueObject(string propertyName)
		{
			PropertyDescriptor propertyDescriptor = this.m_Properties.GetPropertyDescriptor(propertyName);
			if (propertyDescriptor != null)
			{
				return propertyDescriptor.GetValue(this);
			}
			return null;
		}

		public string GetPropMeasure(string propName, int type)
		{
			string propValue = this.GetPropValue(propName);
			return GetPropMeasureValue(propValue, type);
		}

		/// <summary>
		/// Examples: "10chr" with type 0 gives "10", and with type 1 gives "". "100px" with type 1
		/// stays "100px", and with type 0 gives "". "abcrow" with type 0 gives "" because the
		/// prefix is not an integer.
		/// </summary>
		public string GetPropMeasureValue(string value, int type)
		{
			if (value.EndsWith("chr") || value.EndsWith("row"))
			{
				if (type == WebControlRender.MEASURE_TYPE_COLROW)
				{
					int number;
					if (int.TryParse(value.Substring(0, value.Length - WebControlRender.COLROW_UNIT_LEN), out number))
					{
						value = number.ToString();
					}
					else
					{
						value = string.Empty;
					}
				}
				else
				{
					value = string.Empty;
				}
			}
			else
			{
				if (type != WebControlRender.MEASURE_TYPE_STYLE)
				{
					value = string.Empty;
				}
			}
			return value;
		}

		public bool IsPropDefault(string propName)
		{
			return this.m_Properties.IsPropertyDefault(propName);
		}

		/// <summary>
		/// Converts an identifier string through the registered type converter. A conversion
		/// failure is logged and yields null rather than an exception.
		/// </summary>
		private AttributeVariableReference GetAttVarRef(string attVarId)
		{
			try
			{
				TypeDescriptorContext context = new TypeDescriptorContext(null, this);
				TypeConverter converter = TypeDescriptor.GetConverter(typeof(AttributeVariableReference));
				return converter.ConvertFromInvariantString(context, attVarId) as AttributeVariableReference;
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}
			return null;
		}

		/// <summary>
		/// Uses this control's FieldSpecifier property as the member part of the name.
		/// </summary>
		public string GetDisplayName(string attVarId)
		{
			string propValue = this.GetPropValue("FieldSpecifier");
			return this.GetDisplayName(attVarId, propValue);
		}

		/// <summary>
		/// An unresolvable identifier gives "". Otherwise a non-empty member is joined with a dot,
		/// e.g. name "Cust" with member "Addr" gives "Cust.Addr".
		/// </summary>
		public string GetDisplayName(string attVarId, string sdtMember)
		{
			AttributeVariableReference attVarRef = this.GetAttVarRef(attVarId);
			if (attVarRef == null)
			{
				return "";
			}
			if (sdtMember.Length > 0)
			{
				sdtMember = '.' + sdtMember;
			}
			return attVarRef.Name + sdtMember;
		}

		/// <summary>
		/// Builds CSS declarations from an invariant font string. If the string does not parse, the
		/// error is logged and "" is returned.
		/// </summary>
		public string GetHtmlFontStyle(string Font)
		{
			FontConverter fontConverter = new FontConverter();
			Font font;
			try
			{
				font = (Font)fontConverter.ConvertFromInvariantString(Font);
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
				font = null;
			}
			string text = "";
			if (font != null)
			{
				text += string.Format("font-style: {0}; ", font.Italic ? "italic" : "normal");
				text += string.Format("font-weight: {0}; ", font.Bold ? "bold" : "normal");
				text += string.Format("font-family: '{0}'; ", font.FontFamily.Name);
				// Replaces a comma decimal separator with a dot so cultures that write "8,25"
				// still produce valid CSS such as "8.25pt".
				text += string.Format("font-size: {0}pt; ", font.SizeInPoints.ToString().Replace(',', '.'));
				string str;
				if (font.Underline || font.Strikeout)
				{
					if (font.Underline && font.Strikeout)
					{
						str = "underline line-through";
					}
					else
					{
						if (font.Underline)
						{
							str = "underline";
						}
						else
						{
							str = "line-through";
						}
					}
				}
				else
				{
					str = "none";
				}
				text += string.Format("text-decoration: {0}", str);
				// The font is created here, so it is disposed once its values are copied into the
				// string.
				font.Dispose();
			}
			return text;
		}

		/// <summary>
		/// If parsing fails, the default empty `Color` is passed on, so the result is whatever
		/// `HtmlHelpers` produces for it.
		/// </summary>
		public string GetHtmlColor(string Color)
		{
			ColorConverter colorConverter = new ColorConverter();
			Color color = new Color();
			try
			{
				color = (Color)colorConverter.ConvertFromString(Color);
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}
			return HtmlHelpers.GetHtmlColor(color);
		}

		/// <summary>
		/// Input like "Red:1,Blue:2" becomes `&lt;controlvalues count="2"&gt;` with two
		/// `controlvalue` elements numbered by nval 0 and 1. Any item that does not split into
		/// exactly one name and one value resets the whole result to count 0 with no children.
		/// </summary>
		public XPathNodeIterator GetHtmlControlValues(string controlValues)
		{
			string[] pairs = WebControlRender.SplitExceptEscaped(controlValues, ',');
			string text = "<controlvalues count=\"" + pairs.Length + "\">";
			int index = 0;
			string[] nameAndValue;
			XmlDocument xmlDocument;
			foreach (string value in pairs)
			{
				// Within an item, a colon preceded by a backslash stays part of the text, so names
				// and values can contain colons.
				nameAndValue = WebControlRender.SplitExceptEscaped(value, ':');
				if (nameAndValue.Length != 2)
				{
					text = "<controlvalues count=\"0\">";
					break;
				}
				text = string.Concat(new object[]
				{
					text,
					"<controlvalue nval=\"",
					index++,
					"\" name=\"",
					HtmlHelpers.ConvertToSpecialXMLCharacters(nameAndValue[0]),
					"\" value=\"",
					HtmlHelpers.ConvertToSpecialXMLCharacters(nameAndValue[1]),
					"\"/>"
				});
			}
			text += "</controlvalues>";
			{
				xmlDocument = new XmlDocument();
				xmlDocument.LoadXml(text);
				return xmlDocument.CreateNavigator().Select("controlvalues");
			}
		}

		/// <summary>
		/// Splits on `splitChar` unless it follows a backslash, in which case the backslash is
		/// dropped and the character kept. For example, "a\,b,c" on ',' gives ["a,b", "c"]. An
		/// empty input gives one empty element, and backslashes before other characters are left as
		/// they are.
		/// </summary>
		protected static string[] SplitExceptEscaped(string str, char splitChar)
		{
			string text = string.Empty;
			List<string> list = new List<string>();
			for (int i = 0; i < str.Length; i++)
			{
				if (str[i] == splitChar)
				{
					if (text.EndsWith(@"\"))
					{
						text = string.Concat(text.Substring(0, text.Length - 1), splitChar);
					}
					else
					{
						list.Add(text);
						text = string.Empty;
					}
				}
				else
				{
					text = string.Concat(text, str[i]);
				}
			}
			list.Add(text);
			return list.ToArray();
		}

		/// <summary>
		/// Returns a run of underscores roughly as wide as `Size` average characters in the given
		/// font. Example: Size 10, alphabet width 300 and underscore-run width 318 give a ratio of
		/// about 0.943, which rounds to 9 underscores. Returns "" when Size is not a decimal, the
		/// font does not parse, or no object resolves.
		/// </summary>
		public string GetTextForDynamicControlsWidth(string Size, string Font)
		{
			string text = "";
			decimal averageCharCount;
			if (decimal.TryParse(Size, out averageCharCount))
			{
				FontConverter fontConverter = new FontConverter();
				Font font;
				try
				{
					font = (Font)fontConverter.ConvertFromInvariantString(Font);
				}
				catch (Exception e)
				{
					ExceptionManager.LogException(e);
					font = null;
				}
				if (font != null)
				{
					var obj = ResolverHelper.GetObject(this.m_Properties);
					if (obj != null)
					{
						int maxEditLength = ((PropertiesObject)obj.KB.Properties).GetPropertyValue<int>("WebMaximunEditLength");
						Size size = TextRenderer.MeasureText("abcdefghijklmnopqrstuvwxyz ABCDEFGHIJKLMNOPQRSTUVWXYZ", font);
						Size underscoresSize = TextRenderer.MeasureText("_____________________________________________________", font);
						decimal widthRatio = (decimal)size.Width / (decimal)underscoresSize.Width;
						// `Math.Round` uses banker's rounding here, so exact halves go to the even
						// count.
						int underscoreCount = (int)Math.Round(averageCharCount * widthRatio);
						// The count is capped by the KB's WebMaximunEditLength property so wide
						// fields cannot exceed it.
						int cappedCount = Math.Min(underscoreCount, maxEditLength);
						for (int i = 0; i < cappedCount; i++)
						{
							text += "_";
						}
					}
					font.Dispose();
				}
			}
			return text;
		}
	}
}
