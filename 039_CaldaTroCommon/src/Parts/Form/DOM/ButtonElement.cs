#region Using Directives
#endregion

namespace CaldaTro.Common.Parts.Form.DOM
{
    using Jalnora.Common.Helpers.Kmw;

    [KmwElement(Name = "Button")]
    public class ButtonElement : ActionElement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        internal ButtonElement() : base("FORMBTN")
        {
        }

        /// <summary>
        /// Tipo de Control de Run-Time a utilizar 
        /// en Run-Time
        /// </summary>
        public override CaldaTro.Common.Types.RuntimeControlType Type
        {
            // Buttons always generate CTRL_BUTTON and are rejected only on text forms.
            get { return CaldaTro.Common.Types.RuntimeControlType.CTRL_BUTTON; }
        }

        public override bool IsValidFor(FormType type)
        {
            return type != FormType.Text;
        }
    }
}
