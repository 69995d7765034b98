/*
 * Event data for build events: the platform descriptor and target model, plus a settable Cancel
 * flag in the derived class.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.Services;

namespace Jalnora.Aldanix.Common.Events
{
    public class AldanixBuildEventArgs : System.EventArgs
    {
        public PlatformDescriptor PlatformDescriptor { get; set; }
        public KBModel TargetModel { get; set; }
    }
    public class AldanixBuildCancelEventArgs : AldanixBuildEventArgs
    {
        public bool Cancel { get; set; }
    }
}
