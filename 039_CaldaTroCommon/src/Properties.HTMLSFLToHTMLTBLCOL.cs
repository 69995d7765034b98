/*
 * Maps readable C# names to the exact property-key strings for seven control kinds, one nested
 * class per kind. Each class is a partial part of Properties and holds only public const string
 * fields, so callers name a key and the compiler copies the string into their code. The C# name
 * and the key it holds often differ, so look a key up here rather than infer it from the name.
 * Some keys recur across classes, such as "title" for Tooltiptext and "IsAbstractLayoutControl",
 * while the same C# name can hold different keys in different classes.
 */
namespace CaldaTro.Common
{
	public partial class Properties
	{
        public partial class HTMLSFL
        {
            /// <summary>
            /// These are const fields, so a changed string reaches only assemblies rebuilt against
            /// this one. Callers that are already built keep the old literal.
            /// </summary>
            public const string Align = "align";
            /// <summary>
            /// BackColor holds "AllBackColor" here and in HTMLSFLFS. HTMLSFLCOL.BackColor holds
            /// plain "BackColor", so the same C# name resolves to different keys depending on the
            /// class.
            /// </summary>
            public const string BackColor = "AllBackColor";
            public const string AllowCollapsing = "AllowCollapsing";
            public const string AllowDrag = "AllowDrag";
            public const string AllowDrop = "AllowDrop";
            public const string AllowHovering = "AllowHover";
            public const string AllowSelection = "AllowSelection";
            public const string AutoResize = "AutoResize";
            public const string BackColorEven = "BackColorEven";
            public const string BackColorOdd = "BackColorOdd";
            public const string BackColorStyle = "BackColorStyle";
            /// <summary>
            /// Background holds "backgroundGX". The same key appears in HTMLSFLFS, HTMLTBL,
            /// HTMLTBLCELL and HTMLTBLCOL.
            /// </summary>
            public const string Background = "backgroundGX";
            public const string BackStyle = "BackStyle";
            public const string BaseClass = "BaseClass";
            /// <summary>
            /// BorderWidth holds "Border" with a capital B here, in HTMLSFLFS and in HTMLSFLCOL.
            /// HTMLTBL.BorderWidth holds lowercase "border", so keep each class's spelling and case
            /// exactly when adding or comparing members.
            /// </summary>
            public const string BorderWidth = "Border";
            public const string BorderColor = "borderColor";
            public const string CellPadding = "cellPadding";
            public const string CellSpacing = "cellSpacing";
            public const string Class = "Class";
            public const string Collapsed = "Collapsed";
            /// <summary>
            /// BaseTrn, Order and Conditions hold "ControlBaseTable", "ControlOrder" and
            /// "ControlWhere". Conditions holds the same "ControlWhere" in HTMLSFLCOL and
            /// HTMLSFLFS.
            /// </summary>
            public const string BaseTrn = "ControlBaseTable";
            public const string ControlName = "ControlName";
            public const string Order = "ControlOrder";
            public const string Conditions = "ControlWhere";
            /// <summary>
            /// Height and Width hold "GxHeight" and "GxWidth" in both grid-style classes.
            /// HTMLSFLCOL.Height holds "Height", and HTMLTBL uses lowercase "height" and "width".
            /// </summary>
            public const string Height = "GxHeight";
            public const string GxObjClass = "GxObjClass";
            public const string Width = "GxWidth";
            public const string HelpKeyword = "HelpKeyword";
            public const string HoveringColor = "HoverColor";
            /// <summary>
            /// CurrentPage, PageCount and RecordCount start with "Id". DataSelector, Parameters and
            /// IsSmartDeviceControl start with lowercase "id". The prefix and its case are part of
            /// each key.
            /// </summary>
            public const string CurrentPage = "IdCurrentPage";
            public const string DataSelector = "idDataSelector";
            public const string Parameters = "idDataSelectorParms";
            public const string IsSmartDeviceControl = "idIsSDControl";
            public const string PageCount = "IdPageCount";
            public const string RecordCount = "IdRecordCount";
            public const string InternalName = "Internalname";
            public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
            public const string LinesBackColor = "LinesBackColor";
            /// <summary>
            /// LinesBackColorEven holds "LinesBackColor2". This is a separate key from
            /// BackColorEven's "BackColorEven".
            /// </summary>
            public const string LinesBackColorEven = "LinesBackColor2";
            public const string LinesColor = "LinesColor";
            public const string LinesFont = "LinesFont";
            /// <summary>
            /// Columns and Rows hold "MaxCols" and "MaxRows", not words matching their names.
            /// </summary>
            public const string Columns = "MaxCols";
            public const string Rows = "MaxRows";
            public const string NotifyContextChange = "NotifyContextChange";
            public const string Rules = "rules";
            /// <summary>
            /// Collection holds "SdtColMember" here and in HTMLSFLFS. HTMLSFLCOL.Collection holds
            /// "AttCollection" instead.
            /// </summary>
            public const string Collection = "SdtColMember";
            public const string SelectionColor = "SelectionColor";
            public const string CustomRender = "SflRender";
            public const string Sortable = "Sortable";
            /// <summary>
            /// Tooltiptext holds "title" in every class of this file.
            /// </summary>
            public const string Tooltiptext = "title";
            public const string TitleBackColor = "TitleBackColor";
            /// <summary>
            /// TitleForeColor holds "TitleColor", without "Fore".
            /// </summary>
            public const string TitleForeColor = "TitleColor";
            public const string TitleFont = "TitleFont";
            public const string Visible = "visible";
        }
        public partial class HTMLSFLCOL
        {
            /// <summary>
            /// EmptyItem holds "AddEmptyItem". The allowed values of several keys in this class
            /// (ControlType, Dimensions, Suggest, EmptyAsNull and others) are defined in the
            /// matching *_Values classes under the same HTMLSFLCOL name.
            /// </summary>
            public const string EmptyItem = "AddEmptyItem";
            public const string AlternateText = "alt";
            public const string Collection = "AttCollection";
            public const string AttDateFormat = "AttDateFormat";
            public const string AttEditDisableArrays = "AttEditDisableArrays";
            public const string AttEditDontAssign = "AttEditDontAssign";
            public const string AttEditNameProtected = "AttEditNameProtected";
            public const string AttEditNewVariable = "AttEditNewVariable";
            public const string AttName = "AttName";
            /// <summary>
            /// Dimensions holds "AttNumDim". Its values are the digit strings in Dimensions_Values.
            /// </summary>
            public const string Dimensions = "AttNumDim";
            public const string AttType = "AttType";
            public const string AutoCapitalization = "AutoCapitalization";
            /// <summary>
            /// InputHistory holds "Autocomplete", while Suggest holds "EditAutocomplete". These are
            /// two separate keys despite the similar wording.
            /// </summary>
            public const string InputHistory = "Autocomplete";
            public const string AutoCorrection = "AutoCorrection";
            public const string BackColor = "BackColor";
            public const string BackStyle = "BackStyle";
            public const string BaseAttType = "BaseAttType";
            public const string BaseClass = "BaseClass";
            public const string BorderWidth = "Border";
            public const string BorderStyle = "BorderStyle";
            public const string CaseSensitive = "CaseSensitive";
            public const string Class = "Class";
            /// <summary>
            /// Several column members carry a "Col" prefix in their key that the C# name lacks.
            /// Examples: Attribute holds "ColAttId", Visible holds "ColVisible" and Width holds
            /// "ColWidth".
            /// </summary>
            public const string Attribute = "ColAttId";
            public const string AutoResize = "ColAutoResize";
            public const string ColCount = "ColCount";
            public const string ColumnName = "ColCtrlName";
            public const string ColEXTSdtCtrlName = "ColEXTSdtCtrlName";
            public const string ColIndex = "ColIndex";
            /// <summary>
            /// ForeColor holds "ColLinesColor". Forecolor, spelled with a lowercase c further down,
            /// holds "ForeColor". The two members differ only by case, so pick the one whose key is
            /// meant.
            /// </summary>
            public const string ForeColor = "ColLinesColor";
            public const string Font = "ColLinesFont";
            public const string Position = "ColPosition";
            public const string ReadOnly = "ColReadOnly";
            /// <summary>
            /// InternalTitle holds "ColTitle" and Title holds "ColTitleExpression". They are
            /// separate keys, and the member named Title does not hold the plain title key.
            /// </summary>
            public const string InternalTitle = "ColTitle";
            public const string TitleForeColor = "ColTitleColor";
            public const string Title = "ColTitleExpression";
            public const string TitleFont = "ColTitleFont";
            public const string ColumnClass = "ColumnClass";
            public const string Visible = "ColVisible";
            public const string Width = "ColWidth";
            public const string CheckedValue = "ControlCheckValue";
            public const string RadioDirection = "ControlDirection";
            public const string ItemDescriptions = "ControlItemDescription";
            public const string ItemValues = "ControlItemValues";
            public const string ControlName = "ControlName";
            /// <summary>
            /// InstantiatedAttributes holds "ControlRestrictedBy", a key unrelated in wording to
            /// its name.
            /// </summary>
            public const string InstantiatedAttributes = "ControlRestrictedBy";
            public const string SortDescriptions = "ControlSortDescription";
            public const string ControlTitle = "ControlTitle";
            /// <summary>
            /// ControlType's values are the ints in ControlType_Values, not strings.
            /// </summary>
            public const string ControlType = "ControlType";
            public const string UncheckedValue = "ControlUnCheckValue";
            public const string Values = "ControlValues";
            public const string Conditions = "ControlWhere";
            /// <summary>
            /// Count holds lowercase "count", unlike the "ColCount" and "RowCount" keys nearby.
            /// </summary>
            public const string Count = "count";
            public const string DataProvider = "DataProvider";
            /// <summary>
            /// Parameters holds "DataProviderParameters" here but "idDataSelectorParms" in HTMLSFL
            /// and HTMLSFLFS.
            /// </summary>
            public const string Parameters = "DataProviderParameters";
            public const string DataSourceFrom = "DataSourceFrom";
            /// <summary>
            /// These two names keep the key's letters but not its case. The keys are
            /// "DPItemDescriptionFieldSpecifier" and "DPItemValuesFieldSpecifier".
            /// </summary>
            public const string Dpitemdescriptionfieldspecifier = "DPItemDescriptionFieldSpecifier";
            public const string Dpitemvaluesfieldspecifier = "DPItemValuesFieldSpecifier";
            public const string Suggest = "EditAutocomplete";
            public const string EmptyAsNull = "EmptyAsNull";
            public const string EmptyItemText = "EmptyItemText";
            public const string Enabled = "enabled";
            /// <summary>
            /// OnClickEvent holds "eventGX" here and "Event" in HTMLSPAN.
            /// </summary>
            public const string OnClickEvent = "eventGX";
            public const string FieldSpecifier = "FieldSpecifier";
            public const string Fill = "Fill";
            public const string FilterOperator = "FilterOperator";
            /// <summary>
            /// DisplayFlat holds the upper-case key "FLAT_DATEPICKER", and DatePicker below holds
            /// "USE_DATEPICKER".
            /// </summary>
            public const string DisplayFlat = "FLAT_DATEPICKER";
            public const string FontBold = "FontBold";
            public const string FontItalic = "FontItalic";
            public const string FontName = "FontName";
            public const string FontSize = "FontSize";
            public const string FontStrikethru = "FontStrikethru";
            public const string FontUnderline = "FontUnderline";
            /// <summary>
            /// Forecolor holds "ForeColor". The member ForeColor above holds a different key.
            /// </summary>
            public const string Forecolor = "ForeColor";
            public const string Format = "GxFormat";
            public const string GxObjClass = "GxObjClass";
            public const string Height = "Height";
            public const string HelpKeyword = "HelpKeyword";
            public const string HorizontalAlignment = "HorizontalAlignment";
            public const string Hspace = "hspace";
            public const string IsAutoDefinedVariable = "idIsAutoDefinedVariable";
            public const string IsSmartDeviceControl = "idIsSDControl";
            public const string InputType = "InputType";
            public const string InternalName = "Internalname";
            public const string InviteMessage = "invitemsg";
            public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
            /// <summary>
            /// Isattribute and Isvariable hold "isAttribute" and "isVariable" with a lowercase i.
            /// This differs from the "Is..." keys around them.
            /// </summary>
            public const string Isattribute = "isAttribute";
            public const string BasedOnEnumerated = "IsEnumerated";
            public const string IsPassword = "IsPassword";
            public const string IsStandardVariable = "IsStandardVariable";
            public const string IsUserControl = "IsUserControl";
            public const string IsUserControlWithCustomValues = "IsUserControlWithCustomValues";
            /// <summary>
            /// These two names end in singular Value, while their keys end in "Values".
            /// </summary>
            public const string IsUserControlWithDynamicValue = "IsUserControlWithDynamicValues";
            public const string IsUserControlWithFixedValue = "IsUserControlWithFixedValues";
            public const string Isvariable = "isVariable";
            public const string Link = "Link";
            public const string LinkTarget = "LinkTarget";
            /// <summary>
            /// SuggestMaxItems holds just "MaxItems".
            /// </summary>
            public const string SuggestMaxItems = "MaxItems";
            public const string NotifyContextChange = "NotifyContextChange";
            /// <summary>
            /// ContentType and Display both use the "PROP_BLOB_" prefix in their keys. Display's
            /// values are the ints in Display_Values.
            /// </summary>
            public const string ContentType = "PROP_BLOB_CONTENTTYPE";
            public const string Display = "PROP_BLOB_DISPLAY";
            public const string PropExtBaseAttCollection = "PROP_EXT_BASE_ATT_COLLECTION";
            public const string SdtItemObject = "PROP_SDT_ITEM_OBJECT";
            public const string ReturnOnClick = "ReturnOnClick";
            public const string RowCount = "RowCount";
            public const string RowIndex = "RowIndex";
            /// <summary>
            /// InternalCaption holds "Text", not "Caption" as in HTMLSPAN.
            /// </summary>
            public const string InternalCaption = "Text";
            public const string Tooltiptext = "title";
            public const string TitleBackColor = "TitleBackColor";
            public const string TitleBackStyle = "TitleBackStyle";
            public const string TitleFontBold = "TitleFontBold";
            public const string TitleFontItalic = "TitleFontItalic";
            public const string TitleFontName = "TitleFontName";
            public const string TitleFontSize = "TitleFontSize";
            public const string TitleFontStrikethru = "TitleFontStrikethru";
            public const string TitleFontUnderline = "TitleFontUnderline";
            public const string TitleFormat = "TitleFormat";
            public const string DatePicker = "USE_DATEPICKER";
            public const string Vspace = "vspace";
        }
        public partial class HTMLSFLFS
        {
            /// <summary>
            /// This class repeats most of HTMLSFL's key strings as its own constants, so editing
            /// one class does not change the other. It lacks members such as AllowHovering,
            /// AllowSelection, Sortable and the Title keys. It adds the multi_columns and
            /// RenderingMode keys.
            /// </summary>
            public const string Align = "align";
            public const string BackColor = "AllBackColor";
            public const string AllowCollapsing = "AllowCollapsing";
            public const string AllowDrag = "AllowDrag";
            public const string AllowDrop = "AllowDrop";
            public const string BackColorEven = "BackColorEven";
            public const string BackColorOdd = "BackColorOdd";
            public const string BackColorStyle = "BackColorStyle";
            public const string Background = "backgroundGX";
            public const string BaseClass = "BaseClass";
            public const string BorderWidth = "Border";
            public const string BorderColor = "borderColor";
            public const string CellPadding = "cellPadding";
            public const string CellSpacing = "cellSpacing";
            public const string Class = "Class";
            public const string Collapsed = "Collapsed";
            public const string BaseTrn = "ControlBaseTable";
            public const string ControlName = "ControlName";
            public const string Order = "ControlOrder";
            public const string Conditions = "ControlWhere";
            public const string Height = "GxHeight";
            public const string GxObjClass = "GxObjClass";
            public const string Width = "GxWidth";
            public const string HelpKeyword = "HelpKeyword";
            public const string CurrentPage = "IdCurrentPage";
            public const string DataSelector = "idDataSelector";
            public const string Parameters = "idDataSelectorParms";
            public const string IsSmartDeviceControl = "idIsSDControl";
            public const string PageCount = "IdPageCount";
            public const string RecordCount = "IdRecordCount";
            public const string InternalName = "Internalname";
            public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
            public const string LinesBackColor = "LinesBackColor";
            public const string LinesBackColorEven = "LinesBackColor2";
            public const string Columns = "MaxCols";
            public const string Rows = "MaxRows";
            /// <summary>
            /// These are five related keys: the base "multi_columns" plus the suffixes _lg, _md,
            /// _sm and _xs, matching the Large, Medium, Small and ExtraSmall names.
            /// </summary>
            public const string MultiColumns = "multi_columns";
            public const string MultiColumnsLarge = "multi_columns_lg";
            public const string MultiColumnsMedium = "multi_columns_md";
            public const string MultiColumnsSmall = "multi_columns_sm";
            public const string MultiColumnsExtraSmall = "multi_columns_xs";
            public const string NotifyContextChange = "NotifyContextChange";
            /// <summary>
            /// RenderingMode's values are the two strings in RenderingMode_Values.
            /// </summary>
            public const string RenderingMode = "RenderingMode";
            public const string Rules = "rules";
            public const string Collection = "SdtColMember";
            public const string CustomRender = "SflRender";
            public const string Tooltiptext = "title";
            public const string Visible = "visible";
        }
        public partial class HTMLSPAN
        {
            public const string BackColor = "BackColor";
            public const string BaseClass = "BaseClass";
            /// <summary>
            /// InternalCaption holds "Caption", while Caption holds "CaptionExpression". The member
            /// named Caption therefore does not hold the key "Caption".
            /// </summary>
            public const string InternalCaption = "Caption";
            public const string Caption = "CaptionExpression";
            public const string Class = "Class";
            public const string Enabled = "enabled";
            /// <summary>
            /// OnClickEvent holds "Event" here, not "eventGX" as in HTMLSFLCOL.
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
            public const string Format = "GxFormat";
            public const string HelpKeyword = "HelpKeyword";
            /// <summary>
            /// ControlName holds "id" in HTMLSPAN, HTMLTBL and HTMLTBLCELL. In the grid classes it
            /// holds "ControlName".
            /// </summary>
            public const string ControlName = "id";
            public const string IsSmartDeviceControl = "idIsSDControl";
            public const string InternalName = "Internalname";
            public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
            public const string Link = "Link";
            public const string LinkTarget = "LinkTarget";
            public const string ReturnOnClick = "ReturnOnClick";
            public const string Tooltiptext = "title";
            public const string Visible = "visible";
        }
        public partial class HTMLTBL
        {
            public const string Align = "align";
            public const string Background = "backgroundGX";
            public const string BaseClass = "BaseClass";
            /// <summary>
            /// Backcolor, spelled with a lowercase c, holds "bgColor" in the table classes.
            /// HTMLSFL's BackColor holds "AllBackColor".
            /// </summary>
            public const string Backcolor = "bgColor";
            public const string BorderWidth = "border";
            public const string BorderColor = "borderColor";
            public const string CellPadding = "cellPadding";
            public const string CellSpacing = "cellSpacing";
            /// <summary>
            /// Class holds "classref" in HTMLTBL and HTMLTBLCELL, and "Class" in the other classes
            /// of this file.
            /// </summary>
            public const string Class = "classref";
            public const string Height = "height";
            public const string HelpKeyword = "HelpKeyword";
            public const string ControlName = "id";
            public const string IsSmartDeviceControl = "idIsSDControl";
            public const string InternalName = "Internalname";
            public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
            public const string Rules = "rules";
            public const string Tooltiptext = "title";
            public const string Visible = "visible";
            public const string Width = "width";
        }
        public partial class HTMLTBLCELL
        {
            public const string Align = "align";
            public const string Background = "backgroundGX";
            public const string BaseClass = "BaseClass";
            public const string Backcolor = "bgColor";
            public const string BorderColor = "borderColor";
            public const string Class = "classref";
            /// <summary>
            /// ColSpan and RowSpan hold lowercase "colspan" and "rowspan".
            /// </summary>
            public const string ColSpan = "colspan";
            public const string Height = "height";
            public const string HelpKeyword = "HelpKeyword";
            public const string ControlName = "id";
            public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
            public const string RowSpan = "rowspan";
            public const string Tooltiptext = "title";
            /// <summary>
            /// VerticalAlign holds "vAlign". Its values are the strings in VerticalAlign_Values.
            /// </summary>
            public const string VerticalAlign = "vAlign";
            public const string Width = "width";
        }
        public partial class HTMLTBLCOL
        {
            /// <summary>
            /// This class has the fewest members in the file: nine, with no ControlName, Class or
            /// BaseClass.
            /// </summary>
            public const string Align = "align";
            public const string Background = "backgroundGX";
            public const string Backcolor = "bgColor";
            public const string HelpKeyword = "HelpKeyword";
            /// <summary>
            /// Identifier holds "Id" with a capital I, not the lowercase "id" that ControlName
            /// holds in HTMLTBL and HTMLTBLCELL.
            /// </summary>
            public const string Identifier = "Id";
            public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
            public const string Tooltiptext = "title";
            public const string VerticalAlign = "vAlign";
            public const string Width = "width";
        }
	}
}
