/*
 * Fills the editable combo for event reference properties in a fixed order: "<new>" first, then
 * special entries that depend on the attribute name, then the element's valid event names. All
 * special entries begin with SPECIAL_EVENT_FIRST_CHAR, and the converter leaves such names
 * unquoted.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using System.Diagnostics.CodeAnalysis;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	internal class EventReferenceTypeEditor : PatternCustomTypeEditor
	{
		public const char SPECIAL_EVENT_FIRST_CHAR = '<';

		#region PatternCustomTypeEditor Members
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "This is a standard property in Architecture")]
		public override CustomTypeEditorKind EditorKind
		{
			get { return CustomTypeEditorKind.EditableComboBoxEditor; }
		}

		public override void GetComboValues(PatternInstanceElement element, SpecificationAttribute attribute, List<object> values)
		{
			values.Add("<new>");
			// Only "defaultAction" and "EnterEvent" get special entries. Every other attribute
			// lists just "<new>" and the event names.
			if (attribute.Name == "defaultAction")
			{
				values.Add("<default>");
				values.Add("<none>");
			}
			else if (attribute.Name == "EnterEvent")
			{
				values.Add("<Platform Default>");
				values.Add("<Go To Next Field>");
				values.Add("<none>");
			}
			foreach (string eventName in EventReferenceHelper.GetValidEventNames(element))
				values.Add(eventName);
		}
		#endregion
	}
}
