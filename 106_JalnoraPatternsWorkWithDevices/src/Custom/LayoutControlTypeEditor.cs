/*
 * Lists smart-device user controls as choices for a layout element's control type. GetControlType
 * maps LayoutGrid to "list" and LayoutActionItem to "action". Each definition whose ControlType
 * equals that string and whose platforms include SmartDevices is offered by name, after a leading
 * blank entry. HasValues runs the same filter and stops at the first match.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Services;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	internal class LayoutControlTypeEditor : PatternCustomTypeEditor
	{
		public override CustomTypeEditorKind EditorKind
		{
			get
			{
				return CustomTypeEditorKind.List;
			}
		}

		private static string GetControlType(PatternInstanceElement element)
		{
			if (element.Type == "LayoutGrid")
			{
				return "list";
			}
			if (element.Type == "LayoutActionItem")
			{
				return "action";
			}
			// Other element types give an empty string, which then matches only definitions with
			// an empty ControlType.
			return string.Empty;
		}

		public static bool HasValues(PatternInstanceElement element)
		{
			string controlType = LayoutControlTypeEditor.GetControlType(element);
			using (IEnumerator<ControlDefinition> enumerator = CalroRaServices.UserControlsManager.ControlDefinitionCollection.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ControlDefinition current = enumerator.Current;
					if (current.ControlType == controlType && current.Platforms.Contains("SmartDevices"))
					{
						return true;
					}
				}
			}
			return false;
		}

		public override void GetComboValues(PatternInstanceElement element, SpecificationAttribute attribute, List<object> values)
		{
			// The blank entry is always offered, even when no definition matches.
			values.Add(new StringValue(string.Empty));
			string controlType = LayoutControlTypeEditor.GetControlType(element);
			using (IEnumerator<ControlDefinition> enumerator = CalroRaServices.UserControlsManager.ControlDefinitionCollection.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ControlDefinition current = enumerator.Current;
					if (current.ControlType == controlType && current.Platforms.Contains("SmartDevices"))
					{
						values.Add(new StringValue(current.Name));
					}
				}
			}
		}
	}
}
