/*
 * Label element, reported as CTRL_TEXT and kept when a form changes to any form type.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.Form.DOM
{
    [KmwElement(Name="Label")]
    public class LabelElement : FormElement
    {
        internal LabelElement()
            : base("FORMTEXT")
        { }

        public override RuntimeControlType Type
        {
            get { return RuntimeControlType.CTRL_TEXT; }
        }

        public override bool IsValidFor(FormType type)
		{
			return true;
		}
    }
}
