/*
 * Upgrades stored WorkWith settings between versions in two passes. ConvertBeforeRead edits the
 * raw XML before it is loaded: it renames numeric grid back color styles when the upgrade crosses
 * 1.0.1, and it fills in class attributes on the standard actions and on the Theme element when
 * going from 1.0.2 or earlier to 1.0.4 or later. ConvertAfterRead works on the loaded settings
 * object and, when the upgrade crosses 1.0.5, sets a Template property to false. Each method
 * returns true when it ran at least one conversion.
 */
using System;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using System.Xml;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using System.Xml.XPath;

namespace Jalnora.Patterns.WorkWith.Custom
{
	internal class WorkWithSettingsVersionAdapter : PatternSettingsVersionAdapter
	{
		protected override bool ConvertBeforeRead(PatternBaseData settings, XmlDocument document, Version fromVersion, Version toVersion)
		{
			bool converted = false;
			if (fromVersion < new Version(1, 0, 1) && toVersion >= new Version(1, 0, 1))
			{
				ConvertBackColorStyle(document);
				converted = true;
			}
			// The test is from <= 1.0.2 and to >= 1.0.4: an upgrade from 1.0.2 to 1.0.4 runs these
			// steps, while one starting at 1.0.3 does not.
			if (fromVersion <= new Version(1, 0, 2) && toVersion >= new Version(1, 0, 4))
			{
				InitStandardActionsButtonClass(document);
				InitOptionalColumnClass(document);
				InitGridActionClass(document);
				converted = true;
			}
			return converted;
		}

		protected override bool ConvertAfterRead(PatternSettings settings, XmlDocument rawData, Version fromVersion, Version toVersion)
		{
			bool converted = false;
			if (fromVersion < new Version(1, 0, 5) && toVersion >= new Version(1, 0, 5))
			{
				OverrideDefaultsForCompatibility105(settings);
				converted = true;
			}
			return converted;
		}

		private void ConvertBackColorStyle(XmlDocument document)
		{
			// Only the BackColorStyle attribute on the Grid element directly under the Config root
			// is converted. A missing node or attribute, non-numeric text, or a number outside 0
			// to 3 leaves the value as it is, so text values from an earlier run stay unchanged.
			XmlNode node = document.SelectSingleNode("/Config/Grid");
			if (node != null)
			{
				if (node.Attributes["BackColorStyle"] != null)
				{
					XmlAttribute attribute = node.Attributes["BackColorStyle"];
					int value;
					if (int.TryParse(attribute.Value, out value))
					{
						switch (value)
						{
							case 0:
								attribute.Value = "None";
								break;
							case 1:
								attribute.Value = "Uniform";
								break;
							case 2:
								attribute.Value = "Header";
								break;
							case 3:
								attribute.Value = "Report";
								break;
							default:
								break;
						}
					}
				}
			}
		}

		private void InitStandardActionsButtonClass(XmlDocument document)
		{
			// Every child of StandardActions is visited. Insert, Update, Delete and Display get
			// fixed class names; any other child keeps its null values and is not touched.
			// Existing attributes are overwritten, not kept.
			foreach (XmlNode node in document.SelectNodes("/Config/StandardActions/*"))
			{
				string inGridClass = null;
				string buttonClass = null;
				string disabledClass = null;

				if (node.Name == "Insert")
				{
					buttonClass = "BtnEnter";
				}
				if (node.Name == "Update")
				{
					buttonClass = "BtnEnter";
					inGridClass = "UpdateAttribute";
					disabledClass = "DisabledActionAttribute";
				}
				if (node.Name == "Delete")
				{
					buttonClass = "BtnDelete";
					inGridClass = "DeleteAttribute";
					disabledClass = "DisabledActionAttribute";
				}
				if (node.Name == "Display")
				{
					inGridClass = "ActionAttribute";
					disabledClass = "DisabledActionAttribute";
				}

				if (inGridClass != null)
				{
					XmlAttribute attribute = node.Attributes["InGridClass"];
					if (attribute == null)
					{
						attribute = document.CreateAttribute("InGridClass");
						node.Attributes.Append(attribute);
					}
					attribute.Value = inGridClass;
				}
				if (buttonClass != null)
				{
					XmlAttribute attribute = node.Attributes["ButtonClass"];
					if (attribute == null)
					{
						attribute = document.CreateAttribute("ButtonClass");
						node.Attributes.Append(attribute);
					}
					attribute.Value = buttonClass;
				}
				if (disabledClass != null)
				{
					XmlAttribute attribute = node.Attributes["DisabledClass"];
					if (attribute == null)
					{
						attribute = document.CreateAttribute("DisabledClass");
						node.Attributes.Append(attribute);
					}
					attribute.Value = disabledClass;
				}
			}
		}		

		private void InitOptionalColumnClass(XmlDocument document)
		{
			XmlNode tnode = document.SelectSingleNode("/Config/Theme");
			if (tnode != null)
			{
				// XmlAttributeCollection.Append replaces any attribute of the same name, so
				// OptionalColumn on the Theme element is always reset to WWOptionalColumn; the
				// GridAction step below behaves the same way.
				XmlAttribute attribute = document.CreateAttribute("OptionalColumn");
				tnode.Attributes.Append(attribute);
				attribute.Value = "WWOptionalColumn";
			}
		}
		private void InitGridActionClass(XmlDocument document)
		{
			XmlNode tnode = document.SelectSingleNode("/Config/Theme");
			if (tnode != null)
			{
				XmlAttribute attribute = document.CreateAttribute("GridAction");
				tnode.Attributes.Append(attribute);
				attribute.Value = "ActionAttribute";
			}
		}
		private void OverrideDefaultsForCompatibility105(PatternSettings settings)
		{
			// When the root element has no Template element, nothing changes, but ConvertAfterRead
			// still reports a conversion.
			PatternInstanceElement template = settings.PatternPart.RootElement.SelectSingleElement("Template");
			if (template != null)
				template.Attributes.SetPropertyValue("CallTransactionsOnlyIfWorkWithApplied", false);
		}
	}
}
