/*
 * Shows a preview of a layout root's first table inside a fixed 240 by 320 screen rectangle, with
 * dimension rulers above it and to its right. Load stores the root and builds the child controls.
 * UpdateControl disposes those children and rebuilds them from the same root, so Load has to run
 * first. LoadControl has LayoutPreviewHelper build the table and size it at one pixel per dip,
 * then wires two DimensionsControl rulers to the table, its dimension label and the screen label.
 * One ToolTip is shared by every rebuild of the preview.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Udm.Framework;
using Jalnora.Patterns.WorkWithDevices.Custom;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Properties;


namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class StyleEditor : UserControl, IEditorWithState, IPatternFragmentLoader
	{
        /// <summary>
        /// MARGIN offsets the screen from the left and top edges, and TOP_DIMENSIONS both sizes the
        /// ruler strip above the screen and pushes the screen down by that height. RIGHT_DIMENSIONS
        /// is the width of the ruler on the right. RESOLUTION_X and RESOLUTION_Y are the screen
        /// size in pixels, and they are also passed to the rulers as dips.
        /// </summary>
        private const int MARGIN = 15;
        private const int TOP_DIMENSIONS = 30;
        private const int RIGHT_DIMENSIONS = 150;
        private const int RESOLUTION_X = 240;
        private const int RESOLUTION_Y = 320;

        private ToolTip m_ToolTip;
        private PatternInstanceElement m_LayoutRoot;
        private BaseEditor m_Site;
		
        public StyleEditor(BaseEditor site)
        {
            m_Site = site;
            InitializeComponent();
        }

        void InitializeComponent()
        {
            m_ToolTip = new ToolTip();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The ToolTip is created in the constructor, so it exists here; this clears the
            // tooltips registered on preview controls.
            m_ToolTip.RemoveAll();
        }

        /// <summary>
        /// A table is only previewed when the root has children and a parent, since the parent
        /// supplies the sibling "actions" element, and when its first child is a LayoutTable.
        /// Otherwise only the screen rectangle and its dimension label are drawn.
        /// </summary>
        private void LoadControl()
        {
            // Load control, recalculating positions of important stuff
            int screenY = 0;
            DimensionsControl vertical = null;
            Rectangle rectangle = new Rectangle(MARGIN, MARGIN + TOP_DIMENSIONS, RESOLUTION_X, RESOLUTION_Y);
            if (m_LayoutRoot.Children.Count > 0 && m_LayoutRoot.Parent != null)
            {
                PatternInstanceElement element = m_LayoutRoot.Children[0];
                if (element.Type == "LayoutTable")
                {
                    PatternInstanceElement actions = m_LayoutRoot.Parent.SelectSingleElement("actions");
                    // The as-cast gives null when GetControl failed or returned something other
                    // than a table, and the table, rulers and labels are then skipped.
                    System.Windows.Forms.TableLayoutPanel ctrl = LayoutPreviewHelper.GetControl(element, actions, m_ToolTip) as TableLayoutPanel;
                    if (ctrl != null)
                    {
                        ctrl.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
                        ctrl.Location = rectangle.Location;
                        var layoutConfiguration = LayoutConfiguration.CreateForPlatformDefault(null, m_LayoutRoot);
                        // At one pixel per dip, the 240 by 320 rectangle is also 240 by 320 dips,
                        // and percentages are resolved against that size.
                        LayoutPreviewHelper.UpdateTableSizes(ctrl, rectangle.Size, 1, 1, layoutConfiguration); //Use real resolution here
                        Controls.Add(ctrl);
                        
                        ElementStyle elementWidth = element.Attributes.GetPropertyValue<ElementStyle>("width");
                        ElementStyle elementHeight = element.Attributes.GetPropertyValue<ElementStyle>("height");
                        TableStyleCollection colStyles = element.Attributes.GetPropertyValue<TableStyleCollection>("columnsStyle");
                        TableStyleCollection rowStyles = element.Attributes.GetPropertyValue<TableStyleCollection>("rowsStyle");

                        Label l = DimensionsControl.CreateTableDimensionLabel(ctrl);
                        this.Controls.Add(l);
                        // screenY remembers the bottom of the table label, so the screen dimension
                        // label can be placed below whichever is lower.
                        screenY = l.Bottom;

                        DimensionsControl horizontal = new DimensionsControl(Orientation.Horizontal, layoutConfiguration);
                        horizontal.Bounds = rectangle;
                        // The ruler first takes the rectangle's bounds, then is moved to a strip
                        // TOP_DIMENSIONS high, ending one pixel above the screen.
                        horizontal.Top = rectangle.Top - TOP_DIMENSIONS - 1;
                        horizontal.Height = TOP_DIMENSIONS;
                        horizontal.TableStyles = colStyles;
                        horizontal.Total = elementWidth;
                        horizontal.ControlDip = RESOLUTION_X;
                        horizontal.TableControl = ctrl;
                        horizontal.ScreenRectangle = rectangle;
                        horizontal.TableDimensionLabel = l;
                        this.Controls.Add(horizontal);

                        vertical = new DimensionsControl(Orientation.Vertical, layoutConfiguration);
                        vertical.Bounds = rectangle;
                        // The vertical ruler starts one pixel to the right of the screen and is
                        // RIGHT_DIMENSIONS wide.
                        vertical.Left = rectangle.Right + 1;
                        vertical.Width = RIGHT_DIMENSIONS;
                        vertical.TableStyles = rowStyles;
                        vertical.Total = elementHeight;
                        vertical.ControlDip = RESOLUTION_Y;
                        vertical.TableControl = ctrl;
                        vertical.ScreenRectangle = rectangle;
                        vertical.TableDimensionLabel = l;
                        this.Controls.Add(vertical);

                        ctrl.Click += new EventHandler(tableControl_Click);
                    }                    
                }
            }
            
            // Growing the rectangle by one pixel on each side, from 15,45,240,320 to
            // 14,44,242,322, lets the border panel frame the table instead of overlapping it.
            rectangle.Inflate(1, 1);
            Label screenDimensionsLabel = DimensionsControl.CreateScreenDimensionLabel(rectangle.Right, Math.Max(rectangle.Bottom, screenY));
            this.Controls.Add(screenDimensionsLabel);

            // Only the vertical ruler is given the screen label, and only when a table was built,
            // because otherwise no ruler exists.
            if (vertical != null)
                vertical.ScreenDimensionLabel = screenDimensionsLabel;
            
            //Add a rectangle representing the phone's screen
            Panel screenRectangle = new Panel();
            screenRectangle.Bounds = rectangle;
            screenRectangle.BorderStyle = BorderStyle.FixedSingle;
            // Added last, the border panel is lowest in the z-order, so the table and rulers are
            // drawn over it.
            this.Controls.Add(screenRectangle);
        }

        private void tableControl_Click(object sender, EventArgs e)
        { }

        #region IEditorWithState Members

        /// <summary>
        /// The setter ignores its value, so the selected element always reports the layout root.
        /// </summary>
        public PatternInstanceElement SelectedElement
        {
            get { return m_LayoutRoot; }
            set { }
        }
                 
        #endregion       
        
        #region IPatternFragmentLoader Members

        public PatternInstanceElement RootElement
        {
            get { return m_LayoutRoot; }
        }

        public bool UpdateControl()
        {
            // Disposing a control removes it from this Controls collection, so the loop runs
            // backwards to keep the remaining indices valid.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
                this.Controls[i].Dispose();
            this.Controls.Clear();
            LoadControl();
            return true;
        }

        /// <summary>
        /// Nothing to defer while the fragment loads.
        /// </summary>
        public void OnStartLoading()
        {
        }

        public void OnEndLoading()
        {
        }

        /// <summary>
        /// The element passed in becomes the root that every later UpdateControl call rebuilds
        /// from.
        /// </summary>
        public void Load(PatternInstanceElement elem, Jalnora.Packages.Patterns.Custom.IPatternElementFactory factory)
        {
            m_LayoutRoot = elem;
            LoadControl();
        }
        #endregion        
    }
}
