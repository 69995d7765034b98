/*
 * Represents one cell of a layout table row in a pattern instance: its span, alignment, style,
 * position and z-order settings, plus whichever child element it holds, and how these are read
 * from and written to a PatternInstanceElement. Each setting has a paired default flag: Initialize
 * and LoadFrom set the flags, every public setter clears its flag, and SaveTo writes an attribute
 * only when its flag is clear and its value is non-null. The ST_ properties derive display values
 * from these settings. ST_Responsive_Class walks the parent table's responsive sizes scale by
 * scale and builds a space-separated list of grid class names. Child, Clone and GetElement all
 * work over the same set of child slots.
 */
namespace Jalnora.Patterns.WorkWithDevices
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    
    using Jalnora.Architecture.Common.Descriptors;
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Services;
    using Jalnora.Common.Framework.Commands;
    using Jalnora.Common.Framework.Selection;
    using Jalnora.Common.Framework.Variables;
    using Jalnora.Common.Helpers.Languages;
    using Jalnora.Common.Properties;
    using Jalnora.Common.UI;
    using Jalnora.Architecture.UI.Framework.Controls;
    using CaldaTro.Common;
    using CaldaTro.Common.CustomTypes;
    using CaldaTro.Common.Objects;
    using Jalnora.Packages.Patterns;
    using Jalnora.Packages.Patterns.Objects;
    using Jalnora.Packages.Patterns.Specification;
    using Jalnora.Patterns.WorkWithDevices.Data;
    using static Jalnora.Patterns.WorkWithDevices.Resources.Icons;
    using Jalnora.Patterns.WorkWithDevices.ObjectsModel;
    
    using Stringtemplate = Antlr4.StringTemplate;
    using Jalnora.Patterns.WorkWithDevices.Custom;
    
    /// <summary>
    /// The cell reaches its table through Parent.Parent and its own row and column position through
    /// IndexOf on the row and table, so those links must be in place before the responsive
    /// properties are read.
    /// </summary>
    public class LayoutTableCellElement : LayoutBaseCellItemElement, ILayoutElement, IWorkWithDevicesInstanceElement
    {
        /// <summary>
        /// Each value field is paired with an m_Is...Default flag that records whether the value
        /// still counts as the default. The flag, not the value, decides whether SaveTo writes the
        /// attribute.
        /// </summary>
        private string m_CellControlName;
        private bool m_IsCellControlNameDefault;
        private PatternThemeClassReference m_CellClass;
        private bool m_IsCellClassDefault;
        private int m_RowSpan;
        private bool m_IsRowSpanDefault;
        private int m_ColSpan;
        private bool m_IsColSpanDefault;
        private string m_HAlign;
        private bool m_IsHAlignDefault;
        private string m_VAlign;
        private bool m_IsVAlignDefault;
        private ElementStyle m_UserLeft;
        private bool m_IsUserLeftDefault;
        private ElementStyle m_UserWidth;
        private bool m_IsUserWidthDefault;
        private ElementStyle m_UserRight;
        private bool m_IsUserRightDefault;
        private ElementStyle m_UserTop;
        private bool m_IsUserTopDefault;
        private ElementStyle m_UserHeight;
        private bool m_IsUserHeightDefault;
        private ElementStyle m_UserBottom;
        private bool m_IsUserBottomDefault;
        /// <summary>
        /// The Abs and Abs R fields hold plain integers that are loaded, saved and cloned here.
        /// Nothing in this class reads them for layout.
        /// </summary>
        private int m_ZOrder;
        private bool m_IsZOrderDefault;
        private int m_AbsX;
        private bool m_IsAbsXDefault;
        private int m_AbsRX;
        private bool m_IsAbsRXDefault;
        private int m_AbsY;
        private bool m_IsAbsYDefault;
        private int m_AbsRY;
        private bool m_IsAbsRYDefault;
        private int m_AbsWidth;
        private bool m_IsAbsWidthDefault;
        private int m_AbsRWidth;
        private bool m_IsAbsRWidthDefault;
        private int m_AbsHeight;
        private bool m_IsAbsHeightDefault;
        private int m_AbsRHeight;
        private bool m_IsAbsRHeightDefault;
        
        /// <summary>
        /// The cast assumes Instance is a WorkWithDevicesInstanceForRender. If Instance is any
        /// other instance type, reading this property throws InvalidCastException.
        /// </summary>
        public bool ST_IsPreview { get { return ((WorkWithDevicesInstanceForRender)Instance).Options.IsPreview; } }
        /// <summary>
        /// Since &amp;&amp; binds tighter than ||, this is true in preview when HAlign is neither
        /// Default nor Left, or when VAlign is neither Default nor Top. For example, HAlign
        /// "Center" with VAlign "Default" gives true, and "Left" with "Top" gives false.
        /// </summary>
        public bool ST_AlignForPreview { get { return ST_IsPreview && (this.HAlign != HAlignValue.Default && this.HAlign != HAlignValue.Left || this.VAlign != VAlignValue.Default && this.VAlign != VAlignValue.Top); } }
        /// <summary>
        /// This lower-cases the stored name as it stands, so "Center" becomes "center" and
        /// "Default" becomes "default".
        /// </summary>
        public string ST_HAlignAttribute { get { return this.HAlign.ToLower(); } }
        public string ST_VAlignAttribute { get { return this.VAlign.ToLower(); } }
        public bool ST_Has_CellControlName { get { return !string.IsNullOrEmpty(this.CellControlName); } }
        /// <summary>
        /// Builds the cell's class list by going through the table's responsive scales in the order
        /// of ResponsiveSizes.Values. A width or offset class is emitted only when the value
        /// differs from the last one emitted, so later scales inherit earlier ones unless they
        /// change.
        /// </summary>
        public string ST_Responsive_Class
        {   
            get 
            {
                // The grandparent of a cell is expected to be its table. Without one, there are no
                // responsive sizes to read, and the result is an empty string.
                LayoutTableElement table = this.Parent.Parent as LayoutTableElement;
                if (table == null) { return string.Empty; }
                
                // shortWidth stays true only if no scale emits a width class. width and offset
                // start at 100 and 0, so a scale that matches them adds nothing. moveAll holds the
                // push or pull distance last emitted.
                bool shortWidth = true;
                List<string> classes = new List<string>();
                uint width = 100;
                uint offset = 0;
                int moveAll = 0;
    
                foreach(ResponsiveScaleValues item in table.ResponsiveSizes.Values)
                {
                    // A scale may define fewer rows or cells than the table has. Positions it does
                    // not cover are skipped for that scale, and the carried width, offset and move
                    // values stay unchanged.
                    int rowIndex = table.Rows.IndexOf(this.Parent);
                    if (rowIndex >= item.Rows.Count) { continue; }
    
                    ResponsiveRowsValues row = item.Rows[rowIndex];
                    int cellIndex = this.Parent.Cells.IndexOf(this);
    
                    if (cellIndex >= row.Cells.Count) { continue; }
                    
                    bool insideLayout = true;
                    ResponsiveCellValues cell = row.Cells[cellIndex];
                    
                    // The Default scale is forced to emit a width class whenever its width was set
                    // explicitly, even when the width is 100. Other scales emit one only when the
                    // width changes from the last emitted value, so 50, 50, 100 across three
                    // scales yields width classes for the first and third only.
                    if (width != cell.WidthPercentage || ((item.Scale == ResponsiveScale.Default) && !cell.WidthIsDefault))
                    {
                        // GetTwelves turns the percentage into the number used in the class name.
                        // Width passes 1 as the second argument and offset passes 0, and the same
                        // pairing is used below when building CellPaintInfo widths.
                        uint widthValue = ResponsiveSizes.GetTwelves(cell.WidthPercentage, 1);
                        
                        classes.Add("col-" + ResponsiveSizesConverter.ScaleToAbbreviation(item.Scale) + "-" + widthValue);
                        shortWidth = false;
                        width = cell.WidthPercentage;
                    }
                    
                    if (offset != cell.OffsetPercentage)
                    {
                        uint offsetValue = ResponsiveSizes.GetTwelves(cell.OffsetPercentage, 0);
                        
                        classes.Add("col-" + ResponsiveSizesConverter.ScaleToAbbreviation(item.Scale) + "-offset-" + offsetValue);
                        offset = cell.OffsetPercentage;
                    }
                    
                    // A hidden cell gets a hidden- class for this scale and skips the push and
                    // pull step. That step can only place cells that appear in the visible list.
                    if (!cell.Visible) 
                    { 
                        classes.Add("hidden-" + ResponsiveSizesConverter.ScaleToAbbreviation(item.Scale));
                        insideLayout = false;
                    }
                    
                    if (insideLayout)
                    {    
                        // infoList holds only visible cells, each keeping its original index in
                        // the row. Its Width is the cell's width plus its offset, so positions
                        // include the space offsets take up.
                        int i = 0;
                        List<CellPaintInfo> infoList = new List<CellPaintInfo>();

                        foreach (ResponsiveCellValues lstCell in row.Cells)
                        {
                            CellPaintInfo info = new CellPaintInfo()
                            {
                                CellIndex = i++,
                                Width = ResponsiveSizes.GetTwelves(lstCell.WidthPercentage, 1) + ResponsiveSizes.GetTwelves(lstCell.OffsetPercentage, 0),
                                Move = lstCell.MovePosition
                            };

                            if (lstCell.Visible)
                            {
                                infoList.Add(info);
                            }
                        }
                            
                        // Sums the widths of the entries ahead of this cell in infoList order. The
                        // loop stops at the entry whose CellIndex matches, and it always finds one
                        // because insideLayout guarantees this cell is visible and therefore in
                        // the list.
                        Func<int> calcSize = () => {
                            uint xPos = 0;
                            for (int j = 0; infoList[j].CellIndex != cellIndex; j++)
                            {
                                xPos += infoList[j].Width;
                            }

                            return (int)xPos;
                        };
                        
                        // The position is measured before and after ApplyMove, and the difference
                        // is the shift. For example, if one visible cell of total width 4 sits
                        // before this one, xPosOld is 4. If this cell ends up first after the
                        // move, xPosNew is 0 and newValue is -4, which yields a pull-4 class.
                        int xPosOld = calcSize();
                        ResponsiveSizesPreview.ApplyMove<CellPaintInfo>(infoList);
                        int xPosNew = calcSize();
                        int newValue = xPosNew - xPosOld;
                                    
                        // Classes are emitted only when the shift changes from the previous scale.
                        // If the direction reverses or the shift drops to zero, the old push or
                        // pull is first reset with push-0 or pull-0. For example, moveAll 3 then
                        // newValue -2 adds push-0 and pull-2, while moveAll 3 then newValue 0 adds
                        // only push-0.
                        if (moveAll != newValue)
                        {
                            if (newValue <= 0 && moveAll > 0)
                            {
                                classes.Add("col-" + ResponsiveSizesConverter.ScaleToAbbreviation(item.Scale) + "-push-0");
                            }
                            
                            if (newValue >= 0 && moveAll < 0)
                            {
                                classes.Add("col-" + ResponsiveSizesConverter.ScaleToAbbreviation(item.Scale) + "-pull-0");
                            }
                            
                            if (newValue > 0)
                            {
                                classes.Add("col-" + ResponsiveSizesConverter.ScaleToAbbreviation(item.Scale) + "-push-" + newValue);
                            }
                            else if (newValue < 0)
                            {
                                classes.Add("col-" + ResponsiveSizesConverter.ScaleToAbbreviation(item.Scale) + "-pull-" + (-newValue));
                            }

                            moveAll = newValue;
                        }
                    }
                }
                
                // When no scale set a width, the cell falls back to a full-width class. Hidden,
                // offset and move classes may still be present alongside it.
                if (shortWidth) { classes.Add("col-xs-12"); }
                
                return string.Join(" ", classes.ToArray()); 
            }
        }
        
        /// <summary>
        /// Yields the single child when there is one and nothing otherwise. The cast requires every
        /// child type to implement ILayoutElement.
        /// </summary>
        IEnumerable<ILayoutElement> ILayoutElement.Items
        {
            get 
            {       
                if (this.Child != null)
                {
                    yield return (ILayoutElement)this.Child;
                }
            }
        }

        /// <summary>
        /// These are the alignment names that ST_AlignForPreview compares against. Initialize seeds
        /// HAlign and VAlign with the same "Default" text.
        /// </summary>
        public static class HAlignValue
        {
            public const string Default = "Default";
            public const string Left = "Left";
            public const string Center = "Center";
            public const string Right = "Right";
        }
        
        public static class VAlignValue
        {
            public const string Default = "Default";
            public const string Top = "Top";
            public const string Middle = "Middle";
            public const string Bottom = "Bottom";
        }
        
        /// <summary>
        /// Both constructors run Initialize, so every field starts with its default value and its
        /// default flag set.
        /// </summary>
        public LayoutTableCellElement()
        {
            this.Initialize();
        }
        
        public LayoutTableCellElement(string id) 
        {
            this.Initialize();
            // Id is assigned after Initialize, so the reset cannot clear it.
            this.Id = id;
        }
        
        /// <summary>
        /// Sets every value to its default and marks it as default. base.Initialize runs first, so
        /// base state is reset as well. LoadFrom calls this before reading attributes, so
        /// attributes missing from the element still end up in this state.
        /// </summary>
        public override void Initialize()
        {	
            base.Initialize();        	
			// Unlike the other settings, an empty control name makes ST_Has_CellControlName false.
			this.m_CellControlName = "";
			this.m_IsCellControlNameDefault = true;
            this.m_CellClass = null;
			this.m_IsCellClassDefault = true;
			// Spans start at 1, while the numeric position fields start at 0 through default(int).
			this.m_RowSpan = 1;
			this.m_IsRowSpanDefault = true;
			this.m_ColSpan = 1;
			this.m_IsColSpanDefault = true;
			this.m_HAlign = "Default";
			this.m_IsHAlignDefault = true;
			this.m_VAlign = "Default";
			this.m_IsVAlignDefault = true;
            this.m_UserLeft = null;
			this.m_IsUserLeftDefault = true;
            this.m_UserWidth = null;
			this.m_IsUserWidthDefault = true;
            this.m_UserRight = null;
			this.m_IsUserRightDefault = true;
            this.m_UserTop = null;
			this.m_IsUserTopDefault = true;
            this.m_UserHeight = null;
			this.m_IsUserHeightDefault = true;
            this.m_UserBottom = null;
			this.m_IsUserBottomDefault = true;
			this.m_ZOrder = default(int);
			this.m_IsZOrderDefault = true;
			this.m_AbsX = default(int);
			this.m_IsAbsXDefault = true;
			this.m_AbsRX = default(int);
			this.m_IsAbsRXDefault = true;
			this.m_AbsY = default(int);
			this.m_IsAbsYDefault = true;
			this.m_AbsRY = default(int);
			this.m_IsAbsRYDefault = true;
			this.m_AbsWidth = default(int);
			this.m_IsAbsWidthDefault = true;
			this.m_AbsRWidth = default(int);
			this.m_IsAbsRWidthDefault = true;
			this.m_AbsHeight = default(int);
			this.m_IsAbsHeightDefault = true;
			this.m_AbsRHeight = default(int);
			this.m_IsAbsRHeightDefault = true;
        }
        
        /// <summary>
        /// Hides the base Parent with the row type. The getter casts directly, so it throws
        /// InvalidCastException if the base parent is not a LayoutTableRowElement. The setter is
        /// internal, so only this assembly can attach a cell to a row.
        /// </summary>
        public new LayoutTableRowElement Parent
        {
            get { return (LayoutTableRowElement)base.Parent; }
            internal set { base.Parent = value; }
        }
        
        public string CellControlName
        {
            get { return this.m_CellControlName; }
            // Any assignment clears the default flag, even one that writes the default value back.
            // After that, SaveTo writes the attribute explicitly. All the setters below follow the
            // same rule.
            set { this.m_CellControlName = value; this.m_IsCellControlNameDefault = false; }
        }
    
        public PatternThemeClassReference CellClassReference
        {
            get { return this.m_CellClass; }
            set { this.m_CellClass = value; this.m_IsCellClassDefault = false; }
        }
    
        /// <summary>
        /// Text view of CellClassReference. The getter renders the reference against the instance
        /// model and returns an empty string when none is set. The setter ignores null, so the
        /// existing reference and its flag stay unchanged. Both directions need Instance to be set.
        /// </summary>
        public string CellClass
        {
            get { return (this.m_CellClass == null) ? string.Empty : this.m_CellClass.ToString(this.Instance.Model); }
            set { if (value != null) { this.m_CellClass = new PatternThemeClassReference(this.Instance.Model, value); this.m_IsCellClassDefault = false; } }
        }

        public int RowSpan
        {
            get { return this.m_RowSpan; }
            set { this.m_RowSpan = value; this.m_IsRowSpanDefault = false; }
        }

        public int ColSpan
        {
            get { return this.m_ColSpan; }
            set { this.m_ColSpan = value; this.m_IsColSpanDefault = false; }
        }
       
        public string HAlign
        {
            get { return this.m_HAlign; }
            set { this.m_HAlign = value; this.m_IsHAlignDefault = false; }
        }
    
        public string VAlign
        {
            get { return this.m_VAlign; }
            set { this.m_VAlign = value; this.m_IsVAlignDefault = false; }
        }
        
        public ElementStyle UserLeft
        {
            get { return this.m_UserLeft; }
            set { this.m_UserLeft = value; this.m_IsUserLeftDefault = false; }
        }
        
        public ElementStyle UserWidth
        {
            get { return this.m_UserWidth; }
            set { this.m_UserWidth = value; this.m_IsUserWidthDefault = false; }
        }
        
        public ElementStyle UserRight
        {
            get { return this.m_UserRight; }
            set { this.m_UserRight = value; this.m_IsUserRightDefault = false; }
        }
        
        public ElementStyle UserTop
        {
            get { return this.m_UserTop; }
            set { this.m_UserTop = value; this.m_IsUserTopDefault = false; }
        }
        
        public ElementStyle UserHeight
        {
            get { return this.m_UserHeight; }
            set { this.m_UserHeight = value; this.m_IsUserHeightDefault = false; }
        }
        
        public ElementStyle UserBottom
        {
            get { return this.m_UserBottom; }
            set { this.m_UserBottom = value; this.m_IsUserBottomDefault = false; }
        }

        public int ZOrder
        {
            get { return this.m_ZOrder; }
            set { this.m_ZOrder = value; this.m_IsZOrderDefault = false; }
        }
       
        public int AbsX
        {
            get { return this.m_AbsX; }
            set { this.m_AbsX = value; this.m_IsAbsXDefault = false; }
        }
       
        public int AbsRX
        {
            get { return this.m_AbsRX; }
            set { this.m_AbsRX = value; this.m_IsAbsRXDefault = false; }
        }
       
        public int AbsY
        {
            get { return this.m_AbsY; }
            set { this.m_AbsY = value; this.m_IsAbsYDefault = false; }
        }
       
        public int AbsRY
        {
            get { return this.m_AbsRY; }
            set { this.m_AbsRY = value; this.m_IsAbsRYDefault = false; }
        }
       
        public int AbsWidth
        {
            get { return this.m_AbsWidth; }
            set { this.m_AbsWidth = value; this.m_IsAbsWidthDefault = false; }
        }
       
        public int AbsRWidth
        {
            get { return this.m_AbsRWidth; }
            set { this.m_AbsRWidth = value; this.m_IsAbsRWidthDefault = false; }
        }
       
        public int AbsHeight
        {
            get { return this.m_AbsHeight; }
            set { this.m_AbsHeight = value; this.m_IsAbsHeightDefault = false; }
        }
       
        public int AbsRHeight
        {
            get { return this.m_AbsRHeight; }
            set { this.m_AbsRHeight = value; this.m_IsAbsRHeightDefault = false; }
        }
        
        /// <summary>
        /// A cell holds at most one meaningful child. When more than one slot is filled, the first
        /// non-null one in this fixed order wins, starting with Table and ending with Section, and
        /// null means the cell is empty.
        /// </summary>
        public IWorkWithDevicesInstanceElement Child
        {
            get 
            { 
                if (this.Table != null) { return this.Table; }
                if (this.Grid != null) { return this.Grid; }
                if (this.Tab != null) { return this.Tab; }
                if (this.Group != null) { return this.Group; }
                if (this.Data != null) { return this.Data; }
                if (this.Uc != null) { return this.Uc; }
                if (this.Ucw != null) { return this.Ucw; }
                if (this.Action != null) { return this.Action; }
                if (this.Textblock != null) { return this.Textblock; }
                if (this.Image != null) { return this.Image; }
                if (this.Search != null) { return this.Search; }
                if (this.OneContent != null) { return this.OneContent; }
                if (this.AllContent != null) { return this.AllContent; }
                if (this.Component != null) { return this.Component; }
                if (this.Html != null) { return this.Html; }
                if (this.Actiongroup != null) { return this.Actiongroup; }
                if (this.Simplegrid != null) { return this.Simplegrid; }
                if (this.Errorviewer != null) { return this.Errorviewer; }
                if (this.Contentholder != null) { return this.Contentholder; }
                if (this.Embeddedpage != null) { return this.Embeddedpage; }
                if (this.Hyperlink != null) { return this.Hyperlink; }
                if (this.Horizontalrule != null) { return this.Horizontalrule; }
                if (this.Section != null) { return this.Section; }
                return null;
            }
        }
        
        /// <summary>
        /// Reloads the cell from a stored element. A null element or one of another type is
        /// rejected with an exception. InternalPath is copied before the type check, so it is
        /// already updated when a wrong-type element is rejected.
        /// </summary>
        internal override void LoadFrom(PatternInstanceElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            this.InternalPath = element.InternalPath;
            
            if (element.Type != "LayoutTableCell")
                throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "LayoutTableCell"));

            // Initialize runs before base.LoadFrom so that the whole object starts from defaults.
            // After that, each attribute is read together with its own default flag, so values
            // marked as default in the element stay eligible to be skipped on save.
            this.Initialize();
            base.LoadFrom(element);
            
            this.m_ElementName = element.Name;
			this.m_CellControlName = element.Attributes.GetPropertyValue<String>("cellControlName");
			this.m_IsCellControlNameDefault = element.Attributes.IsPropertyDefault("cellControlName");
			this.m_CellClass = element.Attributes.GetPropertyValue<PatternThemeClassReference>("cellClass");
			this.m_IsCellClassDefault = element.Attributes.IsPropertyDefault("cellClass");
			this.m_RowSpan = element.Attributes.GetPropertyValue<Int32>("rowSpan");
			this.m_IsRowSpanDefault = element.Attributes.IsPropertyDefault("rowSpan");
			this.m_ColSpan = element.Attributes.GetPropertyValue<Int32>("colSpan");
			this.m_IsColSpanDefault = element.Attributes.IsPropertyDefault("colSpan");
			this.m_HAlign = element.Attributes.GetPropertyValue<String>("hAlign");
			this.m_IsHAlignDefault = element.Attributes.IsPropertyDefault("hAlign");
			this.m_VAlign = element.Attributes.GetPropertyValue<String>("vAlign");
			this.m_IsVAlignDefault = element.Attributes.IsPropertyDefault("vAlign");
			this.m_UserLeft = element.Attributes.GetPropertyValue<ElementStyle>("userLeft");
			this.m_IsUserLeftDefault = element.Attributes.IsPropertyDefault("userLeft");
			this.m_UserWidth = element.Attributes.GetPropertyValue<ElementStyle>("userWidth");
			this.m_IsUserWidthDefault = element.Attributes.IsPropertyDefault("userWidth");
			this.m_UserRight = element.Attributes.GetPropertyValue<ElementStyle>("userRight");
			this.m_IsUserRightDefault = element.Attributes.IsPropertyDefault("userRight");
			this.m_UserTop = element.Attributes.GetPropertyValue<ElementStyle>("userTop");
			this.m_IsUserTopDefault = element.Attributes.IsPropertyDefault("userTop");
			this.m_UserHeight = element.Attributes.GetPropertyValue<ElementStyle>("userHeight");
			this.m_IsUserHeightDefault = element.Attributes.IsPropertyDefault("userHeight");
			this.m_UserBottom = element.Attributes.GetPropertyValue<ElementStyle>("userBottom");
			this.m_IsUserBottomDefault = element.Attributes.IsPropertyDefault("userBottom");
			this.m_ZOrder = element.Attributes.GetPropertyValue<Int32>("zOrder");
			this.m_IsZOrderDefault = element.Attributes.IsPropertyDefault("zOrder");
			this.m_AbsX = element.Attributes.GetPropertyValue<Int32>("absX");
			this.m_IsAbsXDefault = element.Attributes.IsPropertyDefault("absX");
			this.m_AbsRX = element.Attributes.GetPropertyValue<Int32>("absRX");
			this.m_IsAbsRXDefault = element.Attributes.IsPropertyDefault("absRX");
			this.m_AbsY = element.Attributes.GetPropertyValue<Int32>("absY");
			this.m_IsAbsYDefault = element.Attributes.IsPropertyDefault("absY");
			this.m_AbsRY = element.Attributes.GetPropertyValue<Int32>("absRY");
			this.m_IsAbsRYDefault = element.Attributes.IsPropertyDefault("absRY");
			this.m_AbsWidth = element.Attributes.GetPropertyValue<Int32>("absWidth");
			this.m_IsAbsWidthDefault = element.Attributes.IsPropertyDefault("absWidth");
			this.m_AbsRWidth = element.Attributes.GetPropertyValue<Int32>("absRWidth");
			this.m_IsAbsRWidthDefault = element.Attributes.IsPropertyDefault("absRWidth");
			this.m_AbsHeight = element.Attributes.GetPropertyValue<Int32>("absHeight");
			this.m_IsAbsHeightDefault = element.Attributes.IsPropertyDefault("absHeight");
			this.m_AbsRHeight = element.Attributes.GetPropertyValue<Int32>("absRHeight");
			this.m_IsAbsRHeightDefault = element.Attributes.IsPropertyDefault("absRHeight");
        }
        
        /// <summary>
        /// Adapter that hands one visible cell's width and move data to
        /// ResponsiveSizesPreview.ApplyMove. Width is a public field that feeds TotalWidth. MoveRow
        /// is never assigned here, so it keeps 0 unless ApplyMove sets it.
        /// </summary>
        private class CellPaintInfo : ResponsiveSizesPreview.ICellPaintInfo
        {
            public uint Width;
            public int CellIndex { get; set; }
            public int Move { get; set; }
            public int MoveRow { get; set; }
            public uint TotalWidth { get { return this.Width; } }
        }

        /// <summary>
        /// Writes the cell into a stored element of the same type. The element is cleared with
        /// Initialize before base.SaveTo and the attribute writes, so attributes left over from an
        /// earlier save do not survive.
        /// </summary>
        internal override void SaveTo(PatternInstanceElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            
            if (element.Type != "LayoutTableCell")
                throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "LayoutTableCell"));

            element.Initialize();
            base.SaveTo(element);
            // A marker property is set for the length of the attribute writes and removed at the
            // end. Both calls use the Silent variants of the attribute API.
            element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			this.SaveAttribute(element, "cellControlName", this.m_CellControlName, this.m_IsCellControlNameDefault);
			this.SaveAttribute(element, "cellClass", this.m_CellClass, this.m_IsCellClassDefault);
			this.SaveAttribute(element, "rowSpan", this.m_RowSpan, this.m_IsRowSpanDefault);
			this.SaveAttribute(element, "colSpan", this.m_ColSpan, this.m_IsColSpanDefault);
			this.SaveAttribute(element, "hAlign", this.m_HAlign, this.m_IsHAlignDefault);
			this.SaveAttribute(element, "vAlign", this.m_VAlign, this.m_IsVAlignDefault);
			this.SaveAttribute(element, "userLeft", this.m_UserLeft, this.m_IsUserLeftDefault);
			this.SaveAttribute(element, "userWidth", this.m_UserWidth, this.m_IsUserWidthDefault);
			this.SaveAttribute(element, "userRight", this.m_UserRight, this.m_IsUserRightDefault);
			this.SaveAttribute(element, "userTop", this.m_UserTop, this.m_IsUserTopDefault);
			this.SaveAttribute(element, "userHeight", this.m_UserHeight, this.m_IsUserHeightDefault);
			this.SaveAttribute(element, "userBottom", this.m_UserBottom, this.m_IsUserBottomDefault);
			this.SaveAttribute(element, "zOrder", this.m_ZOrder, this.m_IsZOrderDefault);
			this.SaveAttribute(element, "absX", this.m_AbsX, this.m_IsAbsXDefault);
			this.SaveAttribute(element, "absRX", this.m_AbsRX, this.m_IsAbsRXDefault);
			this.SaveAttribute(element, "absY", this.m_AbsY, this.m_IsAbsYDefault);
			this.SaveAttribute(element, "absRY", this.m_AbsRY, this.m_IsAbsRYDefault);
			this.SaveAttribute(element, "absWidth", this.m_AbsWidth, this.m_IsAbsWidthDefault);
			this.SaveAttribute(element, "absRWidth", this.m_AbsRWidth, this.m_IsAbsRWidthDefault);
			this.SaveAttribute(element, "absHeight", this.m_AbsHeight, this.m_IsAbsHeightDefault);
			this.SaveAttribute(element, "absRHeight", this.m_AbsRHeight, this.m_IsAbsRHeightDefault);
            
            // The element's InternalPath is copied back after saving, so the cell reflects the
            // path the element holds at that point.
            this.InternalPath = element.InternalPath;
            element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
        }

        /// <summary>
        /// Skips an attribute when it is still marked default or when its value is null. Skipped
        /// attributes are absent from the cleared element, not written with a default value.
        /// </summary>
        private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
        {
            if (!isAttDefault && attValue != null)
            {
                element.Attributes.SilentSetPropertyValue(attName, attValue);
            }
        }
        
        /// <summary>
        /// Builds a new cell from this one's values, recursively cloning any filled child slots.
        /// Every value goes through a public setter, so all default flags on the clone are cleared,
        /// and a later SaveTo writes every non-null attribute. The clone has no Parent assigned.
        /// </summary>
        public new LayoutTableCellElement Clone()
        {
            LayoutTableCellElement clone = new LayoutTableCellElement();
            clone.Id = this.Id;
            
            clone.CellControlName = this.CellControlName;
            // The reference object itself is assigned here, not a clone of it. The ElementStyle
            // values below are assigned the same way.
            clone.CellClassReference = this.CellClassReference;
            clone.RowSpan = this.RowSpan;
            clone.ColSpan = this.ColSpan;
            clone.HAlign = this.HAlign;
            clone.VAlign = this.VAlign;
            clone.UserLeft = this.UserLeft;
            clone.UserWidth = this.UserWidth;
            clone.UserRight = this.UserRight;
            clone.UserTop = this.UserTop;
            clone.UserHeight = this.UserHeight;
            clone.UserBottom = this.UserBottom;
            clone.ZOrder = this.ZOrder;
            clone.AbsX = this.AbsX;
            clone.AbsRX = this.AbsRX;
            clone.AbsY = this.AbsY;
            clone.AbsRY = this.AbsRY;
            clone.AbsWidth = this.AbsWidth;
            clone.AbsRWidth = this.AbsRWidth;
            clone.AbsHeight = this.AbsHeight;
            clone.AbsRHeight = this.AbsRHeight;
            // Every filled slot is cloned, not just the one Child would return. A cell with more
            // than one filled slot keeps them all.
            if (this.Table != null) { clone.Table = this.Table.Clone(); }
            if (this.Grid != null) { clone.Grid = this.Grid.Clone(); }
            if (this.Tab != null) { clone.Tab = this.Tab.Clone(); }
            if (this.Group != null) { clone.Group = this.Group.Clone(); }
            if (this.Data != null) { clone.Data = this.Data.Clone(); }
            if (this.Uc != null) { clone.Uc = this.Uc.Clone(); }
            if (this.Ucw != null) { clone.Ucw = this.Ucw.Clone(); }
            if (this.Action != null) { clone.Action = this.Action.Clone(); }
            if (this.Textblock != null) { clone.Textblock = this.Textblock.Clone(); }
            if (this.Image != null) { clone.Image = this.Image.Clone(); }
            if (this.Search != null) { clone.Search = this.Search.Clone(); }
            if (this.OneContent != null) { clone.OneContent = this.OneContent.Clone(); }
            if (this.AllContent != null) { clone.AllContent = this.AllContent.Clone(); }
            if (this.Component != null) { clone.Component = this.Component.Clone(); }
            if (this.Html != null) { clone.Html = this.Html.Clone(); }
            if (this.Actiongroup != null) { clone.Actiongroup = this.Actiongroup.Clone(); }
            if (this.Simplegrid != null) { clone.Simplegrid = this.Simplegrid.Clone(); }
            if (this.Errorviewer != null) { clone.Errorviewer = this.Errorviewer.Clone(); }
            if (this.Contentholder != null) { clone.Contentholder = this.Contentholder.Clone(); }
            if (this.Embeddedpage != null) { clone.Embeddedpage = this.Embeddedpage.Clone(); }
            if (this.Hyperlink != null) { clone.Hyperlink = this.Hyperlink.Clone(); }
            if (this.Horizontalrule != null) { clone.Horizontalrule = this.Horizontalrule.Clone(); }
            if (this.Section != null) { clone.Section = this.Section.Clone(); }

            return clone;
        }
        
        /// <summary>
        /// Explicit interface version that routes to the typed Clone above.
        /// </summary>
        IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Resolves a path of child segments down the element tree, returning this cell when the
        /// path is empty. The first segment is parsed into a type and an index, only the type is
        /// used here, and the segment is removed from the caller's list before the rest is passed
        /// to the child.
        /// </summary>
        internal override object GetElement(List<string> path)
        {
            if (path.Count == 0)
                return this;
            
            string type;
            int index;
            
            WorkWithDevicesInstance.ParseChildPath(path[0], out type, out index);
            path.RemoveAt(0);
            
            switch (type)
            {
                case "table": if (this.Table != null) { return this.Table.GetElement(path); } break;
                case "grid": if (this.Grid != null) { return this.Grid.GetElement(path); } break;
                case "tab": if (this.Tab != null) { return this.Tab.GetElement(path); } break;
                case "group": if (this.Group != null) { return this.Group.GetElement(path); } break;
                case "data": if (this.Data != null) { return this.Data.GetElement(path); } break;
                case "uc": if (this.Uc != null) { return this.Uc.GetElement(path); } break;
                case "ucw": if (this.Ucw != null) { return this.Ucw.GetElement(path); } break;
                case "action": if (this.Action != null) { return this.Action.GetElement(path); } break;
                case "textblock": if (this.Textblock != null) { return this.Textblock.GetElement(path); } break;
                case "image": if (this.Image != null) { return this.Image.GetElement(path); } break;
                case "search": if (this.Search != null) { return this.Search.GetElement(path); } break;
                case "oneContent": if (this.OneContent != null) { return this.OneContent.GetElement(path); } break;
                case "allContent": if (this.AllContent != null) { return this.AllContent.GetElement(path); } break;
                case "component": if (this.Component != null) { return this.Component.GetElement(path); } break;
                case "html": if (this.Html != null) { return this.Html.GetElement(path); } break;
                case "actiongroup": if (this.Actiongroup != null) { return this.Actiongroup.GetElement(path); } break;
                case "simplegrid": if (this.Simplegrid != null) { return this.Simplegrid.GetElement(path); } break;
                case "errorviewer": if (this.Errorviewer != null) { return this.Errorviewer.GetElement(path); } break;
                case "contentholder": if (this.Contentholder != null) { return this.Contentholder.GetElement(path); } break;
                case "embeddedpage": if (this.Embeddedpage != null) { return this.Embeddedpage.GetElement(path); } break;
                case "hyperlink": if (this.Hyperlink != null) { return this.Hyperlink.GetElement(path); } break;
                case "horizontalrule": if (this.Horizontalrule != null) { return this.Horizontalrule.GetElement(path); } break;
                case "section": if (this.Section != null) { return this.Section.GetElement(path); } break;
                // A known type whose slot is empty breaks out and returns null. An unrecognised
                // type name throws instead, which lets callers tell a missing child from a bad
                // path.
                default: throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", type, this.GetType()));
            }
            
            return null;
        }
        
        /// <summary>
        /// Returns a fixed label that is the same for every cell, so it does not distinguish one
        /// cell from another.
        /// </summary>
        public override string ToString()
        {
            return "(cell)";
        }
    }
}
