/*
 * Presents a model's knowledge base properties, a version model and a list of environments as
 * Kmw-annotated properties so KmwWriter can serialize them. Listeners of EntityPropertiesRequest
 * get a chance to cancel each part before it is written. Environments are filtered when the
 * property is read. Version and Properties go through the nested PropertiesSerializer, which
 * raises the notification and only then falls back to default serialization. Exported parts are
 * logged through an OutputFilter built from the export options' output level.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Tracing;
using Jalnora.Packages.KnowledgeManager.Services.Notifications;
using Jalnora.Packages.KnowledgeManager.Resources;
using Jalnora.Udm.Framework;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.KnowledgeManager.Services.Export
{
    public class KnowledgeBaseExportWrapper
    {
        private readonly KBModel m_Model;
        private KBModel m_VersionProperties;
        private readonly ExportOptions m_Options;
        private IEnumerable<KBModel> m_Environments;
        /// <summary>
        /// Element names passed as IgnoreElementList to the Version property's filter.
        /// </summary>
        private const string KM_VERSION_FILTER = "name,description,user,type";

        public KnowledgeBaseExportWrapper(KBModel model, ExportOptions options)
        {
            m_Model = model;
            m_Options = options;
            Output = new OutputFilter(options.OutputLevel);
            // Starts empty, so Environments yields nothing until it is set.
            m_Environments = new List<KBModel>();
        }

        protected OutputFilter Output { get; set; }

        [KmwElement(UseElementRoot = false, CustomSerializerType = typeof(PropertiesSerializer))]
        public KBProperties Properties
        {
            get { return m_Model.KB.Properties; }
        }

        [KmwElement(CustomPropertyFilterType=typeof(KmwPropertyFilter), IgnoreElementList = KM_VERSION_FILTER, CustomSerializerType = typeof(PropertiesSerializer))]
        public KBModel Version
        {
            get { return m_VersionProperties; }
            set { m_VersionProperties = value; }
        }

        /// <summary>
        /// Returns false when a listener cancels. Version is notified only when set, and Properties
        /// only when the ExportKBProperties option is true. In every other case nothing is written
        /// and true is returned, so with that option off the KB properties are left out without any
        /// signal.
        /// </summary>
        private class PropertiesSerializer : KmwDefaultSerializer
        {
            public override bool Serialize(object container, string property, Type propertyType, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
            {
                bool result = true;
                bool serializeAsDefault = false;
                KnowledgeBaseExportWrapper s = container as KnowledgeBaseExportWrapper;
                if (s != null)
                {
                    if (property == "Version" && s.Version != null)
                    {
                        result = s.OnEnvironmentRequest((KBModel)value);
                        serializeAsDefault = result;
                    }
                    else if (property == "Properties" && s.m_Options.GetPropertyValue<bool>("ExportKBProperties"))
                    {
                        result = s.OnKBPropertiesRequest(((KBProperties)value).KB);
                        serializeAsDefault = result;
                    }
                }

                if (serializeAsDefault)
                {
                    // The custom serializer type is cleared only for the base call and restored
                    // afterwards, so the shared options still name this serializer for later uses.
                    // The result is false if either the notification or the base serialization
                    // fails.
                    Type custSerializerType = options.CustomSerializerType;
                    options.CustomSerializerType = null;
                    result = (base.Serialize(container, property, propertyType, value, writer, options, context) && result);
                    options.CustomSerializerType = custSerializerType;
                }
                return result;
            }
        }

        [KmwCollection]
        public IEnumerable<KBModel> Environments
        {
            get { 
                // Reading this property raises one notification per environment; an environment
                // whose notification is cancelled is left out of the result.
                List<KBModel> requested = new List<KBModel>();
                foreach (KBModel env in m_Environments){
                    if (OnEnvironmentRequest(env))
                        requested.Add(env);
                }
                return requested;
            }
            set { m_Environments = value; }
        }

        public event EventHandler<EntityStatusArgs> EntityPropertiesRequest;

        /// <summary>
        /// The export line is logged even without listeners. Listeners receive a null sender and
        /// can set Cancel, which makes this return false; with no listeners the environment is
        /// always included.
        /// </summary>
        protected bool OnEnvironmentRequest(KBModel environment)
        {
            Output.AddLine(Messages.FormatExportingObject(environment.GetFullName()));
            if (EntityPropertiesRequest != null)
            {
                // Send a notification "KM is loading the full environment properties (Version)"
                EntityStatusArgs args = new EntityStatusArgs(environment.KB, EntityStatus.SearchingReferences, environment);
                EntityPropertiesRequest(null, args);
                return !args.Cancel;
            }
            return true;
        }

        /// <summary>
        /// Unlike OnEnvironmentRequest, the output line is logged only when there is a listener.
        /// The args carry an empty Guid and a fixed label instead of an entity.
        /// </summary>
        protected bool OnKBPropertiesRequest(KnowledgeBase kb)
        {
            if (EntityPropertiesRequest != null)
            {
                Output.AddLine(Messages.FormatExportingObject("Knowledge Base Properties"));
                EntityStatusArgs args = new EntityStatusArgs(kb, EntityStatus.SearchingReferences, "KB Properties", Guid.Empty, null);
                EntityPropertiesRequest(null, args);
                return !args.Cancel;
            }
            return true;
        }
    }
}
