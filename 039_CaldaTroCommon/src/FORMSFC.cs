/*
 * Names, as string constants, the keys under which the settings of a form control are read and
 * written, and fixes the values that some of those keys may hold. Each key pairs a C# field name
 * with a stored string, and the two often differ: callers use the field, while the string is what
 * gets saved. For a setting with a fixed set of choices, a *_Values class holds the stored values.
 * A matching *_Enum tags each of its members with one of those values through EnumerationValue,
 * which links an enum member to what is stored.
 */
using System;
using System.Drawing;
using System.Drawing.Design;

using Jalnora.Common;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.UI.Framework.Extensions;
using Jalnora.Architecture.UI.Framework.UIModel;
using Jalnora.Architecture.UI.Framework.UIModel.Properties;
using Jalnora.Architecture.Language.Services;


using icp = Jalnora.Architecture.UI.Framework.UIModel.ICPExtension;
using prop = CaldaTro.Common.Properties.FORMSFC;
using p = Jalnora.Common.Properties;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		/// <summary>
		/// Nested in Properties, so callers write Properties.FORMSFC.Text or, with the prop alias
		/// declared above, prop.Text.
		/// </summary>
		public class FORMSFC
		{
			// Properties
			public const string EmptyItem				= "AddEmptyItem"                ;	
			public const string AttEditDisableArrays	= "AttEditDisableArrays"        ;
			public const string AttEditDontAssign		= "AttEditDontAssign"           ;
			public const string AttEditNameProtected	= "AttEditNameProtected"        ;
			public const string AttEditNewVariable		= "AttEditNewVariable"          ;			
			/// <summary>
			/// Attribute maps to "AttID" and Dimensions to "AttNumDim". The stored key is the
			/// string, so a search for the field name will not find it in stored data.
			/// </summary>
			public const string Attribute				= "AttID"                       ;
			public const string Dimensions				= "AttNumDim"                   ;
			public const string Text					= "AttText"                     ;
			public const string AutoCapitalization		= "AutoCapitalization"			;
			public const string AutoCorrection			= "AutoCorrection"				;
			public const string AutoResize				= "AutoResize"					;
			public const string BackColor				= "BackColor"                   ;			
			public const string BaseAttType				= "BaseAttType"					;
			public const string CaseSensitive			= "CaseSensitive"				;
			public const string ColCount				= "ColCount"					;
			public const string ColIndex				= "ColIndex"					;
			/// <summary>
			/// InternalTitle and Title are two keys, "ColTitle" and "ColTitleExpression". The field
			/// called Title holds the expression key, not "ColTitle".
			/// </summary>
			public const string InternalTitle			= "ColTitle"					;
			/// <summary>
			/// TitleBackColor and TitleForeColor are stored under "ColTitle..." keys. These are
			/// separate from Titlebackcolortext and TitleColor further down, which use
			/// "TitleBackColorText" and "TitleForeColorText".
			/// </summary>
			public const string TitleBackColor			= "ColTitleBackColor"			;
			public const string TitleForeColor			= "ColTitleColor"				;
			public const string Title					= "ColTitleExpression"			;
			public const string CheckedValue			= "ControlCheckValue"			;
			public const string RadioDirection			= "ControlDirection"			;
			public const string ItemDescriptions		= "ControlItemDescription"		;
			public const string ItemValues				= "ControlItemValues"			;
			/// <summary>
			/// InstantiatedAttributes is stored under "ControlRestrictedBy" and Conditions under
			/// "ControlWhere", so the field names do not follow the keys.
			/// </summary>
			public const string InstantiatedAttributes	= "ControlRestrictedBy"			;
			public const string SortDescriptions		= "ControlSortDescription"		;
			public const string ControlTitle			= "ControlTitle"				;
			public const string ControlType				= "ControlType"					;
			public const string UncheckedValue			= "ControlUnCheckValue"			;
			public const string Values					= "ControlValues"				;
			public const string Conditions				= "ControlWhere"				;
			/// <summary>
			/// "count", and further down "visible", are lowercase while most keys are not. Keep
			/// each string exactly as written.
			/// </summary>
			public const string Count					= "count"						;
			public const string DataProvider			= "DataProvider"				;
			public const string Parameters				= "DataProviderParameters"		;
			public const string DataSourceFrom			= "DataSourceFrom"				;
			/// <summary>
			/// These two field names use a different casing from their keys, which read
			/// "DPItem...FieldSpecifier".
			/// </summary>
			public const string Dpitemdescriptionfieldspecifier = "DPItemDescriptionFieldSpecifier";
			public const string Dpitemvaluesfieldspecifier = "DPItemValuesFieldSpecifier";
			/// <summary>
			/// Suggest is stored under "EditAutocomplete" and its limit, SuggestMaxItems, under
			/// "MaxItems". The allowed values of Suggest are in Suggest_Values.
			/// </summary>
			public const string Suggest					= "EditAutocomplete"			;
			public const string EmptyAsNull				= "EmptyAsNull"					;
			public const string EmptyItemText			= "EmptyItemText"				;
			public const string Enabled					= "Enabled"                     ;
			public const string FieldSpecifier			= "FieldSpecifier"				;
			public const string FilterOperator			= "FilterOperator"				;
			public const string FontBold				= "FontBold"                    ;
			public const string FontItalic				= "FontItalic"                  ;
			public const string FontName				= "FontName"                    ;
			public const string FontSize				= "FontSize"                    ;
			public const string FontStrikethru			= "FontStrikethru"              ;
			public const string FontUnderline			= "FontUnderline"               ;
			public const string ForeColor				= "ForeColor"                   ;
			public const string FormType				= "FormType"                    ;
			public const string Height					= "Height"                      ;
			public const string HelpKeyword				= "HelpKeyword"                 ;
			public const string IsAutoDefinedVariable	= "idIsAutoDefinedVariable"     ;
			public const string IsSmartDeviceControl	= "idIsSDControl"               ;
			public const string InputType				= "InputType"					;
			public const string Isattribute				= "isAttribute"					;
			public const string IsPassword				= "IsPassword"					;
			public const string IsStandardVariable		= "IsStandardVariable"			;
			public const string IsUserControl			= "IsUserControl"				;
			public const string IsUserControlWithCustomValues = "IsUserControlWithCustomValues";
			public const string IsUserControlWithDynamicValue = "IsUserControlWithDynamicValues";
			public const string IsUserControlWithFixedValue = "IsUserControlWithFixedValues";
			public const string Isvariable				= "isVariable"					;
			public const string Kbobjectkey				= "KBObjectKey"					;
			public const string Left					= "Left"                        ;
			/// <summary>
			/// Here LinesBackColor and LinesColor map to "LinesBackColorText" and
			/// "LinesForeColorText". FORMSFL keeps "LinesBackColor" and "LinesColor" for the same
			/// field names, so a key cannot be assumed from a field name across classes.
			/// </summary>
			public const string LinesBackColor			= "LinesBackColorText"			;			
			public const string LinesColor				= "LinesForeColorText"			;
			public const string SuggestMaxItems			= "MaxItems"					;
			public const string Name					= "Name"                        ;
			public const string PropExtBaseAttCollection	= "PROP_EXT_BASE_ATT_COLLECTION";
			public const string SdtItemObject           = "PROP_SDT_ITEM_OBJECT"        ;
			public const string RowCount				= "RowCount"                    ;
			public const string RowIndex                = "RowIndex"                    ;
			public const string Tag						= "Tag"                         ;
			/// <summary>
			/// String and string name the same type, so these two are ordinary string constants
			/// like the rest.
			/// </summary>
			public const String Titlebackcolortext		= "TitleBackColorText"			;
			public const String TitleColor				= "TitleForeColorText"			;
			public const string Tooltiptext				= "Tooltip"	;
			public const string Top						= "Top"							;
			public const string Visible					= "visible"						;
			public const string Width					= "Width"                       ;
			
			// Properties values
			public class Dimensions_Values
			{
				/// <summary>
				/// These are stored as the strings "0", "1" and "2" rather than as numbers. They
				/// match the zero-based positions of Dimensions_Enum, so Vector is both the second
				/// member and "1".
				/// </summary>
				public const string Scalar              = "0" ;
				public const string Vector           = "1" ;
				public const string Matrix             = "2" ;
			}
			
			/// <summary>
			/// Members take the implicit values 0, 1 and 2 in declaration order. Reordering them
			/// changes those numbers but not the string each one is tagged with.
			/// </summary>
			public enum Dimensions_Enum
			{
				[EnumerationValue(Dimensions_Values.Scalar)]
				Scalar,
				[EnumerationValue(Dimensions_Values.Vector)]
				Vector,
				[EnumerationValue(Dimensions_Values.Matrix)]
				Matrix,
			}
			
			public class AutoCapitalization_Values
			{
				/// <summary>
				/// FirstLetterOfEachWord is stored as "EachWord", so the member name and the stored
				/// text differ.
				/// </summary>
				public const string FirstLetterOfEachWord                     = "EachWord";
				public const string FirstWord                  = "FirstWord";
				public const string None                           = "None";
			}
			
			public enum AutoCapitalization_Enum
			{
				[EnumerationValue(AutoCapitalization_Values.FirstLetterOfEachWord)]
				FirstLetterOfEachWord,
				[EnumerationValue(AutoCapitalization_Values.FirstWord)]
				FirstWord,
				[EnumerationValue(AutoCapitalization_Values.None)]
				None,
			}
			
			public class RadioDirection_Values
			{
				/// <summary>
				/// These are stored as ints, unlike the string-valued settings above.
				/// ControlType_Values, Suggest_Values, FilterOperator_Values and InputType_Values
				/// are also ints.
				/// </summary>
				public const int Horizontal              = 0 ;
				public const int Vertical           = 1 ;
			}
			
			public enum RadioDirection_Enum
			{
				[EnumerationValue(RadioDirection_Values.Horizontal)]
				Horizontal,
				[EnumerationValue(RadioDirection_Values.Vertical)]
				Vertical,
			}
			
			public class ControlType_Values
			{
				/// <summary>
				/// The numbers skip 5 and jump from 7 to 20. Each control type is stored as the
				/// number shown, so existing entries must not be renumbered.
				/// </summary>
				public const int ComboBox                     = 0 ;
				public const int RadioButton                  = 1 ;
				public const int Edit              = 2 ;
				public const int CheckBox                     = 3 ;
				public const int DynamicComboBox              = 4 ;
				public const int ListBox              = 6 ;
				public const int DynamicListBox              = 7 ;
				public const int Image              = 20;
			}
			
			public enum ControlType_Enum
			{
				[EnumerationValue(ControlType_Values.ComboBox)]
				ComboBox,
				[EnumerationValue(ControlType_Values.RadioButton)]
				RadioButton,
				[EnumerationValue(ControlType_Values.Edit)]
				Edit,
				[EnumerationValue(ControlType_Values.CheckBox)]
				CheckBox,
				[EnumerationValue(ControlType_Values.DynamicComboBox)]
				DynamicComboBox,
				/// <summary>
				/// ListBox, DynamicListBox and Image set 6, 7 and 20 by hand so that each member's
				/// number equals its tagged value. Without "= 6", ListBox would follow
				/// DynamicComboBox as 5 and no longer agree with ControlType_Values.ListBox.
				/// </summary>
				[EnumerationValue(ControlType_Values.ListBox)]
				ListBox = 6,
				[EnumerationValue(ControlType_Values.DynamicListBox)]
				DynamicListBox = 7,
				[EnumerationValue(ControlType_Values.Image)]
				Image = 20,
			}
			
			public class DataSourceFrom_Values
			{
				public const string Attributes               = "Attributes";
				public const string DataProvider                = "DataProvider";
				public const string Values        = "Values";
			}
			
			public enum DataSourceFrom_Enum
			{
				[EnumerationValue(DataSourceFrom_Values.Attributes)]
				Attributes,
				[EnumerationValue(DataSourceFrom_Values.DataProvider)]
				DataProvider,
				[EnumerationValue(DataSourceFrom_Values.Values)]
				Values,
			}
			
			public class Suggest_Values
			{
				/// <summary>
				/// The numbers equal the positions of Suggest_Enum's members, 0 to 2, so each
				/// member's ordinal and tagged value agree.
				/// </summary>
				public const int No              = 0;
				public const int OnRequest    = 1;
				public const int Incremental        = 2;
			}
			
			public enum Suggest_Enum
			{
				[EnumerationValue(Suggest_Values.No)]
				No,
				[EnumerationValue(Suggest_Values.OnRequest)]
				OnRequest,
				[EnumerationValue(Suggest_Values.Incremental)]
				Incremental,
			}
			
			public class EmptyAsNull_Values
			{
				/// <summary>
				/// Compatible is stored as "Compatibility", so comparing a stored value with the
				/// member name would not match. Compare against this constant instead.
				/// </summary>
				public const string Compatible              = "Compatibility";
				public const string No = "No";
				public const string Yes = "Yes";
			}
			
			public enum EmptyAsNull_Enum
			{
				[EnumerationValue(EmptyAsNull_Values.Compatible)]
				Compatible,
				[EnumerationValue(EmptyAsNull_Values.No)]
				No,
				[EnumerationValue(EmptyAsNull_Values.Yes)]
				Yes,
			}
			
			public class FilterOperator_Values
			{
				/// <summary>
				/// FilterOperator_Values and InputType_Values below both hold 0 and 1. A bare
				/// number read back therefore does not say which setting it belongs to without its
				/// key.
				/// </summary>
				public const int BeginsWith              = 0;
				public const int Contains = 1;
			}
			
			public enum FilterOperator_Enum
			{
				[EnumerationValue(FilterOperator_Values.BeginsWith)]
				BeginsWith,
				[EnumerationValue(FilterOperator_Values.Contains)]
				Contains,
			}
			
			public class InputType_Values
			{
				public const int Values = 0;
				public const int Descriptions = 1;
			}
			
			public enum InputType_Enum
			{
				[EnumerationValue(InputType_Values.Values)]
				Values,
				[EnumerationValue(InputType_Values.Descriptions)]
				Descriptions,
			}
		}
	}
}
