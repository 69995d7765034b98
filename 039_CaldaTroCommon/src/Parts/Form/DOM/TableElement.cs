/*
 * Container that generates CTRL_TABLE from the FORMGRP property object and is valid only for
 * Windows forms.
 */
#region Using Directives
using System;
#endregion

namespace CaldaTro.Common.Parts.Form.DOM
{
    public class TableElement : FormContainer
    {
        /// <summary>
        /// Public fields that the constructor leaves unset, so they stay 0 until assigned.
        /// </summary>
        public int Columns;
        public int Rows;

        /// <summary>
        /// Constructor
        /// </summary>
        internal TableElement() : base("FORMGRP")
        {
        }

        /// <summary>
        /// Tipo de Control de Run-Time que genera
        /// </summary>
        public override CaldaTro.Common.Types.RuntimeControlType Type
        {
            get { return CaldaTro.Common.Types.RuntimeControlType.CTRL_TABLE; }
        }

        public override bool IsValidFor(FormType type)
        {
            return type == FormType.Windows;
        }
    }
}
