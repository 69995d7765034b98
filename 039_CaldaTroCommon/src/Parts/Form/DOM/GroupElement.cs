/*
 * Group container element. It is invalid for Text forms, so converting a form to text removes
 * groups along with their contents.
 */
using System;

using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
namespace CaldaTro.Common.Parts.Form.DOM
{
    [KmwElement(Name = "Group")]
    public class GroupElement : FormContainer
    {
        internal GroupElement()
            : base("FORMGRP")
        { }

        public override CaldaTro.Common.Types.RuntimeControlType Type
        {
            get { return CaldaTro.Common.Types.RuntimeControlType.CTRL_GROUP; }
        }

        public override bool IsValidFor(FormType type)
        {
            return (type != FormType.Text);
        }
    }
}
