using System.Collections.Generic;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	/// <summary>
	/// Chooses a layout's type (LayoutTypeReference): the modes the layout configurations split
	/// on, View, Edit or Any Mode.
	/// </summary>
	internal class LayoutTypeReferenceTypeEditor : PatternCustomTypeEditor
	{
		public override CustomTypeEditorKind EditorKind
		{
			get { return CustomTypeEditorKind.ComboBoxExclusive; }
		}

		public override void GetComboValues(PatternInstanceElement element, SpecificationAttribute attribute, List<object> values)
		{
			values.Add(Helpers.LayoutReferenceHelper.PROP_LAYOUT_TYPE_VIEW);
			values.Add(Helpers.LayoutReferenceHelper.PROP_LAYOUT_TYPE_EDIT);
			values.Add("Any Mode");
		}
	}
}
