/*
 * Declares the Events part of the Smart Devices panel as a virtual part whose source text is read
 * live from the panel element's events attribute.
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
    #region Wwp::Panel Events

    [Guid("144BD5FF-F918-415b-98E6-ACA44FED84FA")]
    [KBObjectPartDescriptor("SDEvents",
		"CaldaTro.Common.Resources.Images, EventsPart",
 		typeof(Images),
		Description="Events"
    )]
    public class VirtualEventsPart : VirtualKBObjectPart, ISource
    {
        public VirtualEventsPart(KBObject kbObject)
			: base(kbObject, typeof(VirtualEventsPart).GUID)
        { }

        public string Source
        {
            // Throws if the owning object has no WorkWithDevicesPatternPart. Each read fetches the
            // current attribute value, so nothing is cached.
            get { return KBObject.Parts.Get<WorkWithDevicesPatternPart>().PanelElement.Attributes.GetPropertyValue<string>("events"); }
            // Assignments are discarded; the events text can only change through the panel
            // element.
            set { }
        }
    }

    #endregion
}
