using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	internal static partial class LayoutReferenceHelper
	{
		/// <summary>
		/// The action of the panel that a layout action item names (its "actionElement"); null when
		/// the item names none or the panel has no such action.
		/// </summary>
		public static PatternInstanceElement GetAction(PatternInstanceElement actionItem)
		{
			string actionName = actionItem.Attributes.GetPropertyValueString("actionElement");
			PatternInstanceElement panelElement = GetPanelElement(actionItem);
			if (string.IsNullOrEmpty(actionName) || panelElement == null)
				return null;

			PatternInstanceElement actions = panelElement.SelectSingleElement("actions");
			if (actions == null)
				return null;

			foreach (PatternInstanceElement action in actions.Children)
			{
				if (action.Attributes.GetPropertyValueString("name") == actionName)
					return action;
			}
			return null;
		}
	}
}
