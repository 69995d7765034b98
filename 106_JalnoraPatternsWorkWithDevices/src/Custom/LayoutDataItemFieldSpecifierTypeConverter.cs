/*
 * Converts a layout field specifier between the text the user sees and the form in which it is
 * stored. For source conversions, when the element's data type is a variable, FromString prefixes
 * the user's text with "&", the variable name and a dot. It then parses the result into source
 * through an engine for the element's panel. ToString reverses this: it converts the stored value
 * back to text and drops everything up to the first dot. Parse errors are rethrown after their
 * error messages are tagged with the element and attribute position. In every other case the text
 * is wrapped or returned unchanged.
 */
using System;

using CommonCustomTypes = Jalnora.Common.CustomTypes;
using CommonControls = Jalnora.Common.Controls;
using CommonProperties = Jalnora.Common.Properties;

using UIDialogs = Jalnora.Architecture.UI.Framework.Dialogs;

using DesignerBL = Jalnora.Architecture.BL.Framework;
using DesignerObjects = Jalnora.Architecture.Common.Objects;
using DesignerServices = Jalnora.Architecture.Common.Services;

using DesignerLanguage = Jalnora.Architecture.Language;

using CalroRa = CaldaTro.Common;

using SmartDevicesPatternsWWD = Jalnora.Patterns.WorkWithDevices;

using Patterns = Jalnora.Packages.Patterns;
using PatternsObjects = Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class LayoutDataItemFieldSpecifierTypeConverter: Jalnora.Packages.Patterns.Custom.IPatternCustomTypeConverter
	{
		public object FromString(PatternInstanceElement element, Jalnora.Packages.Patterns.Specification.SpecificationAttribute attribute, Jalnora.Packages.Patterns.Custom.CustomTypeConversion source, string strValue)
		{
			// Null or empty text maps to null rather than to an empty StringValue.
			if (string.IsNullOrEmpty(strValue))
			{
				return null;
			}

			if (source == Jalnora.Packages.Patterns.Custom.CustomTypeConversion.AsSource || source == Jalnora.Packages.Patterns.Custom.CustomTypeConversion.AsExtendedSource)
			{
				CalroRa.Variable variable = Helpers.LayoutReferenceHelper.GetDataType(element) as CalroRa.Variable;
				if (variable != null)
				{
					CalroRa.Parser.IMultiSourceObject multiSource = element.Instance as CalroRa.Parser.IMultiSourceObject;
					if (multiSource != null)
					{
						// Example: with variable Customer and input "Name", the text becomes
						// "&Customer.Name", so the parser resolves the field against that
						// variable.
						strValue = string.Format("&{0}.{1}", variable.Name, strValue);
						DesignerLanguage.Parser.ParserInfo elemParser = multiSource.GetParserInfo(Helpers.LayoutReferenceHelper.GetPanelElement(element), DesignerLanguage.Parser.ParserType.Normal);
						DesignerLanguage.Parser.IParserEngine engine = CalroRa.Services.CalroRaServices.Language.CreateEngine();
						try
						{
							return new CaldaTro.Common.CustomTypes.StringValue(engine.ConvertStringToSource(elemParser, strValue));
						}
						catch (Exception e)
						{
							// Only exceptions that carry diagnostic output are annotated. Each
							// OutputError in that output gets this element and attribute as its
							// position, and other messages are left unchanged.
							if (e is Jalnora.Common.Diagnostics.IExceptionWithOutput)
							{
								Jalnora.Packages.Patterns.Objects.PatternElementAttributePosition pos = new Jalnora.Packages.Patterns.Objects.PatternElementAttributePosition(element, attribute);
								foreach (Jalnora.Common.Diagnostics.BaseMessage m in ((Jalnora.Common.Diagnostics.IExceptionWithOutput)e).Output)
								{
									if (m is Jalnora.Common.Diagnostics.OutputError)
									{
										((Jalnora.Common.Diagnostics.OutputError)m).Position = pos;
									}
								}
							}

							// The original exception is rethrown, so the caller still sees the
							// parse failure, now with positioned errors.
							throw;
						}
					}
				}
			}

			// Reached for non-source conversions, or when there is no variable or multi-source
			// instance; in those paths the text is stored without the variable prefix.
			return new CaldaTro.Common.CustomTypes.StringValue(strValue);
		}

		public string ToString(PatternInstanceElement element, Jalnora.Packages.Patterns.Specification.SpecificationAttribute attribute, Jalnora.Packages.Patterns.Custom.CustomTypeConversion target, object value)
		{
			// A null or empty value gives an empty string, which mirrors FromString turning empty
			// text into null.
			if (value == null || string.IsNullOrEmpty(value.ToString()))
			{
				return string.Empty;
			}

			if (target == Jalnora.Packages.Patterns.Custom.CustomTypeConversion.AsSource ||
				target == Jalnora.Packages.Patterns.Custom.CustomTypeConversion.AsExtendedSource)
			{
				CalroRa.Variable variable = Helpers.LayoutReferenceHelper.GetDataType(element) as CalroRa.Variable;

				if (variable != null)
				{
					CalroRa.Parser.IMultiSourceObject multiSource = element.Instance as CalroRa.Parser.IMultiSourceObject;
					if (multiSource != null)
					{
						DesignerLanguage.Parser.ParserInfo elemParser = multiSource.GetParserInfo(Helpers.LayoutReferenceHelper.GetPanelElement(element), DesignerLanguage.Parser.ParserType.Normal);
						DesignerLanguage.Parser.IParserEngine engine = CalroRa.Services.CalroRaServices.Language.CreateEngine();
						string s = engine.ConvertSourceToString(elemParser, value.ToString());
						// Strips the prefix added in FromString, so "&Customer.Name" gives "Name".
						// If there is no dot, IndexOf returns -1 and the whole trimmed string is
						// kept.
						return s.Substring(s.IndexOf('.') + 1).Trim();
					}
				}
			}

			// For other targets, or when no variable or multi-source instance is found, the stored
			// value's own string is returned.
			return value.ToString();
		}
	}
}
