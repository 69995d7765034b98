/*
 * Export options that mix two kinds of storage. Hidden internal switches live in plain fields,
 * while the user-facing options live in the inherited property bag, registered under the \General
 * category and read or written by name through typed wrapper properties. ExportExtendedMetadata
 * sits beside them and gathers per-type functions under string keys; each ExportOptions creates
 * one and exposes it for callers to fill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Services
{
	public class ExportOptions : PropertiesObject, IDescriptive
	{
        /// <summary>
        /// Backing fields for internal options that stay outside the property bag, so they never
        /// show up as definitions.
        /// </summary>
        private bool m_ExportMetadataActions = false;
        private bool m_IncludeReferencesDependencies = false;
        private ExportExtendedMetadata m_ExtendedMetadata;

        public ExportOptions()
        {
            // A null SerializationMode means no mode has been chosen.
            this.SerializationMode = null;
            m_ExtendedMetadata = new ExportExtendedMetadata();
        }

        /// <summary>
        /// Starts at Info, the same default ExploreExportOptions uses.
        /// </summary>
        private TraceLevel m_OutputLevel = TraceLevel.Info;

        /// <summary>
        /// Calls the base first so inherited definitions stay, then appends the option definitions,
        /// all under \General. The string names given here must match the names the wrapper
        /// properties below pass to GetPropertyValue and SetPropertyValue.
        /// </summary>
        protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
        {
            base.ExtendObjectPropertyDefinition(propDefinition);

            PropDefinition depType = new PropDefinition("DependencyType", typeof(DependencyType), @"\General");
            depType.DefaultValue = DependencyType.ReferencesTo;

            propDefinition.Add(depType);

            PropDefinition refs = new PropDefinition("References", typeof(DependenciesTypes), @"\General");
            refs.DefaultValue = DependenciesTypes.Minimal;
            refs.DisplayName = "References Type";
            propDefinition.Add(refs);

            PropDefinition includeGxMsgs = new PropDefinition("IncludeGeneXusMessages", typeof(bool), @"\General");
            includeGxMsgs.DefaultValue = false;
            // The display label is built at run time from the product name reported by
            // ProductVersionHelper, so it follows that name.
            includeGxMsgs.AddFlag("FlagDisplayName", "Include " + ProductVersionHelper.Info.ProductName + " Messages");
            propDefinition.Add(includeGxMsgs);

            PropDefinition includeUntrMsgs = new PropDefinition("IncludeUntranslatedMessages", typeof(bool), @"\General");
            includeUntrMsgs.DefaultValue = false;
            propDefinition.Add(includeUntrMsgs);

            PropDefinition skipInternalGuids = new PropDefinition("SkipInternalGuids", typeof(bool), @"\General");
            // Marked non-browsable so property grids hide it. Unlike the other definitions here,
            // it gets no explicit default.
            skipInternalGuids.Attributes = new Attribute[] { new BrowsableAttribute(false) };
            propDefinition.Add(skipInternalGuids);
        }



		/// <summary>
		/// Internal options
		/// </summary>
		#region InternalOptions
		[Browsable(false)]
		public TraceLevel OutputLevel
		{
			get { return m_OutputLevel;  }
			set { m_OutputLevel = value; }
		}

        [Browsable(false)]
        public bool ExportMetadataActions
        {
            get { return m_ExportMetadataActions; }
            set { m_ExportMetadataActions = value; }
        }
        /// <summary>
        /// Read-only. The same instance created in the constructor is kept for the object's life,
        /// and callers add to it through AddMetadata.
        /// </summary>
        public ExportExtendedMetadata ExtendedMetadata
        {
            get { return m_ExtendedMetadata; }
        }
        public bool IncludeReferencesDependencies
        {
            get { return m_IncludeReferencesDependencies; }
            set { m_IncludeReferencesDependencies = value; }
        }

        [Browsable(false)]
        public SerializationMode? SerializationMode
        {
            get;
            set;
        }
		#endregion


		/// <summary>
		/// Returns a new instance on every read, so options taken from Default are never shared.
		/// </summary>
		public static ExportOptions Default { get { return new ExportOptions(); } }


		#region options properties

		/// <summary>
		/// Each wrapper reads and writes the property bag by its string name, so renaming a
		/// definition means changing the name used here too.
		/// </summary>
		public DependencyType DependencyType
		{
			get { return GetPropertyValue<DependencyType>("DependencyType"); }
			set { this.SetPropertyValue("DependencyType", value); }
		}

		public DependenciesTypes References
		{
			get { return GetPropertyValue<DependenciesTypes>("References"); }
			set { this.SetPropertyValue("References", value); }
		}

		public bool IncludeGeneXusMessages
		{
			get { return GetPropertyValue<bool>("IncludeGeneXusMessages"); }
			set { this.SetPropertyValue("IncludeGeneXusMessages", value); }
		}

		public bool IncludeUntranslatedMessages
		{
			get { return GetPropertyValue<bool>("IncludeUntranslatedMessages"); }
			set { this.SetPropertyValue("IncludeUntranslatedMessages", value); }
		}

		public bool ExportKBProperties
		{
			get { return GetPropertyValue<bool>("ExportKBProperties"); }
			set { this.SetPropertyValue("ExportKBProperties", value); }
		}

		public bool ExportSourceChecksum
		{
			get { return GetPropertyValue<bool>("ExportSourceChecksum"); }
			set { this.SetPropertyValue("ExportSourceChecksum", value); }
		}

		public bool ExportAll
		{
			get { return GetPropertyValue<bool>("ExportAll"); }
			set { this.SetPropertyValue("ExportAll", value); }
		}

		public bool SkipInternalGuids
		{
			get { return GetPropertyValue<bool>("SkipInternalGuids"); }
			set { this.SetPropertyValue("SkipInternalGuids", value); }
		}

		// Inherited Export Settings
		/////////////////////////////
		[Browsable(false)]
		public ExportSettings Settings { get; set; }

		#endregion


		#region IDescriptive Properties
		[Browsable(false)]
		public string Type
		{
			get { return "Options"; }
		}

		[Browsable(false)]
		public string Description
		{
			get { return "Export Options"; }
		}

		/// <summary>
		/// Explicit interface implementation, so this member is only reachable through an
		/// IDescriptive reference.
		/// </summary>
		bool IDescriptive.IsReadOnly
		{
			get { return false; }
		}
		#endregion
	}

    /// <summary>
    /// Groups metadata providers first by target type, then by key. Each function is stored as
    /// object, so a reader must cast the value back to Func&lt;T, object&gt; for the type it was
    /// found under.
    /// </summary>
    public class ExportExtendedMetadata
    {
        private Dictionary<System.Type, Dictionary<string, object>> m_extendedMetadata;

        public ExportExtendedMetadata()
        {
            m_extendedMetadata = new Dictionary<System.Type, Dictionary<string, object>>();
        }

        /// <summary>
        /// The inner dictionary for T is created on first use. Dictionary.Add throws
        /// ArgumentException if the same key is added twice for the same T, though the same key may
        /// appear under different types.
        /// </summary>
        public void AddMetadata<T>(string key, System.Func<T, object> func)
        {
            Dictionary<string, object> funcList;
            System.Type type = typeof(T);
            if (!m_extendedMetadata.TryGetValue(type, out funcList))
            {
                funcList = new Dictionary<string, object>();
                m_extendedMetadata.Add(type, funcList);
            }
            funcList.Add(key, func);
        }

        /// <summary>
        /// Hands out the live dictionary, not a copy, so changes made through it alter the stored
        /// providers.
        /// </summary>
        public Dictionary<System.Type, Dictionary<string, object>> Providers
        {
            get { return m_extendedMetadata; }
        }
    }
}
