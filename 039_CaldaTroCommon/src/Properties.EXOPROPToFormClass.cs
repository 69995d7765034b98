/*
 * Defines the string keys under which named properties are identified, grouped into nested classes
 * of the partial Properties class, together with the allowed values for properties that take a
 * fixed set. Each such property has a key constant, an enum whose members carry their raw value in
 * an EnumerationValue attribute from Jalnora.Common, and a _Values class repeating the same raw
 * values as plain constants. The theme-style sets at the end have only the key and the _Values
 * class, with no enum. Nothing here runs or holds state: every member is a compile-time constant
 * or a type declaration, so there is no call order to keep.
 */
namespace CaldaTro.Common
{
	using System;

	using Jalnora.Common;

	public partial class Properties
	{
		/// <summary>
		/// Keys and value sets grouped under EXOPROP. Each key's identifier and its string can
		/// differ, so code that reads or writes by key must use the string as given, never the
		/// identifier spelled out.
		/// </summary>
		public class EXOPROP
		{
			/// <summary>
			/// The identifier EmptyItem maps to the key "AddEmptyItem". FORMATT declares the same
			/// identifier with the same string.
			/// </summary>
			public const string EmptyItem = "AddEmptyItem";
			public const string AutoCapitalization = "AutoCapitalization";
			/// <summary>
			/// The underlying integer of each member is its position (0, 1, 2), not its raw value.
			/// For example, FirstWord casts to 1, while its attribute holds "FirstWord". Converting
			/// to the stored value must therefore read the attribute, not cast.
			/// </summary>
			public enum AutoCapitalization_Enum  
			{
				[EnumerationValue("EachWord")]FirstLetterOfEachWord,
				[EnumerationValue("FirstWord")]FirstWord,
				[EnumerationValue("None")]None
			}
			/// <summary>
			/// Repeats the enum's attribute strings as const fields, so they can be used in switch
			/// cases and attribute arguments. Any change to a raw value has to be made in both the
			/// enum attribute and here, or the two will disagree.
			/// </summary>
			public class AutoCapitalization_Values
			{
				public const string FirstLetterOfEachWord = "EachWord";
				public const string FirstWord = "FirstWord";
				public const string None = "None";
			}
			public const string AutoCorrection = "AutoCorrection";
			public const string CaseSensitive = "CaseSensitive";
			public const string CheckedValue = "ControlCheckValue";
			public const string RadioDirection = "ControlDirection";
			/// <summary>
			/// Members take implicit values 0 and 1, which match their attribute values only
			/// because the declaration order matches. Reordering the members would break any code
			/// that casts instead of reading the attribute.
			/// </summary>
			public enum RadioDirection_Enum  
			{
				[EnumerationValue(0)]Horizontal,
				[EnumerationValue(1)]Vertical
			}
			public class RadioDirection_Values
			{
				public const int Horizontal = 0;
				public const int Vertical = 1;
			}
			public const string ItemDescriptions = "ControlItemDescription";
			public const string ItemValues = "ControlItemValues";
			/// <summary>
			/// The identifier InstantiatedAttributes maps to the key "ControlRestrictedBy". The two
			/// names are unrelated, so search by the string when tracing usage.
			/// </summary>
			public const string InstantiatedAttributes = "ControlRestrictedBy";
			public const string SortDescriptions = "ControlSortDescription";
			public const string ControlTitle = "ControlTitle";
			public const string ControlType = "ControlType";
			/// <summary>
			/// The raw values skip 5, so ListBox, DynamicListBox and Image set their underlying
			/// integer explicitly to keep casts equal to the attribute values. Without "= 6",
			/// ListBox would follow DynamicComboBox as 5 while its attribute says 6, and every
			/// later member would be off too.
			/// </summary>
			public enum ControlType_Enum  
			{
				[EnumerationValue(0)]ComboBox,
				[EnumerationValue(1)]RadioButton,
				[EnumerationValue(2)]Edit,
				[EnumerationValue(3)]CheckBox,
				[EnumerationValue(4)]DynamicComboBox,
				[EnumerationValue(6)]ListBox = 6,
				[EnumerationValue(7)]DynamicListBox = 7,
				[EnumerationValue(20)]Image = 20
			}
			/// <summary>
			/// Integer mirror of ControlType_Enum, including the gap at 5 and the jump to 20. A new
			/// control type needs an entry here, in the enum, and in the matching FORMATT sets.
			/// </summary>
			public class ControlType_Values
			{
				public const int ComboBox = 0;
				public const int RadioButton = 1;
				public const int Edit = 2;
				public const int CheckBox = 3;
				public const int DynamicComboBox = 4;
				public const int ListBox = 6;
				public const int DynamicListBox = 7;
				public const int Image = 20;
			}
			public const string UncheckedValue = "ControlUnCheckValue";
			public const string Values = "ControlValues";
			public const string Conditions = "ControlWhere";
			public const string Count = "count";
			public const string DataProvider = "DataProvider";
			public const string Parameters = "DataProviderParameters";
			public const string DataSourceFrom = "DataSourceFrom";
			/// <summary>
			/// The attribute strings equal the member names, so here the name and the raw value
			/// match, unlike several other sets in this file.
			/// </summary>
			public enum DataSourceFrom_Enum  
			{
				[EnumerationValue("Attributes")]Attributes,
				[EnumerationValue("DataProvider")]DataProvider,
				[EnumerationValue("Values")]Values
			}
			public class DataSourceFrom_Values
			{
				public const string Attributes = "Attributes";
				public const string DataProvider = "DataProvider";
				public const string Values = "Values";
			}
			public const string DataTypeString = "DataTypeString";
			/// <summary>
			/// The key strings start with "DP" in upper case, while the identifiers keep only the
			/// first letter capitalized. Only the strings decide matching.
			/// </summary>
			public const string Dpitemdescriptionfieldspecifier = "DPItemDescriptionFieldSpecifier";
			public const string Dpitemvaluesfieldspecifier = "DPItemValuesFieldSpecifier";
			/// <summary>
			/// The identifier Suggest maps to the key "EditAutocomplete". Its limit is the separate
			/// key SuggestMaxItems ("MaxItems") further down.
			/// </summary>
			public const string Suggest = "EditAutocomplete";
			public enum Suggest_Enum  
			{
				[EnumerationValue(0)]No,
				[EnumerationValue(1)]OnRequest,
				[EnumerationValue(2)]Incremental
			}
			public class Suggest_Values
			{
				public const int No = 0;
				public const int OnRequest = 1;
				public const int Incremental = 2;
			}
			public const string EmptyItemText = "EmptyItemText";
			public const string ExternalMemberType = "ExoExternalMember";
			/// <summary>
			/// Raw values carry an "idExoExternalMember" prefix that the member names drop. For
			/// example, Static corresponds to "idExoExternalMemberStatic".
			/// </summary>
			public enum ExternalMemberType_Enum  
			{
				[EnumerationValue("idExoExternalMemberDefault")]Default,
				[EnumerationValue("idExoExternalMemberInstance")]Instance,
				[EnumerationValue("idExoExternalMemberStatic")]Static
			}
			public class ExternalMemberType_Values
			{
				public const string Default = "idExoExternalMemberDefault";
				public const string Instance = "idExoExternalMemberInstance";
				public const string Static = "idExoExternalMemberStatic";
			}
			public const string BasedOn = "ExoItemBasedOn";
			public const string CollectionItemName = "ExoItemCollectionItemName";
			public const string Decimals = "ExoItemDecimals";
			public const string Description = "ExoItemDesc";
			/// <summary>
			/// One key per target follows the base ExternalType key, each formed by appending a
			/// suffix. The suffixes are mostly upper case, but Ruby is mixed case
			/// ("ExoItemExtTypeRuby"), so keys can't be built by upper-casing a platform name. The
			/// ExternalName keys below follow the same pattern.
			/// </summary>
			public const string ExternalType = "ExoItemExtType";
			public const string ExternalTypeANDROID = "ExoItemExtTypeANDROID";
			public const string ExternalTypeBLACKBERRY = "ExoItemExtTypeBLACKBERRY";
			public const string ExternalTypeCSHARP = "ExoItemExtTypeCSHARP";
			public const string ExternalTypeIOS = "ExoItemExtTypeIOS";
			public const string ExternalTypeJAVA = "ExoItemExtTypeJAVA";
			public const string ExternalTypeRuby = "ExoItemExtTypeRuby";
			public const string Collection = "ExoItemIsCollection";
			public const string Length = "ExoItemLength";
			public const string Signed = "ExoItemSigned";
			public const string Type = "ExoItemType";
			/// <summary>
			/// The key string "ExoItemWRAPPEDCOLLECTION" shares no word with the identifier
			/// CollectionSerialization. The enum stores "idXmlCollectionSequence" or
			/// "idXmlCollectionWrapped" under it.
			/// </summary>
			public const string CollectionSerialization = "ExoItemWRAPPEDCOLLECTION";
			public enum CollectionSerialization_Enum  
			{
				[EnumerationValue("idXmlCollectionSequence")]Sequence,
				[EnumerationValue("idXmlCollectionWrapped")]Wrapped
			}
			public class CollectionSerialization_Values
			{
				public const string Sequence = "idXmlCollectionSequence";
				public const string Wrapped = "idXmlCollectionWrapped";
			}
			public const string IsStatic = "ExoMethodIsStatic";
			/// <summary>
			/// XmlName and XmlNamespace map to "ExoName" and "ExoNamespace", the unsuffixed forms
			/// of the per-target name keys that follow.
			/// </summary>
			public const string XmlName = "ExoName";
			public const string ExternalNameAndroid = "ExoNameANDROID";
			public const string ExternalNameBlackBerry = "ExoNameBLACKBERRY";
			public const string ExternalNameCSHARP = "ExoNameCSHARP";
			public const string ExternalNameIOS = "ExoNameIOS";
			public const string ExternalNameJAVA = "ExoNameJAVA";
			public const string ExternalNameRuby = "ExoNameRuby";
			public const string XmlNamespace = "ExoNamespace";
			public const string PropertyType = "ExoPropAccessType";
			/// <summary>
			/// Member order here is not the order of access kinds. Read is 0, ReadWrite is 1,
			/// Member is 2 and Write is 3 as integers, while the raw values are the "id" strings.
			/// Conversion must go through the attribute or PropertyType_Values.
			/// </summary>
			public enum PropertyType_Enum  
			{
				[EnumerationValue("idGet")]Read,
				[EnumerationValue("idGetSet")]ReadWrite,
				[EnumerationValue("idMember")]Member,
				[EnumerationValue("idSet")]Write
			}
			public class PropertyType_Values
			{
				public const string Read = "idGet";
				public const string ReadWrite = "idGetSet";
				public const string Member = "idMember";
				public const string Write = "idSet";
			}
			public const string ExternalObjectType = "ExoTypeRef";
			/// <summary>
			/// Get and set method keys exist only for the ANDROID and JAVA targets, unlike the name
			/// and type keys above, which cover six targets.
			/// </summary>
			public const string AndroidExternalGetMethod = "ExternalGetMethodANDROID";
			public const string JavaExternalGetMethod = "ExternalGetMethodJAVA";
			public const string AndroidExternalSetMethod = "ExternalSetMethodANDROID";
			public const string JavaExternalSetMethod = "ExternalSetMethodJAVA";
			public const string EnumValues = "IDEnumDefinedValues";
			public const string InputType = "InputType";
			/// <summary>
			/// Values is 0 and Descriptions is 1, both as underlying integer and as attribute
			/// value.
			/// </summary>
			public enum InputType_Enum  
			{
				[EnumerationValue(0)]Values,
				[EnumerationValue(1)]Descriptions
			}
			public class InputType_Values
			{
				public const int Values = 0;
				public const int Descriptions = 1;
			}
			public const string InternalName = "IntName";
			/// <summary>
			/// The identifier BasedOnEnumerated maps to the key "IsEnumerated".
			/// </summary>
			public const string BasedOnEnumerated = "IsEnumerated";
			public const string IsUserControl = "IsUserControl";
			public const string IsUserControlWithCustomValues = "IsUserControlWithCustomValues";
			public const string IsUserControlWithDynamicValue = "IsUserControlWithDynamicValues";
			public const string IsUserControlWithFixedValue = "IsUserControlWithFixedValues";
			/// <summary>
			/// The key string "MaxItems" carries no Suggest prefix. Lookups by the word "Suggest"
			/// will not find it.
			/// </summary>
			public const string SuggestMaxItems = "MaxItems";
			public const string UserMode = "UserMode";
		}
		/// <summary>
		/// Keys and value sets grouped under FORMATT. Many keys repeat EXOPROP's with identical
		/// strings, but each nested enum and _Values class here is a separate type. A value of
		/// EXOPROP.ControlType_Enum is not a FORMATT.ControlType_Enum without a cast.
		/// </summary>
		public class FORMATT
		{
			public const string EmptyItem = "AddEmptyItem";
			public const string AttEditDisableArrays = "AttEditDisableArrays";
			public const string AttEditDontAssign = "AttEditDontAssign";
			public const string AttEditNameProtected = "AttEditNameProtected";
			public const string AttEditNewVariable = "AttEditNewVariable";
			public const string Attribute = "AttID";
			public const string Dimensions = "AttNumDim";
			/// <summary>
			/// The attribute values are the strings "0", "1" and "2", not integers as in most
			/// numeric-looking sets here. A stored value must be compared as a string; comparing
			/// against the integer 1 will not match "1".
			/// </summary>
			public enum Dimensions_Enum  
			{
				[EnumerationValue("0")]Scalar,
				[EnumerationValue("1")]Vector,
				[EnumerationValue("2")]Matrix
			}
			/// <summary>
			/// String mirror of Dimensions_Enum. Scalar, Vector and Matrix are "0", "1" and "2",
			/// matching the enum's implicit integer positions only as text.
			/// </summary>
			public class Dimensions_Values
			{
				public const string Scalar = "0";
				public const string Vector = "1";
				public const string Matrix = "2";
			}
			public const string Text = "AttText";
			public const string AttType = "AttType";
			public const string AutoCapitalization = "AutoCapitalization";
			public enum AutoCapitalization_Enum  
			{
				[EnumerationValue("EachWord")]FirstLetterOfEachWord,
				[EnumerationValue("FirstWord")]FirstWord,
				[EnumerationValue("None")]None
			}
			public class AutoCapitalization_Values
			{
				public const string FirstLetterOfEachWord = "EachWord";
				public const string FirstWord = "FirstWord";
				public const string None = "None";
			}
			public const string AutoCorrection = "AutoCorrection";
			public const string AutoResize = "AutoResize";
			public const string BackColor = "BackColor";
			public const string Backcolortext = "BackColorText";
			public const string BaseAttType = "BaseAttType";
			public const string BorderStyle = "BorderStyle";
			/// <summary>
			/// The third member is named V_3d because a C# identifier cannot start with a digit.
			/// The same prefix is used in FontWeight_Values further down.
			/// </summary>
			public enum BorderStyle_Enum  
			{
				[EnumerationValue(0)]None,
				[EnumerationValue(1)]Single,
				[EnumerationValue(2)]V_3d
			}
			public class BorderStyle_Values
			{
				public const int None = 0;
				public const int Single = 1;
				public const int V_3d = 2;
			}
			public const string BorderWidth = "BorderWidth";
			public const string CaseSensitive = "CaseSensitive";
			public const string ColCount = "ColCount";
			public const string ColIndex = "ColIndex";
			public const string CheckedValue = "ControlCheckValue";
			public const string RadioDirection = "ControlDirection";
			public enum RadioDirection_Enum  
			{
				[EnumerationValue(0)]Horizontal,
				[EnumerationValue(1)]Vertical
			}
			public class RadioDirection_Values
			{
				public const int Horizontal = 0;
				public const int Vertical = 1;
			}
			public const string ItemDescriptions = "ControlItemDescription";
			public const string ItemValues = "ControlItemValues";
			public const string InstantiatedAttributes = "ControlRestrictedBy";
			public const string SortDescriptions = "ControlSortDescription";
			public const string ControlTitle = "ControlTitle";
			public const string ControlType = "ControlType";
			/// <summary>
			/// Same members and values as EXOPROP.ControlType_Enum, including the explicit 6, 7 and
			/// 20, but declared as a distinct type. The two copies must be kept in step by hand.
			/// </summary>
			public enum ControlType_Enum  
			{
				[EnumerationValue(0)]ComboBox,
				[EnumerationValue(1)]RadioButton,
				[EnumerationValue(2)]Edit,
				[EnumerationValue(3)]CheckBox,
				[EnumerationValue(4)]DynamicComboBox,
				[EnumerationValue(6)]ListBox = 6,
				[EnumerationValue(7)]DynamicListBox = 7,
				[EnumerationValue(20)]Image = 20
			}
			public class ControlType_Values
			{
				public const int ComboBox = 0;
				public const int RadioButton = 1;
				public const int Edit = 2;
				public const int CheckBox = 3;
				public const int DynamicComboBox = 4;
				public const int ListBox = 6;
				public const int DynamicListBox = 7;
				public const int Image = 20;
			}
			public const string UncheckedValue = "ControlUnCheckValue";
			public const string Values = "ControlValues";
			public const string Conditions = "ControlWhere";
			public const string Count = "count";
			public const string DataProvider = "DataProvider";
			public const string Parameters = "DataProviderParameters";
			public const string DataSourceFrom = "DataSourceFrom";
			public enum DataSourceFrom_Enum  
			{
				[EnumerationValue("Attributes")]Attributes,
				[EnumerationValue("DataProvider")]DataProvider,
				[EnumerationValue("Values")]Values
			}
			public class DataSourceFrom_Values
			{
				public const string Attributes = "Attributes";
				public const string DataProvider = "DataProvider";
				public const string Values = "Values";
			}
			public const string Dpitemdescriptionfieldspecifier = "DPItemDescriptionFieldSpecifier";
			public const string Dpitemvaluesfieldspecifier = "DPItemValuesFieldSpecifier";
			public const string Suggest = "EditAutocomplete";
			public enum Suggest_Enum  
			{
				[EnumerationValue(0)]No,
				[EnumerationValue(1)]OnRequest,
				[EnumerationValue(2)]Incremental
			}
			public class Suggest_Values
			{
				public const int No = 0;
				public const int OnRequest = 1;
				public const int Incremental = 2;
			}
			public const string EmptyAsNull = "EmptyAsNull";
			/// <summary>
			/// The raw value of Compatible is "Compatibility", so the member name cannot be used as
			/// the stored text. No and Yes match their raw values.
			/// </summary>
			public enum EmptyAsNull_Enum  
			{
				[EnumerationValue("Compatibility")]Compatible,
				[EnumerationValue("No")]No,
				[EnumerationValue("Yes")]Yes
			}
			public class EmptyAsNull_Values
			{
				public const string Compatible = "Compatibility";
				public const string No = "No";
				public const string Yes = "Yes";
			}
			public const string EmptyItemText = "EmptyItemText";
			public const string Enabled = "Enabled";
			public const string FieldSpecifier = "FieldSpecifier";
			public const string Fill = "Fill";
			public const string FilterOperator = "FilterOperator";
			/// <summary>
			/// BeginsWith is 0 and Contains is 1, both as underlying integer and as attribute
			/// value.
			/// </summary>
			public enum FilterOperator_Enum  
			{
				[EnumerationValue(0)]BeginsWith,
				[EnumerationValue(1)]Contains
			}
			public class FilterOperator_Values
			{
				public const int BeginsWith = 0;
				public const int Contains = 1;
			}
			public const string Font = "Font";
			public const string FontBold = "FontBold";
			public const string FontItalic = "FontItalic";
			public const string FontName = "FontName";
			public const string FontSize = "FontSize";
			public const string FontStrikethru = "FontStrikethru";
			public const string FontUnderline = "FontUnderline";
			public const string ForeColor = "ForeColor";
			public const string Forecolortext = "ForeColorText";
			public const string FormType = "FormType";
			public const string FromDefault = "FromDefault";
			public const string FromStyle = "FromStyle";
			public const string Height = "Height";
			public const string HelpKeyword = "HelpKeyword";
			public const string HorizontalAlignment = "HorizontalAlignment";
			/// <summary>
			/// The raw values are lower case ("center", "left", "right"), while the member names
			/// are capitalized. The members are ordered alphabetically, so Center is 0 as an
			/// integer.
			/// </summary>
			public enum HorizontalAlignment_Enum  
			{
				[EnumerationValue("center")]Center,
				[EnumerationValue("left")]Left,
				[EnumerationValue("right")]Right
			}
			public class HorizontalAlignment_Values
			{
				public const string Center = "center";
				public const string Left = "left";
				public const string Right = "right";
			}
			/// <summary>
			/// These two key strings use an "idIs" prefix that their identifiers drop.
			/// </summary>
			public const string IsAutoDefinedVariable = "idIsAutoDefinedVariable";
			public const string IsSmartDeviceControl = "idIsSDControl";
			public const string InputType = "InputType";
			public enum InputType_Enum  
			{
				[EnumerationValue(0)]Values,
				[EnumerationValue(1)]Descriptions
			}
			public class InputType_Values
			{
				public const int Values = 0;
				public const int Descriptions = 1;
			}
			/// <summary>
			/// Isattribute and Isvariable map to keys starting with lower-case "is" ("isAttribute",
			/// "isVariable"), unlike IsPassword and the other "Is" keys, which start upper case.
			/// </summary>
			public const string Isattribute = "isAttribute";
			public const string IsPassword = "IsPassword";
			public const string IsStandardVariable = "IsStandardVariable";
			public const string IsUserControl = "IsUserControl";
			public const string IsUserControlWithCustomValues = "IsUserControlWithCustomValues";
			public const string IsUserControlWithDynamicValue = "IsUserControlWithDynamicValues";
			public const string IsUserControlWithFixedValue = "IsUserControlWithFixedValues";
			public const string Isvariable = "isVariable";
			public const string Kbobjectkey = "KBObjectKey";
			public const string Left = "Left";
			public const string SuggestMaxItems = "MaxItems";
			public const string Name = "Name";
			/// <summary>
			/// These three keys are upper case with underscores, unlike the rest of the class. The
			/// identifier Caption maps to "PROP_RNT_CAPTION".
			/// </summary>
			public const string PropExtBaseAttCollection = "PROP_EXT_BASE_ATT_COLLECTION";
			public const string Caption = "PROP_RNT_CAPTION";
			public const string SdtItemObject = "PROP_SDT_ITEM_OBJECT";
			public const string ReadOnly = "ReadOnly";
			public const string RowCount = "RowCount";
			public const string RowIndex = "RowIndex";
			public const string Tag = "Tag";
			public const string Tooltiptext = "Tooltip";
			public const string Top = "Top";
			/// <summary>
			/// Visible maps to the lower-case key "visible", while neighbouring keys such as
			/// "Width" are capitalized. FORMBTN uses the same lower-case string.
			/// </summary>
			public const string Visible = "visible";
			public const string Width = "Width";
		}
		/// <summary>
		/// Keys for the FORMBTN group. Several identifiers here map to strings with a different
		/// word, so the string, not the name, identifies the property.
		/// </summary>
		public class FORMBTN
		{
			public const string AutoResize = "AutoResize";
			public const string BackColor = "BackColor";
			public const string BorderWidth = "BorderWidth";
			/// <summary>
			/// InternalCaption maps to the key "Caption", while the identifier Caption maps to
			/// "CaptionExpression". The identifier and the key text cross over here, so a lookup by
			/// the word "Caption" reaches InternalCaption.
			/// </summary>
			public const string InternalCaption = "Caption";
			public const string Caption = "CaptionExpression";
			public const string Default = "Default";
			public const string Enabled = "Enabled";
			/// <summary>
			/// The identifier OnClickEvent maps to the bare key "Event".
			/// </summary>
			public const string OnClickEvent = "Event";
			public const string Fill = "Fill";
			public const string Font = "Font";
			public const string FontBold = "FontBold";
			public const string FontItalic = "FontItalic";
			public const string FontName = "FontName";
			public const string FontSize = "FontSize";
			public const string FontStrikethru = "FontStrikethru";
			public const string FontUnderline = "FontUnderline";
			public const string ForeColor = "ForeColor";
			public const string FormType = "FormType";
			public const string FromDefault = "FromDefault";
			public const string FromStyle = "FromStyle";
			public const string Height = "Height";
			public const string HelpKeyword = "HelpKeyword";
			/// <summary>
			/// The identifier Bitmap maps to the key "Image". This is separate from
			/// Type_Enum.Image, a value (1) of the "Type" key.
			/// </summary>
			public const string Bitmap = "Image";
			public const string ImageHeight = "ImageHeight";
			public const string ImageWidth = "ImageWidth";
			public const string Left = "Left";
			public const string Name = "Name";
			public const string Tag = "Tag";
			public const string Tooltiptext = "Tooltip";
			public const string Top = "Top";
			public const string Type = "Type";
			/// <summary>
			/// Text is 0 and Image is 1, both as underlying integer and as attribute value.
			/// </summary>
			public enum Type_Enum  
			{
				[EnumerationValue(0)]Text,
				[EnumerationValue(1)]Image
			}
			public class Type_Values
			{
				public const int Text = 0;
				public const int Image = 1;
			}
			public const string Visible = "visible";
			public const string Width = "Width";
		}
		/// <summary>
		/// Keys for the FORMCLASS group. Here FormType maps to "FormType1", not the "FormType"
		/// string used by FORMATT and FORMBTN, so the three FormType identifiers are not
		/// interchangeable.
		/// </summary>
		public class FORMCLASS
		{
			public const string Description = "Description";
			public const string FormType = "FormType1";
			public const string Name = "Name";
			public const string Skin = "Skin";
		}
		public partial class FormClassThemeStyle
		{
			/// <summary>
			/// Keys in this class are lower case with underscores, while the _Values classes hold
			/// CSS keyword strings with hyphens, such as "border-box". None of these sets has an
			/// enum. Each Null entry is the empty string, not a null reference, so a null check
			/// will not match it.
			/// </summary>
			public const string MozBoxSizing = "_moz_box_sizing";
			public class MozBoxSizing_Values
			{
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string PaddingBox = "padding-box";
			}
			public const string BackgroundAttachment = "background_attachment";
			public class BackgroundAttachment_Values
			{
				public const string Null = "";
				public const string Fixed = "fixed";
				public const string Scroll = "scroll";
			}
			/// <summary>
			/// The background_* keys are separate properties. Only attachment and repeat have fixed
			/// value sets below; color, image and position have none.
			/// </summary>
			public const string BackgroundColor = "background_color";
			public const string BackgroundImage = "background_image";
			public const string BackgroundPosition = "background_position";
			public const string BackgroundRepeat = "background_repeat";
			public class BackgroundRepeat_Values
			{
				public const string Null = "";
				public const string NoRepeat = "no-repeat";
				public const string Repeat = "repeat";
				public const string RepeatX = "repeat-x";
				public const string RepeatY = "repeat-y";
			}
			public const string Blur = "blur";
			public const string BorderBottom = "border_bottom";
			public const string BorderBottomColor = "border_bottom_color";
			/// <summary>
			/// These identifiers drop the Border prefix (BottomLeftRadius), although their key
			/// strings keep it ("border_bottom_left_radius"). TopLeftRadius and TopRightRadius
			/// below follow the same pattern.
			/// </summary>
			public const string BottomLeftRadius = "border_bottom_left_radius";
			public const string BottomRightRadius = "border_bottom_right_radius";
			public const string BorderColor = "border_color";
			public const string BorderLeft = "border_left";
			public const string BorderLeftColor = "border_left_color";
			public const string BorderRadius = "border_radius";
			public const string BorderRight = "border_right";
			public const string BorderRightColor = "border_right_color";
			public const string BorderStyle = "border_style";
			public class BorderStyle_Values
			{
				public const string Null = "";
				public const string Dashed = "dashed";
				public const string Dotted = "dotted";
				public const string Double = "double";
				public const string Groove = "groove";
				public const string Inset = "inset";
				public const string None = "none";
				public const string Outset = "outset";
				public const string Ridge = "ridge";
				public const string Solid = "solid";
			}
			public const string BorderTop = "border_top";
			public const string BorderTopColor = "border_top_color";
			public const string TopLeftRadius = "border_top_left_radius";
			public const string TopRightRadius = "border_top_right_radius";
			public const string BorderWidth = "border_width";
			public const string Bottom = "bottom";
			public const string BoxShadow = "box_shadow";
			/// <summary>
			/// BoxSizing_Values offers "inherit" in place of the "padding-box" option in
			/// MozBoxSizing_Values, so the two sets are not copies of each other.
			/// </summary>
			public const string BoxSizing = "box_sizing";
			public class BoxSizing_Values
			{
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string Inherit = "inherit";
			}
			public const string Boxblur = "boxblur";
			/// <summary>
			/// The identifier Color is the box-shadow colour key ("boxshadow_color"). The text
			/// colour is Forecolor, which maps to "color", so the two names must not be swapped.
			/// </summary>
			public const string Color = "boxshadow_color";
			public const string Inset = "boxshadow_inset";
			public class Inset_Values
			{
				public const string Null = "";
				public const string Inset = "inset";
			}
			/// <summary>
			/// The box-shadow keys are spread across "boxblur", "boxspread", "boxshadow_color",
			/// "boxshadow_inset", "h_boxshadow" and "v_boxshadow", with no shared prefix.
			/// </summary>
			public const string Spread = "boxspread";
			public const string Clear = "clear";
			public class Clear_Values
			{
				public const string Null = "";
				public const string Both = "both";
				public const string Left = "left";
				public const string None = "none";
				public const string Right = "right";
			}
			/// <summary>
			/// The exit and enter effect sets hold identical "gx_" strings, so the same stored
			/// value is valid for both keys.
			/// </summary>
			public const string ExitEffectName = "close_effect";
			public class ExitEffectName_Values
			{
				public const string Fade = "gx_fade";
				public const string None = "gx_none";
				public const string PushDown = "gx_push_down";
				public const string PushLeft = "gx_push_left";
				public const string PushRight = "gx_push_right";
				public const string PushUp = "gx_push_up";
			}
			/// <summary>
			/// Each effect has a composite key plus separate duration, length and opacity keys. The
			/// enter effect keys below follow the same layout with an "enter_" prefix.
			/// </summary>
			public const string ExitEffect = "close_effect_composite";
			public const string ExitEffectDuration = "close_effect_duration";
			public const string ExitEffectLength = "close_effect_length";
			public const string ExitEffectOpacity = "close_effect_opacity";
			public const string Forecolor = "color";
			public const string Cursor = "cursor";
			/// <summary>
			/// Thirty-three non-empty cursor keywords plus Null. Members are alphabetical by
			/// identifier, which puts NResize after NotAllowed.
			/// </summary>
			public class Cursor_Values
			{
				public const string Null = "";
				public const string Alias = "alias";
				public const string AllScroll = "all-scroll";
				public const string Auto = "auto";
				public const string Cell = "cell";
				public const string ColResize = "col-resize";
				public const string ContextMenu = "context-menu";
				public const string Copy = "copy";
				public const string Crosshair = "crosshair";
				public const string Default = "default";
				public const string EResize = "e-resize";
				public const string EwResize = "ew-resize";
				public const string Hand = "hand";
				public const string Help = "help";
				public const string Move = "move";
				public const string NeResize = "ne-resize";
				public const string NeswResize = "nesw-resize";
				public const string NoDrop = "no-drop";
				public const string None = "none";
				public const string NotAllowed = "not-allowed";
				public const string NResize = "n-resize";
				public const string NsResize = "ns-resize";
				public const string NwResize = "nw-resize";
				public const string NwseResize = "nwse-resize";
				public const string Pointer = "pointer";
				public const string Progress = "progress";
				public const string RowResize = "row-resize";
				public const string SeResize = "se-resize";
				public const string SResize = "s-resize";
				public const string SwResize = "sw-resize";
				public const string Text = "text";
				public const string VerticalText = "vertical-text";
				public const string Wait = "wait";
				public const string WResize = "w-resize";
			}
			/// <summary>
			/// The identifier CustomProperties maps to the key "customCssProperties", which uses a
			/// lower camel case form unlike the snake-case keys around it.
			/// </summary>
			public const string CustomProperties = "customCssProperties";
			public const string Display = "display";
			/// <summary>
			/// Hyphenated CSS keywords such as "inline-block" and "table-row-group" are stored with
			/// hyphens, even though the keys themselves use underscores.
			/// </summary>
			public class Display_Values
			{
				public const string Null = "";
				public const string Block = "block";
				public const string Inherit = "inherit";
				public const string Inline = "inline";
				public const string InlineBlock = "inline-block";
				public const string InlineTable = "inline-table";
				public const string ListItem = "list-item";
				public const string None = "none";
				public const string RunIn = "run-in";
				public const string Table = "table";
				public const string TableCaption = "table-caption";
				public const string TableCell = "table-cell";
				public const string TableColumn = "table-column";
				public const string TableColumnGroup = "table-column-group";
				public const string TableFooterGroup = "table-footer-group";
				public const string TableHeaderGroup = "table-header-group";
				public const string TableRow = "table-row";
				public const string TableRowGroup = "table-row-group";
			}
			public const string EnterEffectName = "enter_effect";
			public class EnterEffectName_Values
			{
				public const string Fade = "gx_fade";
				public const string None = "gx_none";
				public const string PushDown = "gx_push_down";
				public const string PushLeft = "gx_push_left";
				public const string PushRight = "gx_push_right";
				public const string PushUp = "gx_push_up";
			}
			public const string EnterEffect = "enter_effect_composite";
			public const string EnterEffectDuration = "enter_effect_duration";
			public const string EnterEffectLength = "enter_effect_length";
			public const string EnterEffectOpacity = "enter_effect_opacity";
			public const string Float = "float";
			public class Float_Values
			{
				public const string Null = "";
				public const string Left = "left";
				public const string None = "none";
				public const string Right = "right";
			}
			public const string Font = "font";
			public const string FontFamily = "font_family";
			public const string FontSize = "font_size";
			public const string FontStyle = "font_style";
			public class FontStyle_Values
			{
				public const string Null = "";
				public const string Italic = "italic";
				public const string Normal = "normal";
				public const string Oblique = "oblique";
			}
			public const string FontVariant = "font_variant";
			public class FontVariant_Values
			{
				public const string Null = "";
				public const string Normal = "normal";
				public const string SmallCaps = "small-caps";
			}
			public const string FontWeight = "font_weight";
			/// <summary>
			/// Numeric weights are strings with a V_ prefix on the identifier, because C#
			/// identifiers cannot start with a digit. "400" and "normal" are separate entries.
			/// </summary>
			public class FontWeight_Values
			{
				public const string Null = "";
				public const string V_100 = "100";
				public const string V_200 = "200";
				public const string V_300 = "300";
				public const string V_400 = "400";
				public const string V_500 = "500";
				public const string V_600 = "600";
				public const string V_700 = "700";
				public const string V_800 = "800";
				public const string V_900 = "900";
				public const string Bold = "bold";
				public const string Bolder = "bolder";
				public const string Lighter = "lighter";
				public const string Normal = "normal";
			}
			/// <summary>
			/// Horizontal ("h_boxshadow") belongs to the box shadow, while HorizontalShadow
			/// ("h_shadow") is a different key. Vertical and VerticalShadow below follow the same
			/// split.
			/// </summary>
			public const string Horizontal = "h_boxshadow";
			public const string HorizontalShadow = "h_shadow";
			public const string Height = "height";
			public const string ImeMode = "ime_mode";
			public class ImeMode_Values
			{
				public const string Null = "";
				public const string Active = "active";
				public const string Auto = "auto";
				public const string Disabled = "disabled";
				public const string Inactive = "inactive";
			}
			public const string Left = "left";
			public const string LetterSpacing = "letter_spacing";
			public const string ListStyleImage = "list_style_image";
			public const string ListStylePosition = "list_style_position";
			public class ListStylePosition_Values
			{
				public const string Null = "";
				public const string Inside = "inside";
				public const string Outside = "outside";
			}
			public const string ListStyleType = "list_style_type";
			public class ListStyleType_Values
			{
				public const string Null = "";
				public const string Circle = "circle";
				public const string Decimal = "decimal";
				public const string Disc = "disc";
				public const string LowerAlpha = "lower-alpha";
				public const string LowerRoman = "lower-roman";
				public const string None = "none";
				public const string Square = "square";
				public const string UpperRoman = "upper-roman";
			}
			public const string Margin = "margin";
			public const string MarginBottom = "margin_bottom";
			public const string MarginLeft = "margin_left";
			public const string MarginRight = "margin_right";
			public const string MarginTop = "margin_top";
			public const string MaxHeight = "max_height";
			public const string MaxWidth = "max_width";
			public const string MinHeight = "min_height";
			public const string MinWidth = "min_width";
			public const string Overflow = "overflow";
			public const string Padding = "padding";
			public const string PaddingBottom = "padding_bottom";
			public const string PaddingLeft = "padding_left";
			public const string PaddingRight = "padding_right";
			public const string PaddingTop = "padding_top";
			public const string Position = "position";
			/// <summary>
			/// ResponsiveRuleId maps to a mixed-case key, not the snake case used for the style
			/// keys.
			/// </summary>
			public const string ResponsiveRuleId = "ResponsiveRuleId";
			public const string Right = "right";
			public const string ShadowColor = "shadow_color";
			public const string TextAlign = "text_align";
			public const string TextDecoration = "text_decoration";
			public const string TextIndent = "text_indent";
			public const string TextOverflow = "text_overflow";
			public const string TextShadow = "text_shadow";
			public const string TextTransform = "text_transform";
			/// <summary>
			/// The ThemeStyle* keys use Pascal case and keep the prefix in the string, while the
			/// identifiers drop it. For example, Name maps to "ThemeStyleName".
			/// </summary>
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string ExternalClass = "ThemeStyleExternalClass";
			public const string Name = "ThemeStyleName";
			public const string Top = "top";
			/// <summary>
			/// Vertical ("v_boxshadow") is the box-shadow offset key, distinct from VerticalShadow
			/// ("v_shadow").
			/// </summary>
			public const string Vertical = "v_boxshadow";
			public const string VerticalShadow = "v_shadow";
			public const string VerticalAlign = "vertical_align";
			public const string Visibility = "visibility";
			public const string WhiteSpace = "white_space";
			public const string Width = "width";
			public const string WordSpacing = "word_spacing";
		}
	}
}
