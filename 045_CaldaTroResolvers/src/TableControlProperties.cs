namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The names of the properties the table cell and column resolvers read: the context properties
	/// their context resolvers depend on (the list the other control factories spell out) and the
	/// control's IsAbstractLayoutControl.
	/// </summary>
	internal static class TableControlProperties
	{
		public const string UserModeProperty = "UserMode";
		public const string ObjTypeProperty = "OBJ_TYPE";
		public const string HasDomainProperty = "HAS_DOMAIN";
		public const string ObjDataTypeProperty = "OBJ_DATATYPE";
		public const string VarDimsProtectedProperty = "VarDimsProtected";
		public const string AttEditReadonlyProperty = "AttEditReadonly";
		public const string ColReadonlyProperty = "ColReadOnly";
		public const string FormTypeProperty = "FormType";
		public const string IdAttIsFormula = "idATTISFORMULA";
		public const string AttTypeProperty = "AttType";
		public const string IsSDControlProperty = "idIsSDControl";
		public const string ControlTypeProperty = "ControlType";
		public const string AutoResizeProperty = "AutoResize";
		public const string AttisUserControlWithDynamicValuesProperty = "IsUserControlWithDynamicValues";
		public const string DataSourceFromProperty = "DataSourceFrom";
		public const string EditAutocompleteProperty = "EditAutocomplete";
		public const string InputTypeProperty = "InputType";
		public const string AttisUserControlProperty = "IsUserControl";
		public const string BackColorStyleProperty = "BackColorStyle";
		public const string ReadOnlyProperty = "ReadOnly";
		public const string IsAbstractLayoutControlProperty = "IsAbstractLayoutControl";
	}
}
