/*
 * Turns a theme's style tree into CSS text and JSON metadata, saves the images that styles
 * reference, and applies imported CSS text back onto a style. Both traversals walk the style tree
 * depth-first in document order. CSS output follows a fixed order: button base rules, the engine's
 * fixed content, style rules, font rules, then one @media block per responsive rule. JSON output
 * nests child styles inside their parent's object and passes the depth down. That depth decides
 * whether empty or default property values are written. The CSS import runs the parser first, then
 * copies each declaration onto the style's properties or into customCssProperties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using Jalnora.Common.Tracing;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects.Themes.Engine;
using CaldaTro.Common.Objects.Themes.Helpers;
using CaldaTro.Common.Objects.Themes.Serialization;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Entities;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using CaldaTro.Common.Objects.Themes.CustomTypes;
using System.Xml;
using Jalnora.Common.Helpers.Images;
using Jayrock.Json;
using Jalnora.Common;

namespace CaldaTro.Common.Objects.Themes
{
	internal static class StylesContainerHelper
	{

		#region Getting All Styles

		/// <summary>
		/// Does a lazy pre-order walk over the stack the caller supplies. Children are pushed in
		/// reverse so the first child is popped first: for A with children B and C, the order is A,
		/// then B's subtree, then C's subtree. Children are pushed before the parent is yielded, so
		/// a caller that skips a style still visits its descendants.
		/// </summary>
		private static IEnumerable<ThemeStyle> GetAllStyles(Stack<ThemeStyle> stack)
		{
			while (stack.Count > 0)
			{
				ThemeStyle style = stack.Pop();
				for (int i = style.Styles.Count - 1; i >= 0; i--)
				{
					stack.Push(style.Styles[i]);
				}
				yield return style;
			}
		}

		internal static IEnumerable<ThemeStyle> GetAllStyles(ThemeStyleCollection styles)
		{
			Stack<ThemeStyle> stack = new Stack<ThemeStyle>();
			// Roots are pushed in reverse so they come out in collection order.
			for (int i = styles.Count - 1; i >= 0; i--)
			{
				stack.Push(styles[i]);
			}

			return GetAllStyles(stack);
		}

		/// <summary>
		/// Scans top-level styles from last to first and returns the subtree of the first
		/// case-insensitive name match. With duplicate names, that is the last one. Only top-level
		/// names are compared. If nothing matches, an empty sequence is returned.
		/// </summary>
		private static IEnumerable<ThemeStyle> GetAllStyles(ThemeStyleCollection styles, string baseName)
		{
			Stack<ThemeStyle> stack = new Stack<ThemeStyle>();
			for (int i = styles.Count - 1; i >= 0; i--)
			{
				string baseClassName = styles[i].Name;
				if (baseClassName.Equals(baseName, StringComparison.InvariantCultureIgnoreCase))
				{
					stack.Push(styles[i]);
					return GetAllStyles(stack);
				}
			}

			return Enumerable.Empty<ThemeStyle>();
		}

		/// <summary>
		/// Variant for an arbitrary set of styles: button base rules, then each style at indent 0,
		/// with no designer flag and no label references.
		/// </summary>
		internal static void WriteCssSource(TextWriter writer, IEnumerable<ThemeStyle> styles)
		{
			WriteButtonBaseClasses(writer);
			foreach (ThemeStyle themeStyle in styles)
			{
				themeStyle.WriteStyleRule(writer, false, null, 0);
			}
		}
		#endregion

		#region Writing Css Source

		internal static void WriteCssSource(TextWriter writer, Theme theme, bool forDesigner)
		{
			if (theme == null)
				throw new ArgumentNullException("theme", "Not a theme");

			if (theme.Type == CaldaTro.Common.Properties.Theme.Type_Enum.Bootstrap)
				return;

			WriteButtonBaseClasses(writer);
			WriteFixedContent(writer, theme);

			Dictionary<string, List<ThemeStyle>> stylesByResponsiveRule = new Dictionary<string, List<ThemeStyle>>();

			// Maps each entity key referenced by a ThemeLabelClassReference inside the "Attribute"
			// subtree to the names of the styles that reference it. The style whose entity has
			// that key later receives the list through WriteStyleRule.
			Dictionary<Jalnora.Udm.Framework.EntityKey, List<string>> stylesByLabelReference = new Dictionary<Jalnora.Udm.Framework.EntityKey, List<string>>();
			foreach (var style in GetAllStyles(theme.ThemeStyles.Styles, "Attribute"))
			{
				var refsCollection = style.GetPropertyValue<TextBlockThemeClassReference>("ThemeLabelClassReference");
				if (refsCollection != null)
				{
					foreach (var entityReferenceItem in refsCollection)
					{
						if (!stylesByLabelReference.ContainsKey(entityReferenceItem.EntityKey))
							stylesByLabelReference[entityReferenceItem.EntityKey] = new List<string>();

						stylesByLabelReference[entityReferenceItem.EntityKey].Add(style.Name);
					}
				}
			}


			foreach (var style in GetAllStyles(theme.ThemeStyles.Styles))
			{
				// External classes get no rule and contribute no responsive styles. Their children
				// are still visited by the traversal.
				if (style.GetPropertyValue<bool>("ThemeStyleExternalClass"))
					continue;

				List<string> labelRef = null;
				if (style.Entity != null)
					stylesByLabelReference.TryGetValue(style.Entity.Key, out labelRef);

				style.WriteStyleRule(writer, forDesigner, labelRef, 0);

				foreach (var responsiveStyle in style.ResponsiveStyles)
				{
					string responsiveRuleId = responsiveStyle.GetPropertyValue<string>("ResponsiveRuleId");
					// Responsive styles without a rule id are dropped from the output.
					if (!string.IsNullOrEmpty(responsiveRuleId))
					{
						if (!stylesByResponsiveRule.ContainsKey(responsiveRuleId))
							stylesByResponsiveRule[responsiveRuleId] = new List<ThemeStyle>();

						stylesByResponsiveRule[responsiveRuleId].Add(responsiveStyle);
					}
				}
			}

			// Font rules are written only when the theme has a fonts part.
			if (theme.Parts.ContainsKey(typeof(ThemeFontsPart).GUID))
			{
				foreach (var themeFont in theme.ThemeFonts.Fonts)
					themeFont.WriteFontRule(writer);
			}

			// Media blocks follow the order of ResponsiveRules, not the order styles were found.
			// Rules with no collected styles are skipped, and collected ids missing from
			// ResponsiveRules are never written. Nested rules use indent level 1.
			foreach (var responsiveRule in theme.ThemeStyles.ResponsiveRules)
			{
				if (stylesByResponsiveRule.ContainsKey(responsiveRule.RuleId) && stylesByResponsiveRule[responsiveRule.RuleId].Count > 0)
				{
					writer.WriteLine();
					writer.WriteLine("@media {0} /*{1}*/", responsiveRule.GetPropertyValue<string>("RuleContent"), responsiveRule.RuleName);
					writer.WriteLine("{");
					foreach (var responsiveStyle in stylesByResponsiveRule[responsiveRule.RuleId])
					{
						List<string> labelRef = null;
						if (responsiveStyle.Entity != null)
							stylesByLabelReference.TryGetValue(responsiveStyle.Entity.Key, out labelRef);

						responsiveStyle.WriteStyleRule(writer, forDesigner, labelRef, 1);
					}
					writer.WriteLine("}");
				}
			}
		}

		#region Json

		/// <summary>
		/// Writes one style as a standalone object. The style's own properties use level 0, and its
		/// children use the default level 1. Through the part-level overload, top-level styles use
		/// level 1 instead. This matters for the empty-value rules in WriteJsonProperties.
		/// </summary>
		internal static void WriteJsonSource(ThemeStyle themeStyle, JsonTextWriter writer)
		{
			writer.WriteStartObject();
			string name = themeStyle.Name;

			writer.WriteMember("Name");
			writer.WriteString(name);

			// DefaultClass marks the style whose name equals the predefined name for its base
			// class.
			if (themeStyle.Part.PredefinedStyles.GetName(themeStyle.BaseClassName) == name)
			{
				writer.WriteMember("DefaultClass");
				writer.WriteBoolean(true);
			}
			WriteJsonProperties(themeStyle, writer, 0);

			if (themeStyle.Styles.Count > 0)
				WriteJsonSource(themeStyle.Styles, writer);

			writer.WriteEndObject();
		}

		/// <summary>
		/// Produces a single pretty-printed object with the members Styles, Transformations and,
		/// when a colors part exists, Colors, in that order.
		/// </summary>
		internal static void WriteJsonSource(TextWriter writer, ThemeStylesPart part)
		{
			using (JsonTextWriter builder = new JsonTextWriter(writer))
			{
				builder.PrettyPrint = true;
				builder.WriteStartObject();
				WriteJsonSource(part.Styles, builder);
				WriteJsonSource(part.Transforms, builder);
				WriteJsonSourceColors(part, builder);
				builder.WriteEndObject();
			}
		}

		private static void WriteJsonSourceColors(ThemeStylesPart part, JsonTextWriter writer)
		{
			// When the object has no colors part, the Colors member is omitted entirely. Colors
			// whose conversion yields null are skipped.
			ThemeColorsPart colorsPart = part.KBObject.Parts[typeof (ThemeColorsPart).GUID] as ThemeColorsPart;
			if (colorsPart != null)
			{
				TypeDescriptorContext context = new TypeDescriptorContext(null, part.KBObject);
				TypeConverter colorConverter = TypeDescriptor.GetConverter(typeof (ColorType2));

				writer.WriteMember("Colors");
				writer.WriteStartArray();
				foreach (PaletteColor color in colorsPart.PaletteColors)
				{
					object colorValue = colorConverter.ConvertTo(context, CultureInfo.InvariantCulture, color.Color, typeof (JsonString));
					if (colorValue != null)
					{
						writer.WriteStartObject();
						writer.WriteMember("Name");
						writer.WriteString(color.Name);
						writer.WriteMember("Color");
						writer.WriteString(colorValue.ToString());
						writer.WriteEndObject();
					}
				}
				writer.WriteEndArray();
			}

		}

		/// <summary>
		/// Transforms are flat: each one gets its name plus its SendToCss properties.
		/// </summary>
		private static void WriteJsonSource(IEnumerable<ThemeTransform> tranformations, JsonTextWriter builder)
		{
			builder.WriteMember("Transformations");
			builder.WriteStartArray();
			foreach (ThemeTransform tranform in tranformations)
			{
				builder.WriteStartObject();
				builder.WriteMember("Name");
				builder.WriteString(tranform.Name);
				WriteJsonProperties(tranform, builder);
				builder.WriteEndObject();

			}
			builder.WriteEndArray();
		}

		/// <summary>
		/// Each style's children go into a nested "Styles" member inside its own object, and the
		/// level rises by one per depth. For example, root styles use 1, their children 2, and
		/// grandchildren 3.
		/// </summary>
		private static void WriteJsonSource(IEnumerable<ThemeStyle> styles, JsonTextWriter builder, int level = 1)
		{
			builder.WriteMember("Styles");
			builder.WriteStartArray();
			foreach (ThemeStyle themeStyle in styles)
			{
				builder.WriteStartObject();
				string name = themeStyle.Name;

				builder.WriteMember("Name");
				builder.WriteString(name);

				if (themeStyle.Part.PredefinedStyles.GetName(themeStyle.BaseClassName) == name)
				{
					builder.WriteMember("DefaultClass");
					builder.WriteBoolean(true);
				}

				WriteJsonProperties(themeStyle, builder, level);
				if (themeStyle.Styles.Count > 0)
					WriteJsonSource(themeStyle.Styles, builder, level + 1);
				
				builder.WriteEndObject();
			}
			builder.WriteEndArray();
		}

		/// <summary>
		/// The JsonName flag value, when present, replaces the property's own name as the JSON
		/// member name.
		/// </summary>
		private static string GetPropertyName(PropDefinition pd)
		{
			string jsonName;
			if (pd.HasFlag("JsonName", out jsonName))
			{
				return jsonName;
			}
			return pd.Name;
		}

		/// <summary>
		/// Unlike the style variant, this writes every SendToCss property whose converted text is
		/// non-empty, with no comparison against defaults.
		/// </summary>
		internal static void WriteJsonProperties (ThemeTransform tranform, JsonTextWriter builder)
		{
			foreach (PropDefinition pd in tranform.GetPropertiesDefinition())
			{
				if(pd.HasFlag("SendToCss"))
				{
					string propertyName = GetPropertyName(pd);
					TypeDescriptorContext tdc = new TypeDescriptorContext(tranform.GetPropertyDescriptor(pd.Name), tranform);
					Type outputType = typeof(string);
					if (pd.PropertyConverter.CanConvertTo(typeof(JsonString)))
						outputType = typeof(JsonString);

					object convertedValue = pd.PropertyConverter.ConvertTo(tdc, CultureInfo.InvariantCulture, tranform.GetPropertyValue(pd.Name), outputType);
					if (convertedValue != null)
					{
						string convertedString = convertedValue.ToString();
						if (!string.IsNullOrEmpty(convertedString))
						{
							builder.WriteMember(propertyName);
							builder.WriteString(string.Format(CultureInfo.InvariantCulture, "{0}", convertedValue));
						}
					}
				}
			}
		}
		/// <summary>
		/// Writes a style's SendToCss properties, choosing a JsonString conversion when the
		/// converter offers one. A null conversion is written as "" only below the top level (level
		/// &gt; 1), and only when the style has no parent or the default converts to non-null.
		/// SendNonDefault properties are written only when explicitly changed from their default.
		/// For any other property, the value is written when it is non-empty or level &gt; 1, and
		/// when it also meets one of these: the style has no parent, its default converts to null,
		/// it differs from the default, or it carries SerializeDefaultToMetadata. For example, a
		/// child style at level 2 whose "red" equals the default "red" is omitted.
		/// </summary>
		private static void WriteJsonProperties(ThemeStyle themeStyle, JsonTextWriter builder, int level)
		{
			PropertyManager pm = (PropertyManager)themeStyle.GetPropertyOwner(null);
			foreach (PropDefinition pd in pm.GetPropertiesDefinitions())
			{
				if (pd.HasFlag("SendToCss"))
				{
					string propertyName = GetPropertyName(pd);
					TypeDescriptorContext tdc = new TypeDescriptorContext(pm.GetPropertyDescriptor(pd.Name), themeStyle);
					Type outputType = typeof (string);
					if (pd.PropertyConverter.CanConvertTo(typeof (JsonString)))
						outputType = typeof (JsonString);

					object convertedValue = pd.PropertyConverter.ConvertTo(tdc, CultureInfo.InvariantCulture, themeStyle.GetPropertyValue(pd.Name), outputType);
					ThemeStyle parent = themeStyle.Parent;
					if (convertedValue == null)
					{
						if (level > 1)
						{
						    object defaultConvertedValue = pd.PropertyConverter.ConvertTo(tdc, CultureInfo.InvariantCulture, pd.GetDefaultValue(pm), outputType);
                            if (parent == null || defaultConvertedValue != null)
                            {
						        builder.WriteMember(propertyName);
						        builder.WriteString("");
                            }
						}
						continue;
					}

					string convertedString = convertedValue.ToString();
					if (pd.HasFlag("SendNonDefault"))
					{
						if (themeStyle.IsPropertyDefault(pd.Name) == false)
						{
							builder.WriteMember(propertyName);
							builder.WriteString(string.Format(CultureInfo.InvariantCulture, "{0}", convertedValue));
						}
					}
					else if (!string.IsNullOrEmpty(convertedString) || level > 1)
					{
					    object defaultConvertedValue = pd.PropertyConverter.ConvertTo(tdc, CultureInfo.InvariantCulture, pd.GetDefaultValue(pm), outputType);
                        if (parent == null || defaultConvertedValue == null || convertedString != defaultConvertedValue.ToString() || pd.HasFlag("SerializeDefaultToMetadata"))
                        {
						    builder.WriteMember(propertyName);
						    builder.WriteString(string.Format(CultureInfo.InvariantCulture, "{0}", convertedValue));
                        }
					}
				}
			}

		}
		#endregion

		/// <summary>
		/// Copies the inner text of the engine info's FixedContent element between the ignore
		/// markers. If the element is missing, nothing is written.
		/// </summary>
		private static void WriteFixedContent(TextWriter writer, Theme theme)
		{
			XmlDocument engineInfo = ThemesEngineInfo.GetEngineInfoDocument(theme.ThemeStyles.GeneralInfo.GetEngineInfoResource());
			XmlNode fixedContent = engineInfo.DocumentElement.SelectSingleNode("FixedContent");
			if (fixedContent != null)
			{
				writer.WriteLine(IgnoreRegionStart);
				writer.WriteLine(fixedContent.InnerText);
				writer.WriteLine(IgnoreRegionEnd);
			}
		}

		/// <summary>
		/// This marker and IgnoreRegionEnd bracket generated boilerplate: the button base rules and
		/// the engine's fixed content.
		/// </summary>
		internal static string IgnoreRegionStart
		{
			get { return "/* [gx-css-import ignore - start] */"; }
		}

		internal static string IgnoreRegionEnd
		{
			get { return "/* [gx-css-import ignore - end] */"; }
		}

		/// <summary>
		/// Fixed layout rules for the .BaseRBtn button parts, written at the start of both
		/// WriteCssSource overloads.
		/// </summary>
		private static void WriteButtonBaseClasses(TextWriter writer)
		{
			writer.WriteLine(IgnoreRegionStart);
			writer.WriteLine(".BaseRBtn{");
			writer.WriteLine("\tdisplay:inline-block;");
			writer.WriteLine("}");
			writer.WriteLine(".BaseRBtn span, .RoundedBtn input{");
			writer.WriteLine("\tdisplay:block;");
			writer.WriteLine("\tfloat: left;");
			writer.WriteLine("}");
			writer.WriteLine(".BaseRBtn .BtnLeft{");
			writer.WriteLine("\tbackground: transparent no-repeat scroll 0 0;");
			writer.WriteLine("}");
			writer.WriteLine(".BaseRBtn .BtnRight{");
			writer.WriteLine("\tbackground: transparent no-repeat scroll right 0;");
			writer.WriteLine("}");
			writer.WriteLine(".BaseRBtn .BtnBackground{");
			writer.WriteLine("\toverflow:hidden;");
			writer.WriteLine("\tbackground: transparent repeat-x scroll;");
			writer.WriteLine("}");
			writer.WriteLine(".BaseRBtn .BtnText{");
			writer.WriteLine("\tborder: 0px;");
			writer.WriteLine("\tbackground: transparent;");
			writer.WriteLine("\tmargin:0;");
			writer.WriteLine("\twhite-space:nowrap;");
			writer.WriteLine("\twidth:auto;");
			writer.WriteLine("\toverflow:visible;");
			writer.WriteLine("}");
			writer.WriteLine(IgnoreRegionEnd);
		}

		#endregion


		#region Saving Images

		/// <summary>
		/// Saves each distinct, non-empty image reference once, using List.Contains for
		/// deduplication. The image item is chosen for the owner and for the language in the KB's
		/// TranslateToLanguageId property. External images are not saved. The file name is the
		/// image's name plus the extension of the stored file. For example, image "Logo" stored as
		/// "logo.png" becomes path/Logo.png. The method returns true whenever it completes, and
		/// exceptions propagate.
		/// </summary>
		internal static bool SaveImagesTo(KBObject owner, IEnumerable<ThemeStyle> styles, string path)
		{
			List<KBObjectReference> references = new List<KBObjectReference>();
			foreach (ThemeStyle style in styles)
			{
				foreach (KBObjectReference imageReference in style.References)
				{
					if (!references.Contains(imageReference) && imageReference.EntityKey != Jalnora.Udm.Framework.EntityKey.Empty)
					{
						references.Add(imageReference);

						Image image = imageReference.GetKBObject(owner.Model) as Image;
						if (image != null)
						{
							ImageItem imageItem = image.GetImageFor(owner.Key, owner.KB.Properties.GetPropertyValue<LanguageReference>("TranslateToLanguageId").ObjKey);
							if (imageItem != null)
							{
								SingleImage imageFile = imageItem.Image;
								if (imageFile != null)
								{
									if (!imageFile.IsExternal)
										imageFile.SaveToFile(System.IO.Path.Combine(path, image.Name + new FileInfo(imageFile.Name).Extension));
								}
							}
						}
					}
				}
			}
			return true;
		}

		#endregion


		#region Import Css

		/// <summary>
		/// Text without any '{' is treated as bare declarations and wrapped in a placeholder class.
		/// For example, "color:red" becomes ".fakeClass{color:red}". Every parsed class is applied
		/// to the same style, so a later class overwrites properties set by an earlier one.
		/// </summary>
		internal static void ImportCSS(ThemeStyle style, string cssCode)
		{
			CssParser cssParser = new CssParser();

			bool succeeded = false;
			CommonServices.Output.StartSection("Import CSS");
			try
			{
				try
				{
					if (cssCode.IndexOf('{') == -1)
					{
						cssCode = ".fakeClass{" + cssCode + "}";
					}
					cssParser.FillStyleClass(cssCode);
				}
				catch (Exception e)
				{
					// Parser failures are rethrown with the original as inner exception. The
					// finally block still closes the output section, marked as failed.
					throw new Exception("Could not parse css text", e);
				}

				foreach (KeyValuePair<string, CssParser.StyleClass> pair in cssParser.Styles)
				{
					ImportCSS(style, pair.Value);
				}

				succeeded = true;
			}
			finally
			{
				CommonServices.Output.EndSection("Import CSS", succeeded);
			}
		}

		internal static void ImportCSS(ThemeStyle style, CssParser.StyleClass cssClass)
		{
			ImportCSSProperties(style, cssClass);
		}

		/// <summary>
		/// Maps a CSS attribute name to a property name by replacing '-' with '_', so
		/// "background-color" becomes "background_color". For a defined property, a value equal to
		/// the parent's (ignoring case) resets the style's own value and is skipped. Without a
		/// parent, a value equal to the current one is skipped. Otherwise the value is converted
		/// from an invariant string when the converter allows it. Attributes without a definition
		/// are appended to customCssProperties as "key:value;". Each attribute runs in its own try
		/// block, so one failure is logged and the rest are still applied.
		/// </summary>
		private static void ImportCSSProperties(ThemeStyle themeStyle, CssParser.StyleClass cssClass)
		{
			PropertyManager pm = (PropertyManager)themeStyle.GetPropertyOwner(null);

			foreach (KeyValuePair<string, string> cssAttribute in cssClass.Attributes)
			{
				string propertyName = cssAttribute.Key.Replace("-", "_");
				try
				{
					if (pm.ContainsDefinition(propertyName))
					{
						if (themeStyle.Parent != null)
						{
							string parentValue = themeStyle.Parent.GetPropertyValueString(propertyName);
							if (parentValue.ToLower() == cssAttribute.Value.ToLower())
							{
								if (themeStyle.IsPropertyDefault(propertyName) == false)
								{
									string msg = Format.StringFormat("Resetting property '{0}'", propertyName);
									TraceManager.Debug(msg);
									themeStyle.ResetProperty(propertyName);
								}
								continue; //No need to reassign properties with the same value of the base class
							}
						}
						else
						{
							string currentValue = themeStyle.GetPropertyValueString(propertyName);
							if (currentValue.ToLower() == cssAttribute.Value.ToLower())
							{
								continue; //No need to reassign properties with the same value of the property
							}
						}
					
						PropDefinition propDefinition = pm.GetPropertyDefinition(propertyName);
						TypeDescriptorContext context = new TypeDescriptorContext(pm.GetPropertyDescriptor(propertyName), themeStyle);

						// When no string converter exists, the value is not assigned, but the
						// attribute is still echoed to the output below.
						if (propDefinition != null && propDefinition.PropertyConverter != null && propDefinition.PropertyConverter.CanConvertFrom(typeof(string)))
						{
							themeStyle.SetPropertyValue(propertyName, propDefinition.PropertyConverter.ConvertFromInvariantString(context, cssAttribute.Value));
						}
					}
					else
					{
						string customCssProps = pm.GetPropertyValue<string>("customCssProperties") ;
						customCssProps += string.Format("{0}:{1};", cssAttribute.Key, cssAttribute.Value);
						pm.SetPropertyValue("customCssProperties", customCssProps);
					}

					CommonServices.Output.AddLine(string.Format("\t{0}:{1}", cssAttribute.Key, cssAttribute.Value));
				}
				catch (Exception ex)
				{
					CommonServices.Output.AddErrorLine(string.Format("Failed to assing property '{0}:{1}' ({2})", cssAttribute.Key, cssAttribute.Value, ex.Message));
					TraceManager.Error(string.Format("Failed to assing property '{0}:{1}'", cssAttribute.Key, cssAttribute.Value), ex);
				}
			}
		}

		#endregion
	}
}
