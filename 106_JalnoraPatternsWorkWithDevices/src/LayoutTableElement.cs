/*
 * Models one layout table in a pattern instance tree: a set of table attributes, each with a flag
 * recording whether it still holds its default, plus an ordered collection of row children.
 * LoadFrom resets the object, reads every attribute and each "row" child from a
 * PatternInstanceElement, then calls OnLoadedFrom to propagate responsive size defaults and read
 * custom properties. SaveTo clears the target element and writes back only attributes that are
 * neither default nor null, then appends one "row" child per row. The rows collection's ItemAdded
 * handler makes this table the Parent of every row added, whether by loading, the Add methods or
 * cloning. Clone copies attributes through the public setters and clones each row.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using CaldaTro.Common.Collections;
using Jalnora.Common.Helpers.Encoders;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.Types;
using CaldaTro.Common.CustomTypes;
using Jalnora.Packages.Patterns.Specification;
using System.Globalization;
using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Architecture.BL.Framework;
using Jalnora.Common.Framework.Instance;
using CaldaTro.Common.Types;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Types;
using CaldaTro.Common.Parts.WWP;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class LayoutTableElement : LayoutBaseTableItemElement, ILayoutElement, IWorkWithDevicesInstanceElement
    {
		#region Members
		// Attributes
		private string m_CustomProps;
		/// <summary>
		/// Each m_IsXDefault flag pairs with the field above it: Initialize sets it true, any
		/// setter sets it false, LoadFrom takes it from the source element, and SaveTo skips the
		/// attribute while it is true.
		/// </summary>
		private string m_ControlName;
		private bool m_IsControlNameDefault;
		private CaldaTro.Common.CustomTypes.TableStyleCollection m_ColumnsStyle;
		private bool m_IsColumnsStyleDefault;
		private CaldaTro.Common.CustomTypes.TableStyleCollection m_RowsStyle;
		private bool m_IsRowsStyleDefault;
		private CaldaTro.Common.CustomTypes.ElementStyle m_Width;
		private bool m_IsWidthDefault;
		private CaldaTro.Common.CustomTypes.ElementStyle m_Height;
		private bool m_IsHeightDefault;
		private bool m_AutoGrow;
		private bool m_IsAutoGrowDefault;
		private Jalnora.Packages.Patterns.Specification.PatternThemeClassReference m_Class;
		private bool m_IsClassDefault;
		private decimal m_ScrollFactor;
		private bool m_IsScrollFactorDefault;
		private string m_ScrollAttachment;
		private bool m_IsScrollAttachmentDefault;
		private bool m_Visible;
		private bool m_IsVisibleDefault;
		private string m_InvisibleMode;
		private bool m_IsInvisibleModeDefault;
		private bool m_Enabled;
		private bool m_IsEnabledDefault;
		private CaldaTro.Common.Objects.Image m_Background;
		/// <summary>
		/// The reference is what gets loaded and saved; m_Background is only a cache that the
		/// Background getter fills from it on demand.
		/// </summary>
		private Jalnora.Architecture.Common.Objects.KBObjectReference m_BackgroundReference;
		private bool m_IsBackgroundDefault;
		private string m_TableType;
		private bool m_IsTableTypeDefault;
		private Jalnora.Packages.Patterns.Specification.PatternThemeClassReference m_FormClass;
		private bool m_IsFormClassDefault;
		private CaldaTro.Common.CustomTypes.ResponsiveSizes m_ResponsiveSizes;
		private bool m_IsResponsiveSizesDefault;
		// ChildGroups
		private Jalnora.Common.Collections.BaseCollection<Jalnora.Patterns.WorkWithDevices.LayoutTableRowElement> m_Rows;
		#endregion
		#region Properties
		public Jalnora.Architecture.Common.Objects.KBObjectReference ST_BackgroundReference { get { return m_BackgroundReference; } }
		/// <summary>
		/// Plain string comparison against TableTypeValue.Responsive; with the default "Tabular"
		/// this is false.
		/// </summary>
		public bool ST_Responsive { get { return this.TableType == Jalnora.Patterns.WorkWithDevices.LayoutTableElement.TableTypeValue.Responsive; } }
		/// <summary>
		/// Runs at the end of LoadFrom, after attributes and rows are read, because it uses the
		/// loaded ResponsiveSizes and the source element's children.
		/// </summary>
		private void OnLoadedFrom(Jalnora.Packages.Patterns.Objects.PatternInstanceElement element)
		{
			// One count per child of the source element, in document order, taken from
			// element.Children rather than from Rows; for two children holding 3 and 2 items the
			// array is [3, 2].
			int[] RowCounts = (from rowElement in element.Children select (int)rowElement.Children.Count).ToArray();
			this.ResponsiveSizes.PropagateDefaults(RowCounts);
			m_CustomProps = LayoutDataItemElement.ReadCustomProperties(element);
		}
		public string ST_CustomProperties { get { return m_CustomProps; } }
		#endregion
		
		#region ILayoutElement members
		/// <summary>
		/// Exposes the rows as the generic layout item sequence so layout walkers can descend into
		/// the table without knowing its type.
		/// </summary>
		IEnumerable<ILayoutElement> ILayoutElement.Items { get { return Rows.ConvertEnumerable<ILayoutElement>();} }
		#endregion
		#region Constructors
		/// <summary>
		/// Initialize sets every attribute default and creates the rows collection, so a new table
		/// is usable before any load.
		/// </summary>
		public LayoutTableElement():base()
		{
			Initialize();
		}
		/// <summary>
		/// Chains to the parameterless constructor so defaults and the rows collection exist before
		/// the Id is assigned.
		/// </summary>
		public LayoutTableElement(string id)
			: this()
		{
			Id = id;
		}
		#endregion
		#region Methods
		/// <summary>
		/// Restores every attribute to its default with its flag set true and swaps in a fresh,
		/// empty rows collection, which is why LoadFrom can call it to discard prior state;
		/// m_CustomProps is not touched here and only changes in OnLoadedFrom.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();
			m_ControlName = "";
			m_IsControlNameDefault = true;
			m_ColumnsStyle = null;
			m_IsColumnsStyleDefault = true;
			m_RowsStyle = null;
			m_IsRowsStyleDefault = true;
			m_Width = null;
			m_IsWidthDefault = true;
			m_Height = null;
			m_IsHeightDefault = true;
			m_AutoGrow = true;
			m_IsAutoGrowDefault = true;
			m_Class = null;
			m_IsClassDefault = true;
			m_ScrollFactor = 1;
			m_IsScrollFactorDefault = true;
			m_ScrollAttachment = "Parent";
			m_IsScrollAttachmentDefault = true;
			m_Visible = true;
			m_IsVisibleDefault = true;
			m_InvisibleMode = "Keep Space";
			m_IsInvisibleModeDefault = true;
			m_Enabled = true;
			m_IsEnabledDefault = true;
			m_Background = null;
			m_BackgroundReference = null;
			m_IsBackgroundDefault = true;
			m_TableType = "Tabular";
			m_IsTableTypeDefault = true;
			m_FormClass = null;
			m_IsFormClassDefault = true;
			m_ResponsiveSizes = null;
			m_IsResponsiveSizesDefault = true;
			
			// A new collection needs the ItemAdded subscription again, otherwise added rows would
			// not get this table as Parent.
			m_Rows = new BaseCollection<Jalnora.Patterns.WorkWithDevices.LayoutTableRowElement>();
			m_Rows.ItemAdded += 
				new EventHandler<CollectionItemEventArgs<Jalnora.Patterns.WorkWithDevices.LayoutTableRowElement>>(
				Rows_ItemAdded);
				}
		#region Properties
		/// <summary>
		/// Like every setter below, this clears the default flag even when the value equals the
		/// default, so assigning "" here still makes SaveTo write controlName.
		/// </summary>
		public string ControlName
		{
			get {return m_ControlName;}
			set {m_ControlName = value;
m_IsControlNameDefault = false;}
		}
				public CaldaTro.Common.CustomTypes.TableStyleCollection ColumnsStyle
		{
			get {return m_ColumnsStyle;}
			set {m_ColumnsStyle = value;
m_IsColumnsStyleDefault = false;}
		}
				public CaldaTro.Common.CustomTypes.TableStyleCollection RowsStyle
		{
			get {return m_RowsStyle;}
			set {m_RowsStyle = value;
m_IsRowsStyleDefault = false;}
		}
				public CaldaTro.Common.CustomTypes.ElementStyle Width
		{
			get {return m_Width;}
			set {m_Width = value;
m_IsWidthDefault = false;}
		}
				public CaldaTro.Common.CustomTypes.ElementStyle Height
		{
			get {return m_Height;}
			set {m_Height = value;
m_IsHeightDefault = false;}
		}
				public bool AutoGrow
		{
			get {return m_AutoGrow;}
			set {m_AutoGrow = value;
m_IsAutoGrowDefault = false;}
		}
				public Jalnora.Packages.Patterns.Specification.PatternThemeClassReference ClassReference
		{
			get {return m_Class;}
			set {m_Class = value;
m_IsClassDefault = false;}
		}
				/// <summary>
				/// String view of ClassReference: the getter renders the reference against
				/// this.Instance.Model and gives an empty string when unset; the setter ignores
				/// null, so clearing needs ClassReference = null. Both need Instance to be set.
				/// </summary>
				public string Class
		{
			get {return (m_Class!=null)?m_Class.ToString(this.Instance.Model):String.Empty;}
			set {if (value!=null) { m_Class = new PatternThemeClassReference(this.Instance.Model, value);
m_IsClassDefault = false;}}
		}
				public decimal ScrollFactor
		{
			get {return m_ScrollFactor;}
			set {m_ScrollFactor = value;
m_IsScrollFactorDefault = false;}
		}
				public string ScrollAttachment
		{
			get {return m_ScrollAttachment;}
			set {m_ScrollAttachment = value;
m_IsScrollAttachmentDefault = false;}
		}
				public bool Visible
		{
			get {return m_Visible;}
			set {m_Visible = value;
m_IsVisibleDefault = false;}
		}
				public string InvisibleMode
		{
			get {return m_InvisibleMode;}
			set {m_InvisibleMode = value;
m_IsInvisibleModeDefault = false;}
		}
				public bool Enabled
		{
			get {return m_Enabled;}
			set {m_Enabled = value;
m_IsEnabledDefault = false;}
		}
				/// <summary>
				/// The getter resolves the image from m_BackgroundReference through Instance.Model
				/// on first access and caches it; the setter rebuilds the reference from the image,
				/// or clears both on null, so the two never disagree after a set.
				/// </summary>
				public CaldaTro.Common.Objects.Image Background
		{
			get {
				if (m_Background == null && m_BackgroundReference != null)
				{
					m_Background = (CaldaTro.Common.Objects.Image)m_BackgroundReference.GetKBObject(this.Instance.Model);
				}
				return m_Background;
			}
			set {m_Background = value;
				m_BackgroundReference = value != null ? new KBObjectReference(value) : null;

m_IsBackgroundDefault = false;}
		}
		/// <summary>
		/// Goes through the Background getter, so reading the name may trigger the lazy image
		/// lookup.
		/// </summary>
		public string BackgroundName
		{
			get { return this.Background != null ? this.Background.Name : null; }
		}
				public string TableType
		{
			get {return m_TableType;}
			set {m_TableType = value;
m_IsTableTypeDefault = false;}
		}
				public Jalnora.Packages.Patterns.Specification.PatternThemeClassReference FormClassReference
		{
			get {return m_FormClass;}
			set {m_FormClass = value;
m_IsFormClassDefault = false;}
		}
				/// <summary>
				/// Same pattern as Class: empty string when unset, null assignments ignored,
				/// Instance required.
				/// </summary>
				public string FormClass
		{
			get {return (m_FormClass!=null)?m_FormClass.ToString(this.Instance.Model):String.Empty;}
			set {if (value!=null) { m_FormClass = new PatternThemeClassReference(this.Instance.Model, value);
m_IsFormClassDefault = false;}}
		}
				public CaldaTro.Common.CustomTypes.ResponsiveSizes ResponsiveSizes
		{
			get {return m_ResponsiveSizes;}
			set {m_ResponsiveSizes = value;
m_IsResponsiveSizesDefault = false;}
		}
		#endregion
		#region Groups
		#region Rows
		public IBaseCollection<Jalnora.Patterns.WorkWithDevices.LayoutTableRowElement> Rows
		{
			get { return m_Rows; }
		}
		/// <summary>
		/// Adding through m_Rows raises ItemAdded, which sets the new row's Parent to this table.
		/// </summary>
		public Jalnora.Patterns.WorkWithDevices.LayoutTableRowElement AddLayoutTableRow()
		{
			Jalnora.Patterns.WorkWithDevices.LayoutTableRowElement element = new Jalnora.Patterns.WorkWithDevices.LayoutTableRowElement();
			m_Rows.Add(element);
			return element;
		}
		public Jalnora.Patterns.WorkWithDevices.LayoutTableRowElement AddLayoutTableRow(string id)
		{
			Jalnora.Patterns.WorkWithDevices.LayoutTableRowElement element = new Jalnora.Patterns.WorkWithDevices.LayoutTableRowElement(id);
			m_Rows.Add(element);
			return element;
		}
		/// <summary>
		/// Returns the first row whose Id equals id by ordinal string comparison.
		/// </summary>
		public Jalnora.Patterns.WorkWithDevices.LayoutTableRowElement FindLayoutTableRow(string id)
		{
			return Rows.Find(
				delegate(Jalnora.Patterns.WorkWithDevices.LayoutTableRowElement layoutTableRowElement) { return layoutTableRowElement.Id == id; }
			);
		}
		/// <summary>
		/// Single point where rows get their Parent, covering rows from LoadFrom, the Add methods
		/// and Clone.
		/// </summary>
		private void Rows_ItemAdded(object sender, CollectionItemEventArgs<Jalnora.Patterns.WorkWithDevices.LayoutTableRowElement> e)
		{
			e.Data.Parent = this;
		}
		#endregion
		#endregion
		#endregion
		
		#region LoadFrom and SaveTo members
		internal override void LoadFrom(Jalnora.Packages.Patterns.Objects.PatternInstanceElement element)
		{
			this.InternalPath = element.InternalPath;
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			// Reset comes before base.LoadFrom because Initialize also calls base.Initialize,
			// which would otherwise undo the base values just read.
			Initialize();
			base.LoadFrom(element);
			m_ElementName = element.Name;
			// Each attribute is read together with whether the source holds it as default, so a
			// value left at default stays unwritten on the next SaveTo.
			m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
			m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");
			m_ColumnsStyle = element.Attributes.GetPropertyValue<CaldaTro.Common.CustomTypes.TableStyleCollection>("columnsStyle");
			m_IsColumnsStyleDefault = element.Attributes.IsPropertyDefault("columnsStyle");
			m_RowsStyle = element.Attributes.GetPropertyValue<CaldaTro.Common.CustomTypes.TableStyleCollection>("rowsStyle");
			m_IsRowsStyleDefault = element.Attributes.IsPropertyDefault("rowsStyle");
			m_Width = element.Attributes.GetPropertyValue<CaldaTro.Common.CustomTypes.ElementStyle>("width");
			m_IsWidthDefault = element.Attributes.IsPropertyDefault("width");
			m_Height = element.Attributes.GetPropertyValue<CaldaTro.Common.CustomTypes.ElementStyle>("height");
			m_IsHeightDefault = element.Attributes.IsPropertyDefault("height");
			m_AutoGrow = element.Attributes.GetPropertyValue<bool>("AutoGrow");
			m_IsAutoGrowDefault = element.Attributes.IsPropertyDefault("AutoGrow");
			m_Class = element.Attributes.GetPropertyValue<Jalnora.Packages.Patterns.Specification.PatternThemeClassReference>("class");
			m_IsClassDefault = element.Attributes.IsPropertyDefault("class");
			m_ScrollFactor = element.Attributes.GetPropertyValue<decimal>("ScrollFactor");
			m_IsScrollFactorDefault = element.Attributes.IsPropertyDefault("ScrollFactor");
			m_ScrollAttachment = element.Attributes.GetPropertyValue<string>("ScrollAttachment");
			m_IsScrollAttachmentDefault = element.Attributes.IsPropertyDefault("ScrollAttachment");
			m_Visible = element.Attributes.GetPropertyValue<bool>("visible");
			m_IsVisibleDefault = element.Attributes.IsPropertyDefault("visible");
			m_InvisibleMode = element.Attributes.GetPropertyValue<string>("invisibleMode");
			m_IsInvisibleModeDefault = element.Attributes.IsPropertyDefault("invisibleMode");
			m_Enabled = element.Attributes.GetPropertyValue<bool>("enabled");
			m_IsEnabledDefault = element.Attributes.IsPropertyDefault("enabled");
			// Only the reference is loaded; m_Background stays null from Initialize and the
			// Background getter resolves it when first read.
			m_BackgroundReference = element.Attributes.GetPropertyValue<Jalnora.Architecture.Common.Objects.KBObjectReference>("backgroundReference");
			m_IsBackgroundDefault = element.Attributes.IsPropertyDefault("backgroundReference");
			m_TableType = element.Attributes.GetPropertyValue<string>("tableType");
			m_IsTableTypeDefault = element.Attributes.IsPropertyDefault("tableType");
			m_FormClass = element.Attributes.GetPropertyValue<Jalnora.Packages.Patterns.Specification.PatternThemeClassReference>("formClass");
			m_IsFormClassDefault = element.Attributes.IsPropertyDefault("formClass");
			m_ResponsiveSizes = element.Attributes.GetPropertyValue<CaldaTro.Common.CustomTypes.ResponsiveSizes>("responsiveSizes");
			m_IsResponsiveSizesDefault = element.Attributes.IsPropertyDefault("responsiveSizes");
			
			// Children with names other than "row" are skipped here, though OnLoadedFrom still
			// counts them.
			foreach (Jalnora.Packages.Patterns.Objects.PatternInstanceElement childElement in element.Children)
			{
				string childElementtName = childElement.Name;
				switch (childElementtName)
				{
				case "row":
					Jalnora.Patterns.WorkWithDevices.LayoutTableRowElement layoutTableRowElement = new Jalnora.Patterns.WorkWithDevices.LayoutTableRowElement();
					// The row is fully loaded before being added, so it is complete when ItemAdded
					// assigns its Parent.
					layoutTableRowElement.LoadFrom(childElement);
					this.Rows.Add(layoutTableRowElement);
					break;
				}
			}
			// Must stay after the attribute and row reads because it uses the loaded
			// ResponsiveSizes.
			this.OnLoadedFrom(element);
		}
		internal override void SaveTo(Jalnora.Packages.Patterns.Objects.PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			// Clearing the target first means the saved element holds only what this call writes,
			// with no leftovers from an earlier save.
			element.Initialize();
			base.SaveTo(element);
			
			// The marker stays set while the attributes and rows are written and is reset silently
			// at the end.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			
			// Writes go through SaveAttribute, so an attribute whose flag is true, or whose value
			// is null, is left out of the element entirely.
			SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);
			SaveAttribute(element, "columnsStyle", m_ColumnsStyle, m_IsColumnsStyleDefault);
			SaveAttribute(element, "rowsStyle", m_RowsStyle, m_IsRowsStyleDefault);
			SaveAttribute(element, "width", m_Width, m_IsWidthDefault);
			SaveAttribute(element, "height", m_Height, m_IsHeightDefault);
			SaveAttribute(element, "AutoGrow", m_AutoGrow, m_IsAutoGrowDefault);
			SaveAttribute(element, "class", m_Class, m_IsClassDefault);
			SaveAttribute(element, "ScrollFactor", m_ScrollFactor, m_IsScrollFactorDefault);
			SaveAttribute(element, "ScrollAttachment", m_ScrollAttachment, m_IsScrollAttachmentDefault);
			SaveAttribute(element, "visible", m_Visible, m_IsVisibleDefault);
			SaveAttribute(element, "invisibleMode", m_InvisibleMode, m_IsInvisibleModeDefault);
			SaveAttribute(element, "enabled", m_Enabled, m_IsEnabledDefault);
			SaveAttribute(element, "backgroundReference", m_BackgroundReference, m_IsBackgroundDefault);
			SaveAttribute(element, "tableType", m_TableType, m_IsTableTypeDefault);
			SaveAttribute(element, "formClass", m_FormClass, m_IsFormClassDefault);
			SaveAttribute(element, "responsiveSizes", m_ResponsiveSizes, m_IsResponsiveSizesDefault);
			
			if (m_Rows != null)
			{
				foreach (Jalnora.Patterns.WorkWithDevices.LayoutTableRowElement layoutTableRowElement in this.Rows)
				{
					// Rows are written in collection order, so a row's position here matches the
					// index GetElement uses to find it again.
					Jalnora.Packages.Patterns.Objects.PatternInstanceElement childElement = element.Children.AddNewElement("row");
					layoutTableRowElement.SaveTo(childElement);
				}
			}
			// Copied back from the target after writing, the same way LoadFrom takes InternalPath
			// from its source.
			this.InternalPath = element.InternalPath;
			
			//Restore
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}
		//We need to avoid marking the KB dirty when saving a WWP instance because the OnConflictDetected notification 
		//is evaluated even for non InModel KBObject change notifications. This was causing duplicated conflicts.
		private void SaveAttribute(Jalnora.Packages.Patterns.Objects.PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			// Example: AutoGrow assigned true (its default) has a false flag and a non-null value,
			// so it is written; a ClassReference set to null is skipped despite its false flag.
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion
		
		#region ICloneable members
		/// <summary>
		/// Every attribute is copied through its public setter, so all default flags in the copy
		/// end up false and a later SaveTo of the copy writes each non-null attribute.
		/// </summary>
		public Jalnora.Patterns.WorkWithDevices.LayoutTableElement Clone()
		{
			Jalnora.Patterns.WorkWithDevices.LayoutTableElement copy = new Jalnora.Patterns.WorkWithDevices.LayoutTableElement();
			copy.Id = this.Id;
			copy.ControlName = this.ControlName;
			copy.ColumnsStyle = this.ColumnsStyle;
			copy.RowsStyle = this.RowsStyle;
			copy.Width = this.Width;
			copy.Height = this.Height;
			copy.AutoGrow = this.AutoGrow;
			copy.ClassReference = this.ClassReference;
			copy.ScrollFactor = this.ScrollFactor;
			copy.ScrollAttachment = this.ScrollAttachment;
			copy.Visible = this.Visible;
			copy.InvisibleMode = this.InvisibleMode;
			copy.Enabled = this.Enabled;
			// Reading Background resolves the image if only the reference was loaded; the setter
			// then builds a new reference for the copy.
			copy.Background = this.Background;
			copy.TableType = this.TableType;
			copy.FormClassReference = this.FormClassReference;
			copy.ResponsiveSizes = this.ResponsiveSizes;
			foreach (Jalnora.Patterns.WorkWithDevices.LayoutTableRowElement child in this.Rows)
			{
				// Each row is cloned, not shared, and adding it to copy.Rows makes the copy its
				// Parent.
				copy.Rows.Add(child.Clone());
			}
			return copy;
		}
		/// <summary>
		/// Explicit interface member that returns the typed Clone above.
		/// </summary>
		Jalnora.Patterns.WorkWithDevices.IWorkWithDevicesInstanceElement Jalnora.Patterns.WorkWithDevices.IWorkWithDevicesInstanceElement.Clone()
		{
			return this.Clone();
		}
		#endregion

		/// <summary>
		/// Walks a path one segment per level: an empty list means this element; otherwise the
		/// first segment is split into child name and index and removed from the list the caller
		/// passed, so the same list is consumed as the walk descends.
		/// </summary>
		internal override object GetElement(List<string> path)
		{
			if (path.Count == 0)
			{
				return this;
			}
			string childName;
			int index;
			Jalnora.Patterns.WorkWithDevices.WorkWithDevicesInstance.ParseChildPath(path[0], out childName, out index);
			path.RemoveAt(0);
			switch (childName)
			{
			case "row":
				// An index outside 0 to Rows.Count - 1 gives null rather than an exception; only
				// an unknown child name throws.
				if (this.Rows != null && index >= 0 && index < this.Rows.Count)
				{
					return this.Rows[index].GetElement(path);
				}
				return null;
			default:
				throw new Jalnora.Packages.Patterns.PatternInstanceException(
					string.Format("Child '{0}' not found in '{1}'.", childName, this.GetType())
					);
			}
		}

		#region ToString
		/// <summary>
		/// Returns ControlName, which is "" for a table whose name was never set or loaded.
		/// </summary>
		public override string ToString()
		{
			return String.Format(CultureInfo.CurrentCulture, "{0}", 
				ControlName
				);
		}
		#endregion
		#region Nested Types
		#region Invisible mode values
		/// <summary>
		/// Valid InvisibleMode strings; KeepSpace equals the default Initialize assigns.
		/// </summary>
		public static class InvisibleModeValue
		{
			public const string KeepSpace = "Keep Space";
			public const string CollapseSpace = "Collapse Space";
		}
		#endregion

		#region Table type values
		/// <summary>
		/// Valid TableType strings; Tabular equals the default from Initialize, and ST_Responsive
		/// tests against Responsive.
		/// </summary>
		public static class TableTypeValue
		{
			public const string Tabular = "Tabular";
			public const string Responsive = "Responsive";
			public const string Absolute = "Absolute";
		}
		#endregion
		#endregion
    }
}
