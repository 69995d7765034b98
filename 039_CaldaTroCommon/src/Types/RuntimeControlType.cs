namespace CaldaTro.Common.Types
{
	/// <summary>
	/// Numeric values are reused: CTRL_ACTIVEX equals CTRL_COLUMNOLD (5) and CTRL_RECT equals
	/// CTRL_ISATT (13), so a switch cannot have a case for both, and ToString gives only one of the
	/// names.
	/// </summary>
	public enum RuntimeControlType
	{
		CTRL_COMBO = 0,
		CTRL_RADIO = 1,
		CTRL_EDIT = 2,
		CTRL_CHECK = 3,
		CTRL_DYNCOMBO = 4,
		CTRL_COLUMNOLD = 5,
		CTRL_LISTBX = 6,
		CTRL_DYNLISTBX = 7,
		CTRL_COLUMN = 8,
		CTRL_ISATT = 13,
		CTRL_ACTIVEX = 5,
		CTRL_RECT = 13,
		CTRL_DBLRECT = 14,
		CTRL_LINE = 15,
		CTRL_ATTOVAR = 16,
		CTRL_TEXT = 17,
		CTRL_FRAME = 18,
		CTRL_GRID = 19,
		CTRL_IMAGE = 20,
		CTRL_BUTTON = 21,
		CTRL_PRINTBLOCK = 22,
		CTRL_TAB = 23,
		CTRL_TAB_PAGE = 24,
		CTRL_ERRVIEWER = 25,
		CTRL_WEBCOMP = 26,
		CTRL_OBJTYPE = 27,
		CTRL_EMBPAGE = 28,
		CTRL_TABLE = 29,
		CTRL_DATAAREA = 30,
		CTRL_CONTHOLD = 31,
		CTRL_USER_CONTROL = 33,
		CTRL_GROUP = 34,
		CTRL_TABLE_ROW = 35,
		CTRL_TABLE_CELL = 36,
		CTRL_DIV = 37,
		CTRL_SEARCH = 38,
		CTRL_APPBAR = 39,
		CTRL_LAYOUT = 40,
		/// <summary>
		/// CTRL_qty is one past the last control (40), and CTRL_UNKNOWN shares that value, 41.
		/// </summary>
		CTRL_qty = 41,
		CTRL_UNKNOWN = CTRL_qty,
		// Other names the callers give the same controls.
		CTRL_USERCONTROL = CTRL_USER_CONTROL,
		Button = CTRL_BUTTON,
		GXCheckbox = CTRL_CHECK, GXCombobox = CTRL_COMBO, GXEdit = CTRL_EDIT, GXRadio = CTRL_RADIO, GXListbox = CTRL_LISTBX,
		GXDynamicComboBox = CTRL_DYNCOMBO, GXGrid = CTRL_GRID, GXStaticText = CTRL_TEXT, GXCanvas = CTRL_FRAME, GXImage = CTRL_IMAGE,
		GXButton = CTRL_BUTTON, GXFieldSet = CTRL_GROUP, GXTabControl = CTRL_TAB, GXTabPage = CTRL_TAB_PAGE, GXRectangle = CTRL_RECT,
		GXLine = CTRL_LINE,
		// The names the report layout's outline gives them (its print blocks are the page bands).
		TEXTBLOCK = CTRL_TEXT,
		RPTPAGEBAND = CTRL_PRINTBLOCK,
		IMAGE = CTRL_IMAGE,
		RECTANGLE = CTRL_RECT,
		LINE = CTRL_LINE,
		EDIT = CTRL_EDIT,
		// The names the Windows form editor's inserter gives them (an attribute is shown in an edit).
		Grid = CTRL_GRID,
		GridColumn = CTRL_COLUMN,
		TextBlock = CTRL_TEXT,
		Attribute = CTRL_EDIT,
		// Kinds of typed values the language resolves that are no controls, after CTRL_UNKNOWN.
		CallableObject = CTRL_qty + 1,
		RuntimeVar,
		TransactionLevelType,
		// A radio button control of its own (no form element gives it).
		GXRadioButton,
		// A tab of a smart-device tab control.
		SDTabItem,
		// The report bands the report editor adapts (page header and footer; report header, footer and detail).
		PageHeader,
		DetailBand,
		// A smart-device panel's section and a numeric spinner edit (no form control gives them).
		Section = DetailBand + 1,
		Spinner
	}
}
