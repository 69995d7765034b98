/*
 * Gives the line control a text-mode variant by swapping in LineTextPropertiesAdapter, and
 * supplies a designer whose selection rules forbid resizing from any edge.
 */
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.WinEditor.Controls.Windows;

namespace Jalnora.WinEditor.Controls.Text
{
	public class LineTextControl : WinEditor.Controls.Windows.LineControl
	{
		protected override PropertiesAdapter CreateAdapter()
		{
			return new LineTextPropertiesAdapter(this, m_Properties);
		}
	}

	public class LabelTextControlDesigner : ControlDesigner
	{
		public override System.Windows.Forms.Design.SelectionRules SelectionRules
		{
			get
			{
				SelectionRules rules = base.SelectionRules;
				// Clearing every sizeable flag keeps the other base rules, so the designer offers
				// no resize grips.
				rules &= ~(SelectionRules.BottomSizeable | SelectionRules.TopSizeable | SelectionRules.RightSizeable | SelectionRules.LeftSizeable | SelectionRules.AllSizeable);
				return rules;
			}
		}
	}
}
