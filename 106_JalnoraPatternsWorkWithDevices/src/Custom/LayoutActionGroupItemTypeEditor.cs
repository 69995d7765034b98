using System.Collections.Generic;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	/// <summary>
	/// Chooses the position of an item in its action group among the positions the converter names.
	/// </summary>
	internal class LayoutActionGroupItemTypeEditor : PatternCustomTypeEditor
	{
		public override CustomTypeEditorKind EditorKind
		{
			get { return CustomTypeEditorKind.ComboBoxExclusive; }
		}

		public override void GetComboValues(PatternInstanceElement element, SpecificationAttribute attribute, List<object> values)
		{
			values.Add(LayoutActionGroupItemPositionTypeConverter.Default);
			values.Add(LayoutActionGroupItemPositionTypeConverter.Custom);
		}
	}
}
