/*
 * Declares the Conditions part of the Smart Devices panel as a virtual part, which carries no
 * content of its own.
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
    #region Wwp::Panel Conditions

    [Guid("163F0D8B-D8AC-4db4-8DD4-DE8979F2B5B9")]
    [KBObjectPartDescriptor("SDConditions",
		"CaldaTro.Common.Resources.Images, ConditionsPart",
		typeof(Images),
        Description = "Conditions"
    )]
    public class VirtualConditionsPart : VirtualKBObjectPart
    {
        /// <summary>
        /// The part id passed to the base is this class's Guid attribute, so the two must stay in
        /// step.
        /// </summary>
        public VirtualConditionsPart(KBObject kbObject)
			: base(kbObject, typeof(VirtualConditionsPart).GUID)
        { }
    }

    #endregion
}
