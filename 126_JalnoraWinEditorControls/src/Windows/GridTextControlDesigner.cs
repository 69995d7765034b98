/*
 * Lets designers resize the control only vertically, by removing the left and right sizing handles
 * from the base selection rules.
 */
using System.Windows.Forms.Design;

namespace Jalnora.WinEditor.Controls.Windows
{
	public class GridTextControlDesigner : ControlDesigner
	{
		public override SelectionRules SelectionRules
		{
			get
			{
				SelectionRules retVal = base.SelectionRules;
				retVal &= ~(
							 SelectionRules.LeftSizeable |
							 SelectionRules.RightSizeable
						   );

				return retVal;
			}
		}

	}
}
