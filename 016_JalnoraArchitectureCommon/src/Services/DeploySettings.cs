/*
 * Build flags for a deploy, fixed at construction, plus a MainObject key that callers may set
 * later and that stays null until they do.
 */
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Services
{
    public class DeploySettings
    {
        public DeploySettings(bool force, bool forceTableCreation)
        {
            ForceBuild = force;
            ForceTableCreation = forceTableCreation;
        }

        public bool ForceBuild
        {
            get;
            private set;
        }

        public bool ForceTableCreation
        {
            get;
            private set;
        }

        public EntityKey MainObject
        {
            get;
            set;
        }
    }
}
