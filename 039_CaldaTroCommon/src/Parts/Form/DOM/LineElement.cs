using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.Form.DOM
{
    /// <summary>
    /// A line drawn on a win form.
    /// </summary>
    [KmwElement(Name = "Line")]
    public class LineElement : FormElement
    {
        internal LineElement()
            : base("FORMLINE")
        { }

        public override RuntimeControlType Type
        {
            get { return RuntimeControlType.CTRL_LINE; }
        }
    }
}
