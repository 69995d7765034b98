/*
 * Tab container element. Its pages go with it when a form becomes a Text form, since it is invalid
 * for that type.
 */
using System;

using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
namespace CaldaTro.Common.Parts.Form.DOM
{
    [KmwElement(Name = "Tab")]
    public class TabElement : FormContainer
    {
        internal TabElement()
            : base("FORMTABCTRL")
        { }

        public override CaldaTro.Common.Types.RuntimeControlType Type
        {
            get { return CaldaTro.Common.Types.RuntimeControlType.CTRL_TAB; }
        }

        public override bool IsValidFor(FormType type)
        {
            return (type != FormType.Text);
        }
    }
}
