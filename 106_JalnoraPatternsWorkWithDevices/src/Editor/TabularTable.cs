/*
 * Table control that lays out its children with a TabularLayoutEngine and paints that engine's
 * grid. Painting draws a solid border and dashed lines at the row bottoms and column right edges
 * recorded by the last layout. SetCellSpan stores a control's span in the engine and then asks for
 * a new layout.
 */
using System;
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
	public class TabularTable : Table
	{
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Color cBlue = Color.FromArgb(0, 128, 0);
			Pen p = new Pen(cBlue);
			e.Graphics.DrawRectangle(p, new Rectangle(0, 0, this.Width - 1, this.Height - 1));

			p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			foreach (int row in m_LayoutEngine.GetRows())
				e.Graphics.DrawLine(p, 0, row, this.Width, row);

			// All rows share one set of column edges, so each vertical line runs the full height.
			foreach (int col in m_LayoutEngine.GetColumns(0))
				e.Graphics.DrawLine(p, col, 0, col, this.Height);
		}

		public override LayoutEngine LayoutEngine
		{
			get { return m_LayoutEngine; }
		}
		
		private TabularLayoutEngine m_LayoutEngine = new TabularLayoutEngine();

		public override void SetCellSpan(Control control, int colSpan, int rowSpan)
		{
			this.m_LayoutEngine.SetCellSpan(control, colSpan, rowSpan);
			// Layout runs again for the control with "Span" as the changed property, so the new
			// span takes effect.
			PerformLayout(control, "Span");
		}

		public override string TableType
		{
			get { return "Tabular"; }
		}

		public override object Properties
		{
			get
			{
				return new ControlProperties(Strings.TableType, this);
			}
		}
	}
}
