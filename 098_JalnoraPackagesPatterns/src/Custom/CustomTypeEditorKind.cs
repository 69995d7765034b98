namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// How a custom attribute type is edited in the property grid.
	/// </summary>
	public enum CustomTypeEditorKind
	{
		Combo,
		ComboBox,
		ComboBoxExclusive,
		ComboBoxEditor,
		EditableComboBoxEditor,
		List,
		TreeView,
		ModalForm,
		// Edited by the value type's own editor (106's attribute/variable references, pattern trees).
		Custom
	}
}
