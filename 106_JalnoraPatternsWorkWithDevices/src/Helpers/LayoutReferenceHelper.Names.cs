/*
 * Gathers, as compile-time constants, the element types, attribute names and event names that the
 * layout helpers match when they read and write an instance, so each spelling lives in one place.
 * Several ELEM_ constants are defined from LayoutObjectType, which keeps those element types
 * identical in both classes; the rest are literal strings.
 */
namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	/// <summary>
	/// The names the layout helpers and the metadata serialization use: ELEM_ the types of the
	/// instance's elements (LayoutObjectType's, the panels'), PROP_ the instance's attributes,
	/// ATTR_ the attributes and ELEM_ACTION(S) the elements of the metadata written from it, EVENT_
	/// the panel events every panel has (in lower case, as they are compared).
	/// </summary>
	internal static partial class LayoutReferenceHelper
	{
		public const string ELEM_LAYOUT = "Layout";
		public const string ELEM_LIST = "List";
		public const string ELEM_DETAIL = "Detail";
		public const string ELEM_SECTION = "Section";
		public const string ELEM_CONTROL_LEVEL = "Level";
		/// <summary>
		/// Aliases of LayoutObjectType members: a change to the value there reaches these with no
		/// edit in this class.
		/// </summary>
		public const string ELEM_GRID = LayoutObjectType.Grid;
		public const string ELEM_GROUP = LayoutObjectType.Group;
		public const string ELEM_TAB = LayoutObjectType.Tab;
		public const string ELEM_TAB_ITEM = LayoutObjectType.TabItem;
		public const string ELEM_TABLE = LayoutObjectType.Table;
		/// <summary>
		/// Unlike the table type above it, this one is a literal with no LayoutObjectType
		/// counterpart.
		/// </summary>
		public const string ELEM_NAMED_TABLE = "LayoutNamedTable";
		public const string ELEM_TABLE_CELL = LayoutObjectType.Cell;
		public const string ELEM_TABLE_ROW = LayoutObjectType.Row;
		public const string ELEM_DATA_ITEM = LayoutObjectType.DataItem;
		public const string ELEM_ACTION_ITEM = LayoutObjectType.ActionItem;
		/// <summary>
		/// These two follow the lower-case style of the attribute names rather than the Layout
		/// prefix of the element types above.
		/// </summary>
		public const string ELEM_ACTIONS = "actions";
		public const string ELEM_ACTION = "action";

		public const string PROP_NAME = "name";
		public const string PROP_ATTRIBUTE = "attribute";
		/// <summary>
		/// Same string as ATTR_CONTROL_NAME, so both constants match one attribute name.
		/// </summary>
		public const string PROP_CONTROL_NAME = "controlName";
		public const string PROP_CONTROL_TYPE = "ControlType";
		public const string PROP_CLASS = "class";
		public const string PROP_FORM_CLASS = "formClass";
		public const string PROP_VISIBLE = "visible";
		public const string PROP_ENABLED = "enabled";
		public const string PROP_IMAGE = "image";
		public const string PROP_DISABLED_IMAGE = "disabledImage";
		public const string PROP_ACTION_IMAGE_POSITION = "imagePosition";
		public const string PROP_AUTO_REFRESH_TIME = "autoRefreshTime";
		public const string PROP_COLLECTION = "collection";
		public const string PROP_DATA_SOURCE_FROM = "dataSourceFrom";
		/// <summary>
		/// Same string as ATTR_LAYOUT_PLATFORM, so either constant matches the same name.
		/// </summary>
		public const string PROP_PLATFORM = "Platform";
		public const string PROP_ON_CLICK = "onClickEvent";
		public const string PROP_DEFAULT_ACTION = "defaultAction";
		/// <summary>
		/// Differs from ATTR_ENTERING_EVENT only in the case of its first letter, so an ordinal
		/// comparison treats the two as different names.
		/// </summary>
		public const string PROP_ENTERING_EVENT = "EnterEvent";
		public const string PROP_EVENTS = "events";
		public const string PROP_RULES = "rules";
		public const string PROP_VARIABLES = "variables";
		public const string PROP_CONDITIONS = "conditions";
		public const string PROP_CACHE_ENABLED = "CacheEnabled";
		public const string PROP_CACHE_CHECK_FOR_NEW_DATA = "CacheCheckForNewData";
		public const string PROP_CACHE_CHECK_FOR_NEW_DATA_LAPSE = "CacheCheckForNewDataLapse";
		public const string PROP_LAYOUT_ORIENTATION_LANDSCAPE = "Landscape";
		public const string PROP_LAYOUT_ORIENTATION_PORTRAIT = "Portrait";
		public const string PROP_LAYOUT_TYPE_VIEW = "View";
		public const string PROP_LAYOUT_TYPE_EDIT = "Edit";

		public const string ATTR_ID = "id";
		public const string ATTR_DATA_SELECTOR = "dataSelector";
		public const string ATTR_DATA_SELECTOR_PARAMETERS = "dataSelectorParameters";
		public const string ATTR_LAYOUT_NAME = "layoutName";
		public const string ATTR_DEFAULT_TABLE = "defaultTable";
		public const string ATTR_CONTROL_NAME = "controlName";
		public const string ATTR_LAYOUT_ORIENTATION = "Orientation";
		public const string ATTR_LAYOUT_PLATFORM = "Platform";
		public const string ATTR_LAYOUT_TYPE = "Type";
		public const string ATTR_BUSINESS_COMPONENT = "businessComponent";
		public const string ATTR_ACTION_ELEMENT = "actionElement";
		public const string ATTR_DEFAULT_ACTION = "defaultAction";
		/// <summary>
		/// ATTR_ENTER_EVENT and ATTR_ENTERING_EVENT hold the same string, so code using either
		/// reads and writes the same attribute.
		/// </summary>
		public const string ATTR_ENTER_EVENT = "enterEvent";
		public const string ATTR_ENTERING_EVENT = "enterEvent";

		/// <summary>
		/// A mixed-case constant here would never equal a lower-cased event name; for example, an
		/// event named ClientStart lower-cases to EVENT_CLIENT_START.
		/// </summary>
		public const string EVENT_CLIENT_START = "clientstart";
		public const string EVENT_BACK = "back";
	}
}
