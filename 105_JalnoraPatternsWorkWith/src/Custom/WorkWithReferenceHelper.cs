/*
 * Maps a pattern instance element and one of its specification attributes to the names of the base
 * style classes that a theme class for that attribute may derive from. GetThemeClassBaseClasses
 * forwards to GetBaseClasses, which takes a primary class from GetBaseClass and may add a second
 * one. GetBaseClass tests Theme settings attributes first, then the button and in-grid class
 * attributes of Action elements, then the themeClass attribute of Attribute and Variable elements,
 * and returns null when none of them match.
 */
using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Diagnostics;


namespace Jalnora.Patterns.WorkWith.Custom
{
	internal class WorkWithReferenceHelper : PatternReferenceHelper
	{
		/// <summary>
		/// Base class names returned by GetBaseClass and GetBaseClasses; each constant's value is
		/// its own name.
		/// </summary>
		private static class BaseClass
		{
			public const string Button = "Button";
			public const string Image = "Image";
			public const string TextBlock = "TextBlock";
			public const string Grid = "Grid";
			public const string Table = "Table";
			public const string Attribute = "Attribute";
			public const string GridColumn = "GridColumn";
		}

		public override IEnumerable<string> GetThemeClassBaseClasses(PatternInstanceElement element, SpecificationAttribute attribute)
		{
			return GetBaseClasses(element, attribute);
		}

		/// <summary>
		/// Yields the primary class first even when it is null, so a caller can receive a one-item
		/// sequence holding null.
		/// </summary>
		public static IEnumerable<string> GetBaseClasses(PatternInstanceElement element, SpecificationAttribute attribute)
		{
			string primaryClass = GetBaseClass(element, attribute);
			yield return primaryClass;

			if (primaryClass != null)
			{
				// && binds tighter than ||, so this reads as (instance spec, Action,
				// "buttonClass") or (settings spec, Action, "ButtonClass"); GetBaseClass returns
				// Button for the same test, so the sequence becomes Button then Image.
				if (attribute.Specification == WorkWithPattern.Definition.InstanceSpecification && element.Type == "Action" &&
					attribute.Name == "buttonClass" ||
					attribute.Specification == WorkWithPattern.Definition.SettingsSpecification && element.Type == "Action" &&
					attribute.Name == "ButtonClass")
				{
					yield return BaseClass.Image;
				}
			}
		}

		private static string GetBaseClass(PatternInstanceElement element, SpecificationAttribute attribute)
		{
			// Theme settings attributes are settled here and never fall through: a name not listed
			// in the switch returns null without reaching the Action and themeClass tests below,
			// even if it is named ButtonClass.
			if (attribute.Specification == WorkWithPattern.Definition.SettingsSpecification && attribute.ParentType.Name == "Theme")
			{
				switch (attribute.Name)
				{
					case "Button": return BaseClass.Button;
					case "Image": return BaseClass.Image;
					case "Subtitle":
					case "TextToLink":
					case "PlainText":
					case "Label":
					case "Separator":
						return BaseClass.TextBlock;
					case "Grid": return BaseClass.Grid;
					case "ViewTable":
					case "Table100":
					case "TableGridContainer":
						return BaseClass.Table;
					case "ReadOnlyAttribute":
					case "ReadOnlyGridAttribute":
					case "ReadOnlyBlobAttribute":
					case "ReadOnlyGridBlobAttribute":
						return BaseClass.Attribute;
					case "OptionalColumn":
						return BaseClass.GridColumn;
					default:
						return null;
				}
			}
			if (attribute.Specification == WorkWithPattern.Definition.InstanceSpecification && element.Type == "Action" && 
				attribute.Name == "buttonClass" || 
				attribute.Specification == WorkWithPattern.Definition.SettingsSpecification && element.Type == "Action" && 
				attribute.Name == "ButtonClass")
			{
				return BaseClass.Button;
			}
			if (attribute.Specification == WorkWithPattern.Definition.InstanceSpecification && element.Type == "Action" &&
				attribute.Name == "inGridClass" ||
				attribute.Specification == WorkWithPattern.Definition.SettingsSpecification && element.Type == "Action" &&
				attribute.Name == "InGridClass")
			{
				return BaseClass.Attribute;
			}
			// Only the lower-case themeClass attribute of an Attribute or Variable element maps to
			// Attribute; other names on those elements end at the final null.
			if (attribute.Specification == WorkWithPattern.Definition.InstanceSpecification &&
				(element.Type == "Attribute" || element.Type == "Variable"))
			{
				if (attribute.Name == "themeClass")
				{
					return BaseClass.Attribute;
				}
			}
			return null;
		}
	}
}
