/*
 * Offers the section codes of a Detail panel as list choices for layout content. GetComboValues
 * finds the panel of the given element and, only when the panel's Type is Detail, appends
 * "Section: " plus each section code not already in the list. Sections without a code are skipped.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	internal class LayoutContentEditor : PatternCustomTypeEditor
	{
		public override CustomTypeEditorKind EditorKind
		{
			get
			{
				return CustomTypeEditorKind.List;
			}
		}

		public override void GetComboValues(PatternInstanceElement element, SpecificationAttribute attribute, List<object> values)
		{
			PatternInstanceElement panelElement = LayoutReferenceHelper.GetPanelElement(element);
			if (panelElement != null && panelElement.Type == "Detail")
			{
				using (IEnumerator<string> enumerator = LayoutContentEditor.GetSectionValues(panelElement).GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						string current = enumerator.Current;
						if (!values.Contains(current))
						{
							values.Add(current);
						}
					}
				}
			}
		}

		/// <summary>
		/// Lazily walks the panel's sections/section children and yields one prefixed entry for
		/// each section with a non-empty code.
		/// </summary>
		public static IEnumerable<string> GetSectionValues(PatternInstanceElement panelElement)
		{
			foreach (PatternInstanceElement section in panelElement.SelectElements(string.Format("{0}/{1}", "sections", "section")))
			{
				string sectionCode = ((PropertiesObject)section.Attributes).GetPropertyValue<string>("code");
				if (!string.IsNullOrEmpty(sectionCode))
				{
					yield return "Section: " + sectionCode;
				}
			}
		}
	}
}
