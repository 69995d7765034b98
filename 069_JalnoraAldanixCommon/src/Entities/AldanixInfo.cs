/*
 * Keeps one KB-wide record of the ALDANIX version string and the source timestamps of the API,
 * languages and themes packages as a stored entity. Every instance takes the same fixed instance
 * Guid, and GetInstance either loads the stored record under that Guid or creates and saves a new
 * one. Numeric version parts are parsed on demand from the dotted version string, and timestamps
 * are kept in UTC on both write and read.
 */
using System;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common;
using Jalnora.Common.Properties;

using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers;

namespace Jalnora.Aldanix.Common.Entities
{
    /// <summary>
    /// PWF information gathered from a KB including PWF 
    /// version, creation dates of API.xpz, languages.xpz, themes.xpz, etc.
    /// </summary>
	[KBEntityDescriptor("AldanixInfo")]
	[Jalnora.Common.Properties.ObjectPropertyDefinition("AldanixInfo", DefinitionLoader = "CaldaTro.Resolvers.AldanixInfoDefinitionLoader, Jalnora.Aldanix.Resolvers")]
    [System.Runtime.InteropServices.Guid("120B8174-FAD9-42f2-8BAF-43834EA19977")]
    public class AldanixInfo : Jalnora.Udm.Framework.Entity
    {
        /// <summary>
        /// Assigns the fixed instance Guid, so every instance refers to the one stored record that
        /// GetInstance looks up.
        /// </summary>
        public AldanixInfo(KBModel model) :
            base(model, typeof(AldanixInfo).GUID)
        {
            this.Name = "ALDANIX Information";
            this.Guid = s_InstanceGuid;
        }

        public static AldanixInfo GetInstance(KBModel model)
        {
            AldanixInfo instance = null;

            Entity entity = model.Objects.GetEntity(s_InstanceGuid);

            if (entity != null)
            {
                instance = new AldanixInfo(model);
                // A fresh instance is filled from the stored entity, so callers get the typed
                // properties.
                AldanixInfo.LoadFrom(instance, entity);
            }

            // First use: no record is stored yet, so a new one is saved at once, letting later
            // calls find it, and is then switched to Query mode.
            if (instance == null)
            {
                instance = new AldanixInfo(model);
                instance.Save();
                instance.Mode = Mode.Query;
            }

            return instance;
        }
        /// <summary>
        /// Returns the numeric version part at pos, counted from zero. For "3.2.1", pos 1 gives 2,
        /// pos 3 gives 0 because there is no fourth part, and a null version also gives 0.
        /// </summary>
        private int GetAldanixVersionPart(int pos)
        {
            string version = AldanixVersion;

            if (version != null)
            {
                String[] parts = version.Split('.');
                if (parts.Length > pos)
                {
                    int part = 0;
                    // TryParse leaves part at 0 on failure, so a non-numeric part yields 0 instead
                    // of throwing.
                    int.TryParse(parts[pos], out part);
                    return part;
                }
            }
            return 0;
        }

        /// <summary>
        /// ALDANIX Version of the KB (major.evolution.upgrade.build).
        /// </summary>
        public string AldanixVersion
        {
            get { return GetPropertyValue<String>("PWFAldanixVersion"); }
            set { this.SetPropertyValue("PWFAldanixVersion", value); this.Dirty = true; }
        }

        /// <summary>
        /// ALDANIX major version of the KB.
        /// </summary>
        public int AldanixMainVersion
        {
            get { return GetAldanixVersionPart(0); }
        }

        /// <summary>
        /// ALDANIX evolution version of the KB.
        /// </summary>
        public int AldanixEvolution
        {
            get { return GetAldanixVersionPart(1); }
        }
		
        /// <summary>
        /// ALDANIX Upgrade version of the KB.
        /// </summary>
        public int AldanixUpgrade
        {
            get { return GetAldanixVersionPart(2); }
        }
        
        /// <summary>
        /// ALDANIX Build version of the KB.
        /// </summary>
        public int AldanixBuild
        {
            get { return GetAldanixVersionPart(3); }
        }
        
        /// <summary>
        /// Source timestamp for API.xpz.
        /// </summary>
        public DateTime ApiXpzTimestamp
        {
            // Values go through ToUniversalTime on write and again on read. A value whose Kind is
            // Unspecified is treated as local time by this conversion.
            get { return GetPropertyValue<DateTime>("PWFApiXpzTimestamp").ToUniversalTime(); }
            set { this.SetPropertyValue("PWFApiXpzTimestamp", value.ToUniversalTime()); this.Dirty = true; }
        }

        /// <summary>
        /// Source timestamp for Languages.xpz.
        /// </summary>
        public DateTime LanguagesXpzTimestamp
        {
            get { return GetPropertyValue<DateTime>("PWFLangsXpzTimestamp").ToUniversalTime(); }
            set { this.SetPropertyValue("PWFLangsXpzTimestamp", value.ToUniversalTime()); this.Dirty = true; }
        }

        /// <summary>
        /// Source timestamp for Themes.xpz.
        /// </summary>
        public DateTime ThemesXpzTimestamp
        {
            get { return GetPropertyValue<DateTime>("PWFThemesXpzTimestamp").ToUniversalTime(); }
            set { this.SetPropertyValue("PWFThemesXpzTimestamp", value.ToUniversalTime()); this.Dirty = true; }
        }

        /// <summary>
        /// Key of the single stored record. Changing it would stop GetInstance from finding
        /// existing records, so it would create a new one.
        /// </summary>
        private static readonly Guid s_InstanceGuid = new Guid("8D9FF883-5DD8-4bfa-B89C-C0409AB1EED7");
    }
}
