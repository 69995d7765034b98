/*
 * Models one grid in a device layout: a set of display, selection, data and empty-state settings
 * plus an ordered list of named tables, held in memory and copied to and from a
 * PatternInstanceElement. Each setting is a field paired with a flag that says whether it still
 * holds its default; public setters clear that flag. LoadFrom resets everything with Initialize,
 * then reads the attributes and the "table" children. SaveTo writes back only values whose flag is
 * cleared and that are not null, then writes each table as a "table" child. Tables get this grid
 * as their Parent when they are added. Instance is reached through Parent, so the getters that
 * need the model only work once the grid is attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Collections;
using Jalnora.Common.Framework;
using Jalnora.Common.Language;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using CaldaTro.Common.Parts;
using CaldaTro.UI.Common.Services;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Objects.Services;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Packages.Patterns.UI.Objects.Services;
using Jalnora.Patterns.WorkWithDevices.Custom;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// Through ILayoutElement it offers its tables as layout children, and through
	/// IWorkWithDevicesInstanceElement it offers Parent and Clone.
	/// </summary>
	public class LayoutGridElement: ILayoutElement, IWorkWithDevicesInstanceElement
	{
		/// <summary>
		/// Accepted InvisibleMode strings; Initialize starts the property at the same text as
		/// KeepSpace.
		/// </summary>
		public static class InvisibleModeValue
		{
			public const string KeepSpace = "Keep Space";
			public const string CollapseSpace = "Collapse Space";
		}
		
		/// <summary>
		/// Special Rows strings; Initialize starts Rows at the same text as Default.
		/// </summary>
		public static class RowsValue
		{
			public const string Default = "<default>";
			public const string Unlimited = "<unlimited>";
		}
		
		/// <summary>
		/// Accepted SelectionType strings; Initialize starts SelectionType at the same text as
		/// PlatformDefault.
		/// </summary>
		public static class SelectionTypeValue
		{
			public const string PlatformDefault = "Platform Default";
			public const string AutoDeselect = "Auto deselect";
			public const string KeepSelectionWhileExecuting = "Keep selection while executing";
			public const string KeepUntilNewSelection = "Keep until new selection";
		}
		
		/// <summary>
		/// Accepted ShowSelector strings; Initialize starts ShowSelector at the same text as
		/// PlatformDefault.
		/// </summary>
		public static class ShowSelectorValue
		{
			public const string Always = "Always";
			public const string OnAction = "On Action";
			public const string PlatformDefault = "Platform Default";
		}
		
		/// <summary>
		/// Returns null rather than throwing when the grid has no tables; when there are several,
		/// only the first one in load or add order is returned.
		/// </summary>
		public LayoutTableElement ST_Table
		{
			get
			{
				if (this.m_Tables.Count <= 0) {
					return null;
				}
				return this.m_Tables[0];
			}
		}
		
		/// <summary>
		/// Returns the stored reference without resolving it, so unlike DataSelector it needs no
		/// Parent or model.
		/// </summary>
		public Jalnora.Architecture.Common.Objects.KBObjectReference ST_DataSelectorReference
		{
			get
			{
				return this.m_DataSelectorReference;
			}
		}
		
		/// <summary>
		/// Reads "RenderingMode" from the element kept by OnLoadedFrom and compares it exactly,
		/// case-sensitively, with "Responsive". LoadFrom must have run first, because grids built
		/// in code or by Clone have no m_Element.
		/// </summary>
		public bool ST_IsResponsive
		{
			get
			{
				return this.m_Element.Attributes.GetPropertyValue<string>("RenderingMode") == "Responsive";
			}
		}
		
		/// <summary>
		/// The element last passed to LoadFrom; it is set only in OnLoadedFrom, and neither SaveTo
		/// nor Clone changes or copies it.
		/// </summary>
		private Jalnora.Packages.Patterns.Objects.PatternInstanceElement m_Element;
		
		/// <summary>
		/// Returns null for a null or empty collection before it touches element. Otherwise it
		/// converts in three steps: the grid collection converter turns the stored value into its
		/// declaration text; SDTLevelConverter parses that text into a design value in the context
		/// of the instance's owner object; that value is converted to StringStorage and returned as
		/// a string.
		/// </summary>
		public static string ConvertCollection(Jalnora.Packages.Patterns.Objects.PatternInstanceElement element, CaldaTro.Common.CustomTypes.StringValue collection)
		{
			if ((collection == null) || (collection.ToString() == "")) {
				return null;
			}
			string collectionXpath = (string)(new LayoutGridCollectionTypeConverter().ToString(element, null, Jalnora.Packages.Patterns.Custom.CustomTypeConversion.Declaration, collection.ToString()));
			// The context carries no property descriptor, only the object that owns the pattern
			// instance, so the level is resolved against that object.
			Jalnora.Common.Properties.TypeDescriptorContext context = new Jalnora.Common.Properties.TypeDescriptorContext((System.ComponentModel.PropertyDescriptor)null, element.Instance.OwnerObject);
			CaldaTro.Common.CustomTypes.SDTLevelConverter converter = new CaldaTro.Common.CustomTypes.SDTLevelConverter();
			// Invariant culture is used in both directions so the result does not depend on the
			// user's locale settings.
			object collectionXpathDesign = converter.ConvertFrom(context, CultureInfo.InvariantCulture, collectionXpath);
			object collectionStorage = converter.ConvertTo(context, CultureInfo.InvariantCulture, collectionXpathDesign, typeof(Jalnora.Common.Properties.StringStorage));
			return collectionStorage.ToString();
		}
		
		/// <summary>
		/// When Collection is null or empty this returns null even before any load; otherwise it
		/// needs the element kept by LoadFrom.
		/// </summary>
		public string ST_Collection
		{
			get
			{
				return ConvertCollection(this.m_Element, this.Collection);
			}
		}
		
		/// <summary>
		/// Runs last in LoadFrom, after every attribute and table has been read, and keeps both the
		/// custom properties text and the source element for the ST_ getters.
		/// </summary>
		private void OnLoadedFrom(Jalnora.Packages.Patterns.Objects.PatternInstanceElement element)
		{
			m_CustomProps = LayoutDataItemElement.ReadCustomProperties(element);
			this.m_Element = element;
		}
		
		/// <summary>
		/// Null until LoadFrom has run, because Initialize does not reset this field; each load
		/// overwrites it.
		/// </summary>
		public string ST_CustomProperties
		{
			get
			{
				return this.m_CustomProps;
			}
		}
		
		/// <summary>
		/// Layout traversal sees only the named tables as this grid's children, in collection
		/// order.
		/// </summary>
		System.Collections.Generic.IEnumerable<Jalnora.Patterns.WorkWithDevices.ILayoutElement> ILayoutElement.Items
		{
			get
			{
				return Tables.ConvertEnumerable<Jalnora.Patterns.WorkWithDevices.ILayoutElement>();
			}
		}
		
		public LayoutGridElement()
		{
			Initialize();
		}
		
		/// <summary>
		/// Id goes through its setter, so its default flag is cleared and SaveTo writes the id even
		/// when it is an empty string.
		/// </summary>
		public LayoutGridElement(string id)
		{
			Initialize();
			Id = id;
		}
		
		/// <summary>
		/// Sets every setting back to its default, marks every flag as default, and replaces the
		/// table collection with an empty one. Constructors call it, and so does LoadFrom, so a
		/// load discards tables added earlier. It does not reset Parent, InternalPath, the kept
		/// element or the custom properties.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Id = "";
			m_IsIdDefault = true;
			m_ControlName = "";
			m_IsControlNameDefault = true;
			m_ControlType = null;
			m_IsControlTypeDefault = true;
			m_AutoGrow = false;
			m_IsAutoGrowDefault = true;
			m_Class = null;
			m_IsClassDefault = true;
			m_Visible = true;
			m_IsVisibleDefault = true;
			m_InvisibleMode = "Keep Space";
			m_IsInvisibleModeDefault = true;
			m_Enabled = true;
			m_IsEnabledDefault = true;
			m_Collection = null;
			m_IsCollectionDefault = true;
			m_Rows = "<default>";
			m_IsRowsDefault = true;
			m_DefaultAction = null;
			m_IsDefaultActionDefault = true;
			m_DefaultActionObject = null;
			m_IsDefaultActionObjectDefault = true;
			m_ShowSelector = "Platform Default";
			m_IsShowSelectorDefault = true;
			m_SelectionType = "Platform Default";
			m_IsSelectionTypeDefault = true;
			m_SelectionFlag = null;
			m_IsSelectionFlagDefault = true;
			m_SelectionFlagFieldSpecifier = null;
			m_IsSelectionFlagFieldSpecifierDefault = true;
			m_DataSelector = null;
			m_DataSelectorReference = null;
			m_IsDataSelectorDefault = true;
			m_DataSelectorParameters = "";
			m_IsDataSelectorParametersDefault = true;
			m_EmptyDataSetBackground = null;
			m_EmptyDataSetBackgroundReference = null;
			m_IsEmptyDataSetBackgroundDefault = true;
			m_EmptyDataSetBackgroundClass = null;
			m_IsEmptyDataSetBackgroundClassDefault = true;
			m_EmptyDataSetText = "";
			m_IsEmptyDataSetTextDefault = true;
			m_EmptyDataSetTextClass = null;
			m_IsEmptyDataSetTextClassDefault = true;
			m_DefaultTable = "";
			m_IsDefaultTableDefault = true;
			m_DefaultSelectedItemLayout = "(none)";
			m_IsDefaultSelectedItemLayoutDefault = true;
			// The ItemAdded handler is attached to each new collection; without it, tables added
			// later, including those from LoadFrom and Clone, would not get this grid as their
			// Parent.
			m_Tables = new Jalnora.Common.Collections.BaseCollection<LayoutNamedTableElement>();
			m_Tables.ItemAdded += new System.EventHandler<Jalnora.Common.Collections.CollectionItemEventArgs<LayoutNamedTableElement>>(Tables_ItemAdded);
		}
		
		/// <summary>
		/// Delegates to Parent, so it throws NullReferenceException while the grid has no parent.
		/// The class-name, data selector and background-image members reach the model through here.
		/// </summary>
		public WorkWithDevicesInstance Instance
		{
			get
			{
				return this.Parent.Instance;
			}
		}
		
		private IWorkWithDevicesInstanceElement m_Parent;
		
		/// <summary>
		/// Assigned by whoever holds the grid; the internal setter keeps outside code from
		/// reparenting it.
		/// </summary>
		public IWorkWithDevicesInstanceElement Parent
		{
			get
			{
				return this.m_Parent;
			}
			internal set
			{
				this.m_Parent = value;
			}
		}
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		{
			get
			{
				return this.Parent;
			}
		}
		
		/// <summary>
		/// Set from the element's name by LoadFrom and "&lt;Unknown&gt;" otherwise; SaveTo never
		/// writes it.
		/// </summary>
		protected string m_ElementName;
		
		// Element's name.
		
		internal string ElementName
		{
			get
			{
				return this.m_ElementName;
			}
		}
		
		private string m_Id;
		
		/// <summary>
		/// Every m_Is…Default flag follows the same rule: true after Initialize or when the loaded
		/// element reports the attribute as default, false after any setter. For example, loading a
		/// grid whose "id" is default and then setting Id to "g1" makes SaveTo write id="g1".
		/// </summary>
		private bool m_IsIdDefault;
		
		// Internal type.
		// Identifier of the grid.  Used to refer to it when reloading.
		
		public string Id
		{
			get
			{
				return this.m_Id;
			}
			set
			{
				this.m_Id = value;
				this.m_IsIdDefault = false;
			}
		}
		
		private string m_ControlName;
		
		private bool m_IsControlNameDefault;
		
		// Internal identifier.
		// Identifier of the grid.
		
		public string ControlName
		{
			get
			{
				return this.m_ControlName;
			}
			set
			{
				this.m_ControlName = value;
				this.m_IsControlNameDefault = false;
			}
		}
		
		private CaldaTro.Common.CustomTypes.StringValue m_ControlType;
		
		private bool m_IsControlTypeDefault;
		
		// Type.
		
		public CaldaTro.Common.CustomTypes.StringValue ControlType
		{
			get
			{
				return this.m_ControlType;
			}
			set
			{
				this.m_ControlType = value;
				this.m_IsControlTypeDefault = false;
			}
		}
		
		private bool m_AutoGrow;
		
		private bool m_IsAutoGrowDefault;
		
		// Automatic grow.
		// Allows the element to grow with its contents (as opposed to having a fixed size). Auto grow can optionally be turned off for allowing horizontal scrolling. Available only in responsive and continuous rendering mode.
		
		public bool AutoGrow
		{
			get
			{
				return this.m_AutoGrow;
			}
			set
			{
				this.m_AutoGrow = value;
				this.m_IsAutoGrowDefault = false;
			}
		}
		
		private Jalnora.Packages.Patterns.Specification.PatternThemeClassReference m_Class;
		
		private bool m_IsClassDefault;
		
		// Class list.
		
		public Jalnora.Packages.Patterns.Specification.PatternThemeClassReference ClassReference
		{
			get
			{
				return this.m_Class;
			}
			set
			{
				this.m_Class = value;
				m_IsClassDefault = false;
			}
		}
		
		/// <summary>
		/// A string view over ClassReference that is rendered and parsed through Instance.Model, so
		/// it needs the parent chain. A null reference reads as an empty string.
		/// </summary>
		public string Class
		{
			get
			{
				if (this.m_Class != null) {
					return this.m_Class.ToString(this.Instance.Model);
				}
				return string.Empty;
			}
			// Assigning null is ignored and leaves both the reference and its flag unchanged; to
			// clear the class, assign ClassReference = null instead.
			set
			{
				if (value != null) {
					this.m_Class = new Jalnora.Packages.Patterns.Specification.PatternThemeClassReference(this.Instance.Model, value);
					this.m_IsClassDefault = false;
				}
			}
		}
		
		private bool m_Visible;
		
		private bool m_IsVisibleDefault;
		
		// Visible.
		// Controls if the table is initially visible. Table Visible is ignored inside a background (enclosing) table.
		
		public bool Visible
		{
			get
			{
				return this.m_Visible;
			}
			set
			{
				this.m_Visible = value;
				this.m_IsVisibleDefault = false;
			}
		}
		
		private string m_InvisibleMode;
		
		private bool m_IsInvisibleModeDefault;
		
		// Invisible mode.
		
		public string InvisibleMode
		{
			get
			{
				return this.m_InvisibleMode;
			}
			set
			{
				this.m_InvisibleMode = value;
				this.m_IsInvisibleModeDefault = false;
			}
		}
		
		private bool m_Enabled;
		
		private bool m_IsEnabledDefault;
		
		// Enabled.
		// Controls if the grid/table is initially enabled.
		
		public bool Enabled
		{
			get
			{
				return this.m_Enabled;
			}
			set
			{
				this.m_Enabled = value;
				this.m_IsEnabledDefault = false;
			}
		}
		
		private CaldaTro.Common.CustomTypes.StringValue m_Collection;
		
		private bool m_IsCollectionDefault;
		
		// Collection.
		// For an added table, it refers to the base collection of the grid if the added table does not explicitly defines it.
		
		public CaldaTro.Common.CustomTypes.StringValue Collection
		{
			get
			{
				return this.m_Collection;
			}
			set
			{
				this.m_Collection = value;
				this.m_IsCollectionDefault = false;
			}
		}
		
		private string m_Rows;
		
		private bool m_IsRowsDefault;
		
		// Limit on initial rows for which data is obtained.
		// Default maximum number of records (rows) in the remote query for the top-level table.
		
		public string Rows
		{
			get
			{
				return this.m_Rows;
			}
			set
			{
				this.m_Rows = value;
				this.m_IsRowsDefault = false;
			}
		}
		
		private CaldaTro.Common.CustomTypes.GxEventReference m_DefaultAction;
		
		private bool m_IsDefaultActionDefault;
		
		// Default Action.
		// Default action to be performed when the user selects a row in the grid. The action can be an embedded part, a generated page or a web service procedure.
		
		public CaldaTro.Common.CustomTypes.GxEventReference DefaultAction
		{
			get
			{
				return this.m_DefaultAction;
			}
			set
			{
				this.m_DefaultAction = value;
				this.m_IsDefaultActionDefault = false;
			}
		}
		
		private CaldaTro.Common.CustomTypes.WeakKBObjectReference m_DefaultActionObject;
		
		private bool m_IsDefaultActionObjectDefault;
		
		// Object to Link.
		// Generated page or Web Services to which the user is sent when selecting a table link.
		
		public CaldaTro.Common.CustomTypes.WeakKBObjectReference DefaultActionObject
		{
			get
			{
				return this.m_DefaultActionObject;
			}
			set
			{
				this.m_DefaultActionObject = value;
				this.m_IsDefaultActionObjectDefault = false;
			}
		}
		
		private string m_ShowSelector;
		
		private bool m_IsShowSelectorDefault;
		
		// Mark rows.
		// Determines under which conditions will the grid show a selector for each table (for example, checkbox).
		
		public string ShowSelector
		{
			get
			{
				return this.m_ShowSelector;
			}
			set
			{
				this.m_ShowSelector = value;
				this.m_IsShowSelectorDefault = false;
			}
		}
		
		private string m_SelectionType;
		
		private bool m_IsSelectionTypeDefault;
		
		// Selection type.
		// Determines what happens with a selected row when the user marks another row before the first is deselected.
		
		public string SelectionType
		{
			get
			{
				return this.m_SelectionType;
			}
			set
			{
				this.m_SelectionType = value;
				this.m_IsSelectionTypeDefault = false;
			}
		}
		
		private CaldaTro.Common.CustomTypes.ControlAttVarReference m_SelectionFlag;
		
		private bool m_IsSelectionFlagDefault;
		
		// Selection flag.
		
		public CaldaTro.Common.CustomTypes.ControlAttVarReference SelectionFlag
		{
			get
			{
				return this.m_SelectionFlag;
			}
			set
			{
				this.m_SelectionFlag = value;
				this.m_IsSelectionFlagDefault = false;
			}
		}
		
		private CaldaTro.Common.CustomTypes.StringValue m_SelectionFlagFieldSpecifier;
		
		private bool m_IsSelectionFlagFieldSpecifierDefault;
		
		// Selection flag field specifier.
		// Internal variable which identifies the flag when the client reports the checked state.
		
		public CaldaTro.Common.CustomTypes.StringValue SelectionFlagFieldSpecifier
		{
			get
			{
				return this.m_SelectionFlagFieldSpecifier;
			}
			set
			{
				this.m_SelectionFlagFieldSpecifier = value;
				this.m_IsSelectionFlagFieldSpecifierDefault = false;
			}
		}
		
		/// <summary>
		/// Only the reference is loaded and saved. The object is looked up in the model the first
		/// time it is read, then cached until the next Initialize or set.
		/// </summary>
		public CaldaTro.Common.Objects.DataSelector DataSelector
		{
			get
			{
				if ((this.m_DataSelector == null) && (m_DataSelectorReference != null)) {
					m_DataSelector = (CaldaTro.Common.Objects.DataSelector)m_DataSelectorReference.GetKBObject(this.Instance.Model);
				}
				return m_DataSelector;
			}
			// Keeps the object and its reference in step: a non-null value stores both, null
			// clears both, and either way the value counts as explicit.
			set
			{
				m_DataSelector = value;
				m_DataSelectorReference = (value != null) ? new Jalnora.Architecture.Common.Objects.KBObjectReference(value) : null;
				m_IsDataSelectorDefault = false;
			}
		}
		
		/// <summary>
		/// Reading this may trigger the model lookup in DataSelector; it is null when no selector
		/// is set.
		/// </summary>
		public string DataSelectorName
		{
			get
			{
				return (DataSelector != null) ? DataSelector.Name : null;
			}
		}
		
		private CaldaTro.Common.Objects.DataSelector m_DataSelector;
		
		private Jalnora.Architecture.Common.Objects.KBObjectReference m_DataSelectorReference;
		
		private bool m_IsDataSelectorDefault;
		
		/// <summary>
		/// Starts as an empty string; because an empty string is not null, SaveTo writes it once a
		/// setter has cleared the flag.
		/// </summary>
		public string DataSelectorParameters
		{
			get
			{
				return this.m_DataSelectorParameters;
			}
			set
			{
				m_DataSelectorParameters = value;
				m_IsDataSelectorParametersDefault = false;
			}
		}
		
		private string m_DataSelectorParameters;
		
		private bool m_IsDataSelectorParametersDefault;
		
		// Empty data set background image.
		// Background image displayed in the grid when there is no data to display. It can be used to display a hint on how to perform the search again - i.e. 'Search again', or a ricos picture meaning that no results were found.
		
		public CaldaTro.Common.Objects.Image EmptyDataSetBackground
		{
			// Resolved lazily and cached like DataSelector: the reference is what gets saved, and
			// the Image is fetched from the model on first read.
			get
			{
				if ((this.m_EmptyDataSetBackground == null) && (m_EmptyDataSetBackgroundReference != null)) {
					m_EmptyDataSetBackground = (CaldaTro.Common.Objects.Image)m_EmptyDataSetBackgroundReference.GetKBObject(this.Instance.Model);
				}
				return m_EmptyDataSetBackground;
			}
			set
			{
				m_EmptyDataSetBackground = value;
				m_EmptyDataSetBackgroundReference = (value != null) ? new Jalnora.Architecture.Common.Objects.KBObjectReference(value) : null;
				m_IsEmptyDataSetBackgroundDefault = false;
			}
		}
		
		public string EmptyDataSetBackgroundName
		{
			get
			{
				return (EmptyDataSetBackground != null) ? EmptyDataSetBackground.Name : null;
			}
		}
		
		private CaldaTro.Common.Objects.Image m_EmptyDataSetBackground;
		
		private Jalnora.Architecture.Common.Objects.KBObjectReference m_EmptyDataSetBackgroundReference;
		
		private bool m_IsEmptyDataSetBackgroundDefault;
		
		// Empty data set background CSS class.
		// Class to be applied to the background image when there is no data to display.
		
		public Jalnora.Packages.Patterns.Specification.PatternThemeClassReference EmptyDataSetBackgroundClassReference
		{
			get
			{
				return this.m_EmptyDataSetBackgroundClass;
			}
			set
			{
				this.m_EmptyDataSetBackgroundClass = value;
				m_IsEmptyDataSetBackgroundClassDefault = false;
			}
		}
		
		/// <summary>
		/// Works like Class: reading or parsing it needs Instance.Model, assigning null is ignored,
		/// and it reads as empty when unset.
		/// </summary>
		public string EmptyDataSetBackgroundClass
		{
			get
			{
				if (this.m_EmptyDataSetBackgroundClass != null) {
					return this.m_EmptyDataSetBackgroundClass.ToString(this.Instance.Model);
				}
				return string.Empty;
			}
			set
			{
				if (value != null) {
					this.m_EmptyDataSetBackgroundClass = new Jalnora.Packages.Patterns.Specification.PatternThemeClassReference(this.Instance.Model, value);
					this.m_IsEmptyDataSetBackgroundClassDefault = false;
				}
			}
		}
		
		private Jalnora.Packages.Patterns.Specification.PatternThemeClassReference m_EmptyDataSetBackgroundClass;
		
		private bool m_IsEmptyDataSetBackgroundClassDefault;
		
		// Empty data set text.
		// Text to be displayed in the grid when there is no data to display. This text can be formatted using RIA format symbols.
		
		public string EmptyDataSetText
		{
			get
			{
				return this.m_EmptyDataSetText;
			}
			set
			{
				m_EmptyDataSetText = value;
				m_IsEmptyDataSetTextDefault = false;
			}
		}
		
		private string m_EmptyDataSetText;
		
		private bool m_IsEmptyDataSetTextDefault;
		
		// Empty data set text CSS class.
		// Class to be applied for rendering the empty data set text, if there is no data to display.
		
		public Jalnora.Packages.Patterns.Specification.PatternThemeClassReference EmptyDataSetTextClassReference
		{
			get
			{
				return this.m_EmptyDataSetTextClass;
			}
			set
			{
				this.m_EmptyDataSetTextClass = value;
				m_IsEmptyDataSetTextClassDefault = false;
			}
		}
		
		/// <summary>
		/// Follows the same rules as EmptyDataSetBackgroundClass, for the text's class reference.
		/// </summary>
		public string EmptyDataSetTextClass
		{
			get
			{
				if (this.m_EmptyDataSetTextClass != null) {
					return this.m_EmptyDataSetTextClass.ToString(this.Instance.Model);
				}
				return string.Empty;
			}
			set
			{
				if (value != null) {
					this.m_EmptyDataSetTextClass = new Jalnora.Packages.Patterns.Specification.PatternThemeClassReference(this.Instance.Model, value);
					this.m_IsEmptyDataSetTextClassDefault = false;
				}
			}
		}
		
		private Jalnora.Packages.Patterns.Specification.PatternThemeClassReference m_EmptyDataSetTextClass;
		
		private bool m_IsEmptyDataSetTextClassDefault;
		
		// Default table.
		// Identifier of the table which will be visible by default on each row (if more than one table is included in the grid). The table must be inside a background table (added tables always are contained within the background table).
		// Tables are accessed by any of the following ways:
		// - Id's: groups can be referenced with the Id assigned (value between quotes).
		// - Indexes: table and added tables can be addressed with a number, referred to their order of appearance in the grid. The background table is 1, and added tables are consecutive.
		
		public string DefaultTable
		{
			get
			{
				return this.m_DefaultTable;
			}
			set
			{
				this.m_DefaultTable = value;
				this.m_IsDefaultTableDefault = false;
			}
		}
		
		private string m_DefaultTable;
		
		private bool m_IsDefaultTableDefault;
		
		// Default selected item layout.
		// Identifier of the selected item layout.
		
		public string DefaultSelectedItemLayout
		{
			get
			{
				return this.m_DefaultSelectedItemLayout;
			}
			set
			{
				this.m_DefaultSelectedItemLayout = value;
				this.m_IsDefaultSelectedItemLayoutDefault = false;
			}
		}
		
		private string m_DefaultSelectedItemLayout;
		
		private bool m_IsDefaultSelectedItemLayoutDefault;
		
		private Jalnora.Common.Collections.BaseCollection<LayoutNamedTableElement> m_Tables;
		
		/// <summary>
		/// Exposes the backing collection itself, so tables added through it also get their Parent
		/// set.
		/// </summary>
		public Jalnora.Common.Collections.IBaseCollection<LayoutNamedTableElement> Tables
		{
			get
			{
				return this.m_Tables;
			}
		}
		
		/// <summary>
		/// The new table is parented by Tables_ItemAdded during Add and is returned so the caller
		/// can fill it in; no check is made for a duplicate Id.
		/// </summary>
		public LayoutNamedTableElement AddLayoutNamedTable()
		{
			LayoutNamedTableElement element = new LayoutNamedTableElement();
			m_Tables.Add(element);
			return element;
		}
		
		public LayoutNamedTableElement AddLayoutNamedTable(string id)
		{
			LayoutNamedTableElement element = new LayoutNamedTableElement(id);
			m_Tables.Add(element);
			return element;
		}
		
		/// <summary>
		/// Compares Ids with ordinal, case-sensitive string equality, so a null id matches tables
		/// whose Id is null.
		/// </summary>
		public LayoutNamedTableElement FindLayoutNamedTable(string id)
		{
			return Tables.Find(delegate(LayoutNamedTableElement layoutNamedTableElement) {
				return layoutNamedTableElement.Id == id;
			});
		}
		
		/// <summary>
		/// Attaches each added table to this grid, which is how a table reaches the instance
		/// through its parent chain.
		/// </summary>
		private void Tables_ItemAdded(object sender, CollectionItemEventArgs<LayoutNamedTableElement> e)
		{
			e.Data.Parent = this;
		}
		
		private string m_InternalPath;
		
		// Represents the path inside the designer.
		
		public string InternalPath
		{
			get
			{
				return this.m_InternalPath;
			}
			internal set
			{
				this.m_InternalPath = value;
			}
		}
		
		/// <summary>
		/// Replaces this grid's whole state with the contents of a "LayoutGrid" element. Each value
		/// is read together with its default flag, so a later SaveTo writes back the same set of
		/// explicit attributes.
		/// </summary>
		internal void LoadFrom(Jalnora.Packages.Patterns.Objects.PatternInstanceElement element)
		{
			this.InternalPath = element.InternalPath;
			if (element == null) {
				throw new System.ArgumentNullException("element");
			}
			// The type check is an exact string comparison; any other element type throws before
			// any state is touched except InternalPath.
			if (element.Type != "LayoutGrid") {
				throw new Jalnora.Packages.Patterns.PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "LayoutGrid"));
			}
			// Resetting before reading means attributes missing from the element keep their
			// defaults, and any earlier tables are dropped.
			Initialize();
			m_ElementName = element.Name;
			m_Id = element.Attributes.GetPropertyValue<string>("id");
			m_IsIdDefault = element.Attributes.IsPropertyDefault("id");
			m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
			m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");
			m_ControlType = element.Attributes.GetPropertyValue<CaldaTro.Common.CustomTypes.StringValue>("ControlType");
			m_IsControlTypeDefault = element.Attributes.IsPropertyDefault("ControlType");
			m_AutoGrow = element.Attributes.GetPropertyValue<bool>("AutoGrow");
			m_IsAutoGrowDefault = element.Attributes.IsPropertyDefault("AutoGrow");
			m_Class = element.Attributes.GetPropertyValue<Jalnora.Packages.Patterns.Specification.PatternThemeClassReference>("class");
			m_IsClassDefault = element.Attributes.IsPropertyDefault("class");
			m_Visible = element.Attributes.GetPropertyValue<bool>("visible");
			m_IsVisibleDefault = element.Attributes.IsPropertyDefault("visible");
			m_InvisibleMode = element.Attributes.GetPropertyValue<string>("invisibleMode");
			m_IsInvisibleModeDefault = element.Attributes.IsPropertyDefault("invisibleMode");
			m_Enabled = element.Attributes.GetPropertyValue<bool>("enabled");
			m_IsEnabledDefault = element.Attributes.IsPropertyDefault("enabled");
			m_Collection = element.Attributes.GetPropertyValue<CaldaTro.Common.CustomTypes.StringValue>("collection");
			m_IsCollectionDefault = element.Attributes.IsPropertyDefault("collection");
			m_Rows = element.Attributes.GetPropertyValue<string>("rows");
			m_IsRowsDefault = element.Attributes.IsPropertyDefault("rows");
			m_DefaultAction = element.Attributes.GetPropertyValue<CaldaTro.Common.CustomTypes.GxEventReference>("defaultAction");
			m_IsDefaultActionDefault = element.Attributes.IsPropertyDefault("defaultAction");
			m_DefaultActionObject = element.Attributes.GetPropertyValue<CaldaTro.Common.CustomTypes.WeakKBObjectReference>("defaultActionObject");
			m_IsDefaultActionObjectDefault = element.Attributes.IsPropertyDefault("defaultActionObject");
			m_ShowSelector = element.Attributes.GetPropertyValue<string>("showSelector");
			m_IsShowSelectorDefault = element.Attributes.IsPropertyDefault("showSelector");
			m_SelectionType = element.Attributes.GetPropertyValue<string>("selectionType");
			m_IsSelectionTypeDefault = element.Attributes.IsPropertyDefault("selectionType");
			m_SelectionFlag = element.Attributes.GetPropertyValue<CaldaTro.Common.CustomTypes.ControlAttVarReference>("selectionFlag");
			m_IsSelectionFlagDefault = element.Attributes.IsPropertyDefault("selectionFlag");
			m_SelectionFlagFieldSpecifier = element.Attributes.GetPropertyValue<CaldaTro.Common.CustomTypes.StringValue>("selectionFlagFieldSpecifier");
			m_IsSelectionFlagFieldSpecifierDefault = element.Attributes.IsPropertyDefault("selectionFlagFieldSpecifier");
			// Only the reference is read; the DataSelector object stays null from Initialize until
			// something reads it.
			m_DataSelectorReference = element.Attributes.GetPropertyValue<Jalnora.Architecture.Common.Objects.KBObjectReference>("dataSelectorReference");
			m_IsDataSelectorDefault = element.Attributes.IsPropertyDefault("dataSelectorReference");
			m_DataSelectorParameters = element.Attributes.GetPropertyValue<string>("dataSelectorParameters");
			m_IsDataSelectorParametersDefault = element.Attributes.IsPropertyDefault("dataSelectorParameters");
			m_EmptyDataSetBackgroundReference = element.Attributes.GetPropertyValue<Jalnora.Architecture.Common.Objects.KBObjectReference>("emptyDataSetBackgroundReference");
			m_IsEmptyDataSetBackgroundDefault = element.Attributes.IsPropertyDefault("emptyDataSetBackgroundReference");
			m_EmptyDataSetBackgroundClass = element.Attributes.GetPropertyValue<Jalnora.Packages.Patterns.Specification.PatternThemeClassReference>("emptyDataSetBackgroundClass");
			m_IsEmptyDataSetBackgroundClassDefault = element.Attributes.IsPropertyDefault("emptyDataSetBackgroundClass");
			m_EmptyDataSetText = element.Attributes.GetPropertyValue<string>("emptyDataSetText");
			m_IsEmptyDataSetTextDefault = element.Attributes.IsPropertyDefault("emptyDataSetText");
			m_EmptyDataSetTextClass = element.Attributes.GetPropertyValue<Jalnora.Packages.Patterns.Specification.PatternThemeClassReference>("emptyDataSetTextClass");
			m_IsEmptyDataSetTextClassDefault = element.Attributes.IsPropertyDefault("emptyDataSetTextClass");
			m_DefaultTable = element.Attributes.GetPropertyValue<string>("defaultTable");
			m_IsDefaultTableDefault = element.Attributes.IsPropertyDefault("defaultTable");
			m_DefaultSelectedItemLayout = element.Attributes.GetPropertyValue<string>("defaultSelectedItemLayout");
			m_IsDefaultSelectedItemLayoutDefault = element.Attributes.IsPropertyDefault("defaultSelectedItemLayout");
			// Only children named "table" become tables, in the element's child order, which is
			// the order GetElement indexes; other children are skipped without error.
			foreach (Jalnora.Packages.Patterns.Objects.PatternInstanceElement child in element.Children) {
				switch (child.Name) {
					case "table":
						LayoutNamedTableElement table = new LayoutNamedTableElement();
						table.LoadFrom(child);
						// Adding through Tables fires ItemAdded, so each loaded table's Parent is
						// this grid.
						this.Tables.Add(table);
						break;
				}
			}
			// Runs after the tables are loaded, so the kept element and custom properties reflect
			// the finished load.
			OnLoadedFrom(element);
		}
		
		/// <summary>
		/// Clears the target element and rewrites it from this grid. It is the inverse of LoadFrom:
		/// the same attribute names are used, and the tables are written as "table" children.
		/// </summary>
		internal void SaveTo(Jalnora.Packages.Patterns.Objects.PatternInstanceElement element)
		{
			if (element == null) {
				throw new System.ArgumentNullException("element");
			}
			if (element.Type != "LayoutGrid") {
				throw new Jalnora.Packages.Patterns.PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "LayoutGrid"));
			}
			// Clearing the target first means attributes left out because they are default or null
			// do not survive from an earlier save.
			element.Initialize();
			// This marker is set silently for the length of the writes and silently reset at the
			// end.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			SaveAttribute(element, "id", this.m_Id, m_IsIdDefault);
			SaveAttribute(element, "controlName", this.m_ControlName, m_IsControlNameDefault);
			SaveAttribute(element, "ControlType", this.m_ControlType, m_IsControlTypeDefault);
			SaveAttribute(element, "AutoGrow", this.m_AutoGrow, m_IsAutoGrowDefault);
			SaveAttribute(element, "class", this.m_Class, m_IsClassDefault);
			SaveAttribute(element, "visible", this.m_Visible, m_IsVisibleDefault);
			SaveAttribute(element, "invisibleMode", this.m_InvisibleMode, m_IsInvisibleModeDefault);
			SaveAttribute(element, "enabled", this.m_Enabled, m_IsEnabledDefault);
			SaveAttribute(element, "collection", this.m_Collection, m_IsCollectionDefault);
			SaveAttribute(element, "rows", this.m_Rows, m_IsRowsDefault);
			SaveAttribute(element, "defaultAction", this.m_DefaultAction, m_IsDefaultActionDefault);
			SaveAttribute(element, "defaultActionObject", this.m_DefaultActionObject, m_IsDefaultActionObjectDefault);
			SaveAttribute(element, "showSelector", this.m_ShowSelector, m_IsShowSelectorDefault);
			SaveAttribute(element, "selectionType", this.m_SelectionType, m_IsSelectionTypeDefault);
			SaveAttribute(element, "selectionFlag", this.m_SelectionFlag, m_IsSelectionFlagDefault);
			SaveAttribute(element, "selectionFlagFieldSpecifier", this.m_SelectionFlagFieldSpecifier, m_IsSelectionFlagFieldSpecifierDefault);
			SaveAttribute(element, "dataSelectorReference", this.m_DataSelectorReference, m_IsDataSelectorDefault);
			SaveAttribute(element, "dataSelectorParameters", this.m_DataSelectorParameters, m_IsDataSelectorParametersDefault);
			SaveAttribute(element, "emptyDataSetBackgroundReference", this.m_EmptyDataSetBackgroundReference, m_IsEmptyDataSetBackgroundDefault);
			SaveAttribute(element, "emptyDataSetBackgroundClass", this.m_EmptyDataSetBackgroundClass, m_IsEmptyDataSetBackgroundClassDefault);
			SaveAttribute(element, "emptyDataSetText", this.m_EmptyDataSetText, m_IsEmptyDataSetTextDefault);
			SaveAttribute(element, "emptyDataSetTextClass", this.m_EmptyDataSetTextClass, m_IsEmptyDataSetTextClassDefault);
			SaveAttribute(element, "defaultTable", this.m_DefaultTable, m_IsDefaultTableDefault);
			SaveAttribute(element, "defaultSelectedItemLayout", this.m_DefaultSelectedItemLayout, m_IsDefaultSelectedItemLayoutDefault);
			// Each table gets a fresh "table" child in collection order, the tag and order
			// LoadFrom reads back.
			if (this.m_Tables != null) {
				foreach (LayoutNamedTableElement table in this.Tables) {
					Jalnora.Packages.Patterns.Objects.PatternInstanceElement tableElement = element.Children.AddNewElement("table");
					table.SaveTo(tableElement);
				}
			}
			// Taken after the children are written, so it reflects the element as saved.
			this.InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}
		
		/// <summary>
		/// Writes a value only when it is explicit and not null. For example, Rows left at
		/// "&lt;default&gt;" is skipped, Rows set to "50" is written, and a ClassReference set to
		/// null is skipped even though its flag is cleared, so on reload it reads as default.
		/// </summary>
		private void SaveAttribute(Jalnora.Packages.Patterns.Objects.PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if ((!isAttDefault) && (attValue != null)) {
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		
		/// <summary>
		/// Copies every setting through the public setters, which clears every default flag in the
		/// copy. For example, an InvisibleMode of "Keep Space" that was default in the source is
		/// written explicitly when the clone is saved. Reference values are shared, while tables
		/// are cloned one by one.
		/// </summary>
		public LayoutGridElement Clone()
		{
			LayoutGridElement grid = new LayoutGridElement();
			// Parent, InternalPath, ElementName, the kept element and the custom properties are
			// not copied, so ST_IsResponsive and ST_Collection need a fresh LoadFrom on the clone.
			grid.Id = this.Id;
			grid.ControlName = this.ControlName;
			grid.ControlType = this.ControlType;
			grid.AutoGrow = this.AutoGrow;
			grid.ClassReference = this.ClassReference;
			grid.Visible = this.Visible;
			grid.InvisibleMode = this.InvisibleMode;
			grid.Enabled = this.Enabled;
			grid.Collection = this.Collection;
			grid.Rows = this.Rows;
			grid.DefaultAction = this.DefaultAction;
			grid.DefaultActionObject = this.DefaultActionObject;
			grid.ShowSelector = this.ShowSelector;
			grid.SelectionType = this.SelectionType;
			grid.SelectionFlag = this.SelectionFlag;
			grid.SelectionFlagFieldSpecifier = this.SelectionFlagFieldSpecifier;
			// Reading DataSelector here may resolve the reference through this grid's Instance, so
			// cloning a loaded grid with a data selector needs this grid to have a Parent;
			// EmptyDataSetBackground below works the same way.
			grid.DataSelector = this.DataSelector;
			grid.DataSelectorParameters = this.DataSelectorParameters;
			grid.EmptyDataSetBackground = this.EmptyDataSetBackground;
			grid.EmptyDataSetBackgroundClassReference = this.EmptyDataSetBackgroundClassReference;
			grid.EmptyDataSetText = this.EmptyDataSetText;
			grid.EmptyDataSetTextClassReference = this.EmptyDataSetTextClassReference;
			grid.DefaultTable = this.DefaultTable;
			grid.DefaultSelectedItemLayout = this.DefaultSelectedItemLayout;
			// Adding to the clone's Tables sets each copied table's Parent to the clone, not to
			// this grid.
			foreach (LayoutNamedTableElement layout in this.Tables) {
				grid.Tables.Add(layout.Clone());
			}
			return grid;
		}
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return this.Clone();
		}
		/// <summary>
		/// Resolves a path of child segments: an empty path returns this grid, and a "table"
		/// segment descends into the indexed table with the rest of the path.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0) {
				return this;
			}
			string tag;
			int index;
			WorkWithDevicesInstance.ParseChildPath(path[0], out tag, out index);
			// The caller's list is consumed in place, so after the call it no longer holds the
			// segments that were walked.
			path.RemoveAt(0);
			switch (tag) {
				case "table":
					// An index outside the range yields null rather than an exception; with two
					// tables, index 1 goes to the second table and index 2 returns null.
					if ((this.Tables != null) && (index >= 0) && (index < this.Tables.Count)) {
						return this.Tables[index].GetElement(path);
					}
					else {
						return null;
					}
				// Any tag other than "table" throws, because tables are this grid's only
				// addressable children.
				default:
					throw new Jalnora.Packages.Patterns.PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", tag, this.GetType()));
			}
		}
		
		/// <summary>
		/// Text read by OnLoadedFrom and exposed as ST_CustomProperties; it is never saved by
		/// SaveTo or copied by Clone.
		/// </summary>
		private string m_CustomProps;
		
		/// <summary>
		/// Shows ControlName, which is an empty string for grids created in code until it is set or
		/// loaded.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.CurrentCulture, "{0}", this.ControlName);
		}
	}
}
