using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Jalnora.Common.Controls.Basic
{
    /// <summary>
    /// Defines the designer for the <see cref="LineControl"/> control
    /// </summary>
    public class LineControlDesigner : ControlDesigner
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public LineControlDesigner()
        { }

        /// <summary>
        /// Enables the resizing of the control at design time. This property could be overridden in order to enable the resizing of the control in some direction.
        /// </summary>
        /// <returns>A value from the SelectionRules enumeration that indicates the selection rules that are applied to the component associated with this designer.</returns>
        public override SelectionRules SelectionRules
        {
            get
            {
                // Base rules are returned unchanged, so the line can be moved and resized like any
                // control. A derived designer can mask out directions here.
                SelectionRules sr = base.SelectionRules;
                return sr;
            }
        }
    }
}
