using System;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.KnowledgeManager.Services.ExportItems
{
    /// <summary>
    /// Export item for environment properties. Environments are no longer
    /// Konstructs, but the import/export mechanism is still the same.
    /// </summary>
    internal class EnvironmentItem : EntityItem, IExportItemSaveObserver
    {
        private DateTime? m_VersionDate;
        private EventHandler<EntityStatusArgs> m_AfterSaveHandler;

        /// <summary>
        /// Local environment under which the properties if this item should be applied.
        /// </summary>
        private KBModel m_LocalEnvironment;

        public EnvironmentItem(XmlReader navig, KMFileInfo kminfo)
            : base(navig, typeof(KBModel).GUID, kminfo)
        {
            ReadPropertiesFromNavigator();
        }

        private void ReadPropertiesFromNavigator()
        {
            try
            {
                // A version date that fails to parse is logged and becomes DateTime.MinValue
                // instead of failing the whole item.
                KMString str = new KMString(Navigator.GetAttribute("versionDate", String.Empty));
                TypeConverter converter = TypeDescriptor.GetConverter(typeof(DateTime));
                m_VersionDate = (DateTime)converter.ConvertFrom(str);
            }
            catch (FormatException e)
            {
                //On native server this is being thrown, when created
                //on ASBuilder. We'll work around it now...
                ExceptionManager.LogException(e);
                m_VersionDate = DateTime.MinValue;
            }
            User = Navigator.GetAttribute("user", string.Empty);
            Checksum = Navigator.GetAttribute("checksum", string.Empty);
            ServerChecksum = Navigator.GetAttribute("server_checksum", string.Empty);
        }

        /// <summary>
        /// Clone copies names, guid, user and navigator but not Content, checksums or the version
        /// date.
        /// </summary>
        private EnvironmentItem(EnvironmentItem item)
            : base(null, typeof(KBModel).GUID, item.Name, item.Guid.ToString(), item.ImportFileInfo)
        {
            User = item.User;

            //Important! Create a separate navigator for this item.
            //Otherwise moving its inner navigator will move
            //the original navigator, affecting all other evaluated
            //clones.
            Navigator = item.Navigator.Clone();
        }

        protected EnvironmentItem(XmlReader navig, Guid type, string name, KMFileInfo kminfo)
            : base(navig, type, name, (navig == null) ? null : navig.GetAttribute("guid"), kminfo) 
        {
            if (navig != null)
            {
                ReadPropertiesFromNavigator();
            }
        }

        /// <summary>
        /// The environment this item's properties go to (the knowledge manager service reads it).
        /// </summary>
        internal KBModel LocalEnvironment
        {
            get { return GetEnvironment(); }
        }

        /// <summary>
        /// Gets the environment to which this item belongs.
        /// </summary>
        protected virtual KBModel GetEnvironment()
        {
            if (m_LocalEnvironment == null)
            {
                //Create the appropriate environment to import into, or switch to 
                //it if it already exists
                foreach (KBModel curr in Model.Environment.Models)
                {
                    if (curr.Guid == Guid)
                    {
                        m_LocalEnvironment = curr;
                        break;
                    }
                    else if (String.Compare(curr.Name, Name, true) == 0)
                        m_LocalEnvironment = curr;
                }

                // A new environment is needed when nothing matched, or when only the name matched
                // while identities are compared by guid.
                if (m_LocalEnvironment == null 
                    || (m_LocalEnvironment.Guid != Guid && Import.Options.IdentityType == ImportOptions.ObjectIdentityType.ByGuid))
                {
                    // Issue 2199. Bug found when importing the KM into a different model.
                    // If the environment with the same name is not found:

                    bool hasMatched = false;
                    if (m_LocalEnvironment == null)
                    {
                        // Before creating one, a top-level environment model with the same guid is
                        // reused.
                        Entity curEntity = Model.KB.GetEntity(Guid);
                        if (curEntity != null && curEntity.Type == typeof(KBModel).GUID)
                        {
                            KBModel curModel = KBModel.Get(Model.KB, curEntity.Key);
                            if (curModel != null && curModel.ParentModel == null && curModel.Type == ModelType.Environment)
                            {
                                m_LocalEnvironment = curModel;
                                hasMatched = true;
                            }
                        }
                    }

                    if (!hasMatched)
                    {
                        // Lookup for the entity with the same GUID in the KB and if found in KB try to update it		
                        // otherwise create new one.
                        m_LocalEnvironment = Model.KB.CreateModel(Name);
                        ((Entity)m_LocalEnvironment).Guid = (Guid);
                        m_LocalEnvironment.Type = (ModelType.Environment);
                    }

                    //We do this unconditionally, because we can have a model that's been created but never saved (e.g. import this KM twice)
                    ((Model)m_LocalEnvironment).ParentModel = Model.Environment.DesignModel;
                }

                // Properties are applied once per item, when the environment is first resolved and
                // cached.
                ReadProperties(m_LocalEnvironment);
            }
            return m_LocalEnvironment;
        }

        protected void ResetExportablePropertiesOnly(PropertiesObject propObj)
        {
            KnowledgeManagerService.Service.ResetExportablePropertiesOnly(propObj);
        }

        internal void ReadProperties(KBModel environment)
        {
            // Exportable properties are reset before reading, so values absent from the package do
            // not survive from the previous state.
            ResetExportablePropertiesOnly(environment);
            if (User != null)
                environment.UserName = User;

            KnowledgeManagerService.Service.ImportInModel(Model, Navigator, environment, InternalOutput, GetIgnoredProperties(), Import.Options);
        }

        protected string[] GetIgnoredProperties()
        {
            //When creating a new environment, or when updating an environment fetched from the master
            //design model, the following properties are not imported
            if (BaseOperation == ExportItemOperation.New)
            {
                return new string[] { 
					"LinkedVersion",
					"RemoteVersion",
					"RemoteVersionId",
					"FixedObjectsVersionDates",
					"IntegratedSecurityAdministratorUserName",
					"IntegratedSecurityAdministratorUserPassword",
					"IntegratedSecurityConnectionUserName",
					"IntegratedSecurityConnectionUserPassword" };
            }
            return new string[0];
        }

        public override void Save()
        {
            var env = GetEnvironment();
            // The temporary property is removed in finally so it never remains on the environment
            // after a failed save.
            env.SetPropertyValue("TEMP_OVERRIDE_MODEL", Model); //Required for reference resolver optimization
            try
            {
                env.Save();
            }
            finally
            {
                env.ResetProperty("TEMP_OVERRIDE_MODEL");
            }

            if (m_AfterSaveHandler != null)
            {
                m_AfterSaveHandler(this, new EntityStatusArgs(BaseModel.KB, EntityStatus.Updated, env));
            }

            // Errors collected while reading or saving fail the item; otherwise its messages are
            // added to the import output.
            if (Output.HasErrors)
                throw new Exception(Output.ErrorText);
            Import.Output.AddAll(Output, false);
            // Warnings mark the item Updated, a clean save marks it New.
            Status = InternalOutput.HasWarnings ? KBObjectStatus.Updated : KBObjectStatus.New;
        }

        public string Name { get { return ObjectName; } }

        protected override string TypeName
        {
            get { return Jalnora.Packages.KnowledgeManager.Resources.Messages.KBEnvironmentProperties; }
        }

        public override bool IsNull() { return true; }

        public override bool IsFullLoaded() { return true; }

        public override IExportItem Clone()
        {
            return new EnvironmentItem(this);
        }

        public override bool IsActive(KBModel model)
        {
            throw new InvalidOperationException();
        }

        public override int VersionId
        {
            get
            {
                return GetEnvironment().VersionId;
            }
        }

        public override DateTime? LastUpdate
        {
            get
            {
                throw new InvalidOperationException();
            }
        }

        public override DateTime? VersionDate
        {
            get
            {
                return m_VersionDate;
            }
        }

        /// <summary>
        /// Local checksum of the exported file. Only set when 
        /// ChecksumMode.SingleChecksum
        /// </summary>
        public override string Checksum { get; set; }

        /// <summary>
        /// Previous upload checksum, as shown in the processed file. Only used for
        /// comparison by the checksum comparer
        /// </summary>
        internal string ServerChecksum { get; set; }

        public string User { get; set; }

        public override Jalnora.Udm.Framework.EntityKey Key
        {
            get { return GetEnvironment().Key; }
        }

        public override void Restore()
        {

        }

        public void SetAfterSaveHandler(EventHandler<EntityStatusArgs> handler)
        {
            m_AfterSaveHandler = handler;
        }

        public override KBObject Object
        {
            get { return GetEnvironment().GetAs<KBObject>(); }
        }
    }
}
