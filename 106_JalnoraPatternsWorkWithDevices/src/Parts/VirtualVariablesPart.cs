/*
 * Declares the Variables part of the Smart Devices panel as a virtual part; SDPanel serves
 * variables from the panel element instead of this part.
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
    #region SD::Panel Variables

    [Guid("14C4ADE7-53F0-4a56-BDFD-843735B66F47")]
    [KBObjectPartDescriptor("SDVariables",
        "CaldaTro.Common.Resources.Images, VariablesPart",
		typeof(Images),
        Description = "Variables"
    )]
    public class VirtualVariablesPart : VirtualKBObjectPart
    {
        /// <summary>
        /// The part id passed to the base is taken from this class's Guid attribute, so the two
        /// must stay in step.
        /// </summary>
        public VirtualVariablesPart(KBObject kbObject)
			: base(kbObject, typeof(VirtualVariablesPart).GUID)
        { }
 
    }

    #endregion
}
