/*
 * Declares the Layout part of the Smart Devices panel as a virtual part whose descriptor borrows
 * its image resource from the Transaction type.
 */
using System;
using System.Runtime.InteropServices;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Helpers.Builder;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Language;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Objects;
using Jalnora.Patterns.WorkWithDevices.Objects;
namespace Jalnora.Patterns.WorkWithDevices.Parts
{
    #region SD::Panel Layout

    [Guid("1414ED00-8CC4-4f44-8820-4BAF93547173")]
    [KBObjectPartDescriptor("SDLayout",
		"CaldaTro.Common.Resources.Images, LayoutPart",
        typeof(Transaction),
		Description="Layout"
    )]
    public class VirtualLayoutPart : VirtualKBObjectPart
    {
        /// <summary>
        /// The part id passed to the base comes from this class's Guid attribute, so changing one
        /// means changing both.
        /// </summary>
        public VirtualLayoutPart(KBObject kbObject)
			: base(kbObject, typeof(VirtualLayoutPart).GUID) 
        { }
    }

    #endregion
}
