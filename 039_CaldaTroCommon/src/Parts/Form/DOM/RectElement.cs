using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.Form.DOM
{
    /// <summary>
    /// A rectangle drawn on a win form.
    /// </summary>
    [KmwElement(Name = "Rect")]
    public class RectElement : FormElement
    {
        internal RectElement()
            : base("FORMRECT")
        { }

        public override RuntimeControlType Type
        {
            get { return RuntimeControlType.CTRL_RECT; }
        }
    }
}
