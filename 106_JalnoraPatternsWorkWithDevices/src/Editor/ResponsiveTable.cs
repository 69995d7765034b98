/*
 * Table control laid out by a ResponsiveLayoutEngine, which it exposes through LayoutEngine and
 * also uses to draw its grid. Painting adds a solid border and dashed guides at the row and column
 * positions the engine holds. SortControls clears the engine's pending row and column changes, and
 * RefreshData writes them into the responsive sizes of the given table element.
 */
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using Jalnora.Architecture.UI.Framework;
using DXWindows = System.Windows.Forms;
using Jalnora.Packages.Patterns.Objects;
using System.Windows.Forms.Design;
using Jalnora.Architecture.UI.Framework.Services;
using System.Security.Policy;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;
using CaldaTro.Common.Types;
using Jalnora.Common.Helpers.Controls;
using Jalnora.Design.Common;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Patterns.WorkWithDevices.ObjectModel;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
    public class ResponsiveTable : Table
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Color cBlue = Color.FromArgb(164, 0, 164);
            Pen p = new Pen(cBlue);
            // Width − 1 and Height − 1 keep the right and bottom edges of the border inside the
            // control.
            e.Graphics.DrawRectangle(p, new Rectangle(0, 0, this.Width - 1, this.Height - 1));

            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            // left counts rows, so each row asks the engine for its own column positions. right
            // holds the previous row's bottom, so each vertical guide spans only its own row
            // before the horizontal line closes that row.
            int left = 0;
            int right = 0;
            foreach (int row in m_LayoutEngine.GetRows())
            {
                foreach (int col in m_LayoutEngine.GetColumns(left++))
                {
                    e.Graphics.DrawLine(p, col, right, col, row);
                }
                right = row;
                e.Graphics.DrawLine(p, 0, row, this.Width, row);
            }
        }

        public override LayoutEngine LayoutEngine
        {
            get { return m_LayoutEngine; }
        }

        private ResponsiveLayoutEngine m_LayoutEngine = new ResponsiveLayoutEngine();
		
		public override string TableType
		{
			get { return "Responsive"; }
		}

        public override void SortControls()
        {
            this.m_LayoutEngine.ClearRowColumnChanges();
        }

        public override void RefreshData(PatternInstanceElement table)
        {
            this.m_LayoutEngine.ApplyRowColumnChangesInResponsiveSizes(table);
        }

		public override object Properties
		{
			get
			{
				return new ControlProperties(Strings.ResponsiveTableType, this);
			}
		}
	}
}
