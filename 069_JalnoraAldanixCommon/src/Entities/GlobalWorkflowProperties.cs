using System;


using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers.UI;

using Jalnora.Architecture.Common.Locations;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Helpers;

using Jalnora.Architecture.Common.Descriptors;

namespace Jalnora.Aldanix.Common.Entities
{
    /// <summary>
    /// A singleton-like entity that serves as a container for properties that apply to 
    /// every activity, validator, event and attribute in the same model.
    /// </summary>
    [System.Runtime.InteropServices.Guid("DDE84E55-3EA8-4dbd-A173-D3B5E9E354D1")]
    [KBEntityDescriptor("GlobalWorkflowProperties")]
    public class GlobalWorkflowProperties : Entity, IDescriptive
    {
        /// <summary>
        /// Every instance gets the same fixed Guid, so the model holds at most one stored settings
        /// record.
        /// </summary>
        public GlobalWorkflowProperties(KBModel model) :
            base(model, typeof(GlobalWorkflowProperties).GUID)
        {
            this.Name = "GlobalWorkflowProperties";
            this.Guid = s_InstanceGuid;
        }
        /// <summary>
        /// Returns the stored settings, or creates and saves a new record on first use. Unlike
        /// AldanixInfo, the new record stays in the mode Save leaves it in.
        /// </summary>
        public static GlobalWorkflowProperties GetInstance(KBModel model)
        {
            GlobalWorkflowProperties instance = null;

            Entity entity = model.Objects.GetEntity(s_InstanceGuid);

            if (entity != null)
            {
                instance = new GlobalWorkflowProperties(model);
                GlobalWorkflowProperties.LoadFrom(instance, entity);
            }

            if (instance == null)
            {
                instance = new GlobalWorkflowProperties(model);
                instance.Save();
            }

            return instance;
        }

        /// <summary>
        /// Empty type text and never read-only, as IDescriptive requires.
        /// </summary>
        public string Type
        {
            get { return ""; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Internal "instance" GUID.
        /// </summary>
        private static readonly Guid s_InstanceGuid = new Guid("D03D7617-DF79-458a-8507-5037929076D7");
    }
}
