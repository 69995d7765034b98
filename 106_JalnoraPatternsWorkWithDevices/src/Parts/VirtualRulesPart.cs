/*
 * Declares the Rules part of the Smart Devices panel as a virtual part whose source text is read
 * live from the panel element's rules attribute.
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
    #region SD::Panel Rules

    [Guid("1B0A32A3-DE6D-4be1-A4DD-1B85D3741534")]
    [KBObjectPartDescriptor("SDRules",
		"CaldaTro.Common.Resources.Images, RulesPart",
        typeof(Images),
        Description="Rules"
    )]
    public class VirtualRulesPart : VirtualKBObjectPart, ISource
    {
        public VirtualRulesPart(KBObject kbObject)
			: base(kbObject, typeof(VirtualRulesPart).GUID)
        { }

        public string Source
        {
            // Throws if the owning object has no WorkWithDevicesPatternPart. Each read fetches the
            // current attribute value rather than storing a copy.
            get { return KBObject.Parts.Get<WorkWithDevicesPatternPart>().PanelElement.Attributes.GetPropertyValue<string>("rules"); }
            // Assignments are discarded; the rules text can only change through the panel element.
            set { }
        }
    }

    #endregion
}
