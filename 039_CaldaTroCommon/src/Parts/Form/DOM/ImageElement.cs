/*
 * Image form element. It reports CTRL_IMAGE and is not valid for Text forms, so the conversion
 * visitor in FormDocument removes it when a form is copied into a text class.
 */
using System;

using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using static Jalnora.Common.Properties.PropertyManager;

using Jalnora.Common.Properties;
using System.Drawing;
using Jalnora.Architecture.Common.Properties;

using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Helpers.Kmw;

namespace CaldaTro.Common.Parts.Form.DOM
{
    [KmwElement(Name = "Image")]
    public class ImageElement : FormElement
    {

        internal ImageElement()
            : base("FORMIMG") 
		{ }

        public override CaldaTro.Common.Types.RuntimeControlType Type
        {
            get { return CaldaTro.Common.Types.RuntimeControlType.CTRL_IMAGE; }
        }

        public override bool IsValidFor(FormType type)
        {
            return (type != FormType.Text);
        }
    }
}
