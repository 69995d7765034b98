/*
 * Placeholder designer control for a horizontal rule. It has no child controls and paints a single
 * black line across its vertical middle.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	[Designer(typeof(TableChildControlDesigner))]
	public class HorizontalRuleBox : UserControl, ILayoutControl, ILayoutCustomProperties
	{
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// Integer division puts the line on row 10 when the height is 21.
			int y = Height / 2;
			e.Graphics.DrawLine(Pens.Black, 0, y, Width, y);
		}

		//
		// ILayoutControl members
		//

		public string CellChildName
		{
			get { return "horizontalrule"; }
		}

		public string CustomAttributeFromValue
		{
			get { return null; }
		}

		public void Initialize(PatternInstanceElement elem)
		{
		}

		/// <summary>
		/// Only Tag is set, since nothing drawn depends on the element.
		/// </summary>
		public void LoadItem(PatternInstanceElement item)
		{
			Tag = item;
		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{
		}

		public Object Properties
		{
			// Each read creates a new ControlProperties wrapper around this control.
			get { return new ControlProperties(CaldaTro.UI.Resources.Strings.HorizontalRule, this); }
		}
	}
}
