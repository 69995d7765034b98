/*
 * Decides whether a property bag belongs to a layout data item or grid element that is bound to a
 * structured or collection variable, and checks the field specifier entered for it.
 * GetLayoutElement finds the element through the bag's PropertyManager owner, either directly or
 * through the owner's properties extender. IsApplicable and IsValid both start from that lookup.
 * IsValid checks a value by running it through a parser engine scoped to the element's panel, and
 * any exception means the value is invalid. GetDependencies returns a single-entry list naming
 * "attribute".
 */
using System;

using DesignerBL = Jalnora.Architecture.BL.Framework;
using DesignerObjects = Jalnora.Architecture.Common.Objects;
using DesignerServices = Jalnora.Architecture.Common.Services;
using CommonProperties = Jalnora.Common.Properties;
using CommonLanguage = Jalnora.Architecture.Language;
using CommonControls = Jalnora.Common.Controls;
using UIDialogs = Jalnora.Architecture.UI.Framework.Dialogs;

using CalroRa = CaldaTro.Common;

using Patterns = Jalnora.Packages.Patterns;
using PatternsObjects = Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Research;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class LayoutDataItemFieldSpecifierResolver: CommonProperties.IApplyResolver, CommonProperties.IValidResolver
	{
		/// <summary>
		/// Shared array returned by GetDependencies, so every caller receives the same instance.
		/// </summary>
		private static string[] m_Dependencies = new[] { "attribute" };

		/// <summary>
		/// Returns null when the bag is not a PropertyManager, when its owner cannot be resolved to
		/// element attributes, or when the element's Type is none of the four layout types checked
		/// below.
		/// </summary>
		public static PatternInstanceElement GetLayoutElement(IPropertyBag properties)
		{
			Jalnora.Common.Properties.PropertyManager manager = properties as Jalnora.Common.Properties.PropertyManager;
			if (manager != null)
			{
				//The manager belongs to a row, column, etc..
				PatternInstanceElementAttributes elementAtt = manager.Owner as PatternInstanceElementAttributes;
				if (elementAtt == null)
				{
					//The manager is the instance of a Pattern itself.
					Jalnora.Common.Properties.IExtendsProperties extendsProperties = manager.Owner as Jalnora.Common.Properties.IExtendsProperties;
					if (extendsProperties == null)
					{
						return null;
					}

					// When the owner is not element attributes itself, its properties extender is
					// tried instead.
					elementAtt = extendsProperties.GetPropertiesExtender() as PatternInstanceElementAttributes;
					if (elementAtt == null)
					{
						return null;
					}
				}

				if (elementAtt != null)
				{
					if (elementAtt.Element.Type == "LayoutDataItem" ||
						elementAtt.Element.Type == "LayoutGrid" ||
						elementAtt.Element.Type == "LayoutSimpleGridItem" ||
						elementAtt.Element.Type == "LayoutSimpleGrid")
					{
						return elementAtt.Element;
					}
				}
			}

			return null;
		}

	#region IPropertiesResolver member

		public bool IsApplicable(Common.Properties.IPropertyBag properties)
		{
			PatternInstanceElement layoutElement = GetLayoutElement(properties);
			if (layoutElement == null)
			{
				return false;
			}

			// The bag is applicable only when it resolves to a layout element that the helper
			// reports as bound to a structured variable or a collection.
			return Helpers.LayoutReferenceHelper.IsVariableStructuredOrCollection(layoutElement);
		}

		public bool IsValid(CommonProperties.IPropertyBag propertyBag, object value)
		{
			PatternInstanceElement layoutElement = GetLayoutElement(propertyBag);
			// For bags outside that case, any value is accepted through the final return true.
			if (layoutElement != null && Helpers.LayoutReferenceHelper.IsVariableStructuredOrCollection(layoutElement))
			{
				if (value == null || string.IsNullOrEmpty(value.ToString()))
				{
					// An empty value is accepted only when the element is bound to a structured
					// variable, and rejected when it is bound to a collection.
					return Helpers.LayoutReferenceHelper.IsVariableStructured(layoutElement);
				}

				// If the instance is not a multi-source object, nothing can be parsed and the
				// value falls through to being accepted.
				CalroRa.Parser.IMultiSourceObject multiSource = layoutElement.Instance as CalroRa.Parser.IMultiSourceObject;
				if (multiSource != null)
				{
					try
					{
						CommonLanguage.Parser.ParserInfo elemParser = multiSource.GetParserInfo(Helpers.LayoutReferenceHelper.GetPanelElement(layoutElement), CommonLanguage.Parser.ParserType.Normal);
						CommonLanguage.Parser.IParserEngine engine = CalroRa.Services.CalroRaServices.Language.CreateEngine();
						// The converted string is thrown away; the call only shows whether
						// conversion succeeds, and an exception of any type makes the value
						// invalid.
						engine.ConvertSourceToString(elemParser, value.ToString());

						return true;
					}
					catch
					{
						return false;
					}
				}
			}

			return true;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
		#endregion
	}
}
