/*
 * Holds the settings for a knowledge-base import as a property-bag object whose definitions give
 * each bag-backed option its default, category and display text. Two options also get a resolver:
 * one makes an option's visibility depend on another option, the other makes an option's default
 * depend on another option. Options read through GetPropertyValue live in that bag.
 * AutomaticRollbackOnCancel, OutputLevel, Settings, IdentityType and the table, image and
 * credential options are plain fields or auto-properties outside it, so no definition default or
 * resolver reaches them. Each static preset builds a fresh instance, so a caller may change the
 * one it gets without affecting later ones.
 */
using System;
using Jalnora.Common.Properties;
using System.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using System.ComponentModel;

namespace Jalnora.Architecture.Common.Services
{
	public class ImportOptions: PropertiesObject, IDescriptive
	{
		public enum ImagesOptions
		{
			Overwrite,
			IncrementalIntegration,
		// Names the callers also use (values of their own).
		Override = 1000,
	}

		public enum TableStructureOptions
		{
			None,
			ImportDefaultContent,
		// Names the callers also use (values of their own).
		Replace = 1000,
		SkipEmptyIndices = 1001,
		GuidsOnly = 1002,
	}

		public enum TableIndexOptions
		{
			Overwrite,
			IncrementalIntegration,
			ImportDefaultContent,
			OverwriteEvenDefaultContent,
		// Names the callers also use (values of their own).
		AddMissing = 1000,
		Copy = 1001,
		DeleteMissing = 1002,
		ImportNone = 1003,
		ReplaceAll = 1004,
	}

		public enum ThemeOptions
		{
			Overwrite,
			IncrementalIntegration,
		// Names the callers also use (values of their own).
		MergeAsMuchAsPossible = 1000,
		OnlyStyles = 1001,
		Merge = 1002,
	}

		public enum ThemeClassConflict
		{
			UseExisting,
			UseFromExport,
		// Names the callers also use (values of their own).
		KeepExistingClass = 1000,
		/// <summary>
		/// These aliases share the values of UseExisting and UseFromExport, so CurrentPrevails ==
		/// UseExisting is true and a stored value may be shown under either name.
		/// </summary>
		CurrentPrevails = UseExisting,
		ExportPrevails = UseFromExport,
	}

		public enum LanguageTranslationOptions
		{
			Update,
			Keep,
			ReplaceAll,
		// Names the callers also use (values of their own).
		All = 1000,
		ApplyGxBptAndKeepModifiedTranslations = 1001,
		DontImport = 1002,
		ExcludeProperties = 1003,
		Import = 1004,
		KeepExisting = 1005,
		None = 1006,
		OverrideExisting = 1007,
		OverwriteAll = 1008,
	}

		public enum ObjectIdentityType
		{
			IdentityOnly,
			IdentityOnlyAndAllowSameName,
			IdentityThenName,
			OverwriteIdentityByName,
		// Names the callers also use (values of their own).
		ByGuid = 1000,
		ByName = 1001,
		ByNameAndGuid = 1002,
		Generated = 1003,
		Guid = 1004,
		KBName = 1005,
		KnowledgeBase = 1006,
		OnlyIdentity = 1007,
		ResolveByTypeName = 1008,
		ObjectName = 1009,
	}

		/// <summary>
		/// Makes the ClassConflicts option visible only while ThemeImportBehavior is
		/// IncrementalIntegration; with Overwrite or any other theme value it is hidden.
		/// </summary>
		class ThemeConflictVisibleResolver: IVisibleResolver
		{
			#region IVisibleResolver Members

			public bool IsVisible(IPropertyBag properties)
			{
				return properties.GetPropertyValue<ThemeOptions>("ThemeImportBehavior") == ThemeOptions.IncrementalIntegration;
			}

			/// <summary>
			/// Lists ThemeImportBehavior as the only input IsVisible reads.
			/// </summary>
			public string[] GetDependencies()
			{
				return new string[]{"ThemeImportBehavior"};
			}

			#endregion
		}

		/// <summary>
		/// Supplies the default of AllowCreateModuleObject by copying the current value of
		/// AllowCreateParentObjects, so the module option follows the parent option (true by its
		/// definition) unless it is set on its own.
		/// </summary>
		private class AllowCreateModuleObjectDefaultResolver: IDefaultResolver
		{
			#region IDefaultResolver Members

			public bool GetDefaultValue(IPropertyBag properties, out object value)
			{
				value = properties.GetPropertyValue("AllowCreateParentObjects");
				// Always returns true: every call produces a default.
				return true;
			}

			#endregion

			#region IResolver Members

			public string[] GetDependencies()
			{
				return new string[] { "AllowCreateParentObjects" };
			}

			#endregion
		}

		public const string UPDATE = "Update";
		public const string COMMIT = "Commit";
		public const string IMPORT_KB_INFORMATION = "ImportKBInformation";
		/// <summary>
		/// Takes effect only together with AutomaticBackup; see the AutomaticRollbackOnCancel
		/// getter.
		/// </summary>
		private bool m_AutomaticRollbackOnCancel = true;
		private TraceLevel m_OutputLevel = TraceLevel.Info;
		private ExportSettings m_Settings = new ExportSettings();
		/// <summary>
		/// Imports start with identities overwritten by name unless a caller picks another
		/// IdentityType.
		/// </summary>
		private ObjectIdentityType m_IdentityType = ObjectIdentityType.OverwriteIdentityByName;

		/// <summary>
		/// Sets the table index and image options, which sit outside the bag, to
		/// IncrementalIntegration; TableStructure keeps its zero value, None.
		/// AllowMissingCategories is set to true, the same as its definition default.
		/// </summary>
		public ImportOptions()
		{
			this.TableIndexes = TableIndexOptions.IncrementalIntegration;
			this.ImageOptions = ImagesOptions.IncrementalIntegration;
			this.AllowMissingCategories = true;
		}

		/// <summary>
		/// Extends the base definitions, then adds the eleven options this class reads by name. The
		/// string names here must match those used in the property getters and in both resolvers,
		/// because every lookup is by string.
		/// </summary>
		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition (propDefinition);
			PropDefinition pImportType = new PropDefinition("ImportType", typeof(ImportType), "\\General", "Import Type", "Import Type", ImportType.AllObjects);
			PropDefinition pAutomaticBackup = new PropDefinition("AutomaticBackup", typeof(bool), "\\General", "Automatic Backup", "Automatic Backup", true);
			PropDefinition pLanguageTranslations = new PropDefinition("LanguageTranslations", typeof(LanguageTranslationOptions), "\\General",
				"Language Translations", "Language Translations", 
                LanguageTranslationOptions.Update);
			PropDefinition pRedefineExternalPrograms = new PropDefinition("RedefineExternalPrograms", typeof(bool), "\\General", "Redefine External Programs", "Redefine External Programs", true);
			PropDefinition pThemeImportOptions = new PropDefinition("ThemeImportBehavior", typeof(ThemeOptions), "\\General\\Themes",
				"Theme Import Behavior", "Theme Import Behavior", ThemeOptions.IncrementalIntegration);
			PropDefinition pThemeClassConflict = new PropDefinition("ClassConflicts", typeof(ThemeClassConflict), "\\General\\Themes",
				"Class Conflicts", "Class Conflicts", ThemeClassConflict.UseFromExport);
			// ClassConflicts is shown only under incremental theme integration; see
			// ThemeConflictVisibleResolver.
			pThemeClassConflict.Resolvers.Add(new ThemeConflictVisibleResolver());
			PropDefinition pDefFailIfCantDelete = new PropDefinition("FailIfCantDelete", typeof(bool), "\\General", "Fail if can't delete any object", "Fail if can't delete any object", true);
			// Hidden from property grids; the FailIfCantDelete property also carries
			// Browsable(false).
			pDefFailIfCantDelete.Attributes = new Attribute[]{BrowsableAttribute.No};
			PropDefinition pShowPropertiesErrors = new PropDefinition("ShowPropertiesErrors", typeof(bool), "\\General", "Show Properties Error", "Show Properties Error", false);
			PropDefinition pAllowCreateParentObjects = new PropDefinition("AllowCreateParentObjects", typeof(bool), "\\General", "Allow automatic creation of parent objects", "Allow Create Parent Objects", true);
			// Given no fixed default, because the resolver added next derives it from
			// AllowCreateParentObjects.
			PropDefinition pAllowCreateModuleObject = new PropDefinition("AllowCreateModuleObject", typeof(bool), "\\General", "Allow automatic creation of module object", "Allow Create Module Object");
			pAllowCreateModuleObject.Resolvers.Add(new AllowCreateModuleObjectDefaultResolver());
			PropDefinition pAllowMissingCategories = new PropDefinition("AllowMissingCategories", typeof(bool), "\\General", "Allow Missing Categories", "Allow Missing Categories", true);
			// Defined so the value is defaulted and listed with the others, but hidden from property
			// grids as before.
			pAllowMissingCategories.Attributes = new Attribute[]{BrowsableAttribute.No};

			propDefinition.Add(pImportType);
			propDefinition.Add(pAutomaticBackup);
			propDefinition.Add(pLanguageTranslations);
			propDefinition.Add(pRedefineExternalPrograms);
			propDefinition.Add(pThemeImportOptions);
			propDefinition.Add(pThemeClassConflict);
			propDefinition.Add(pDefFailIfCantDelete);
			propDefinition.Add(pShowPropertiesErrors);
			propDefinition.Add(pAllowCreateParentObjects);
			propDefinition.Add(pAllowCreateModuleObject);
			propDefinition.Add(pAllowMissingCategories);
		}

		public ImportType ImportType
		{
			get{return GetPropertyValue<ImportType>("ImportType");}
			set{SetPropertyValue("ImportType", value);}
		}

		public bool AutomaticBackup
		{
			get{return GetPropertyValue<bool>("AutomaticBackup");}
			set{SetPropertyValue("AutomaticBackup", value);}
		}

		[Browsable(false)]
		public bool AutomaticRollbackOnCancel
		{
			// Rollback on cancel needs a backup. With AutomaticBackup true and the field true this
			// reads true, but with AutomaticBackup false and the field true it reads false.
			get{return AutomaticBackup && m_AutomaticRollbackOnCancel;}
			set{m_AutomaticRollbackOnCancel = value;}
		}

		[Browsable(false)]
		public TraceLevel OutputLevel
		{
			set{m_OutputLevel = value;}
			get{return m_OutputLevel;}
		}

		[Browsable(false)]
		public ExportSettings Settings
		{
			get{return m_Settings;}
			set{m_Settings = value;}
		}

		[Browsable(false)]
		public ObjectIdentityType IdentityType
		{
			get{ return m_IdentityType;}
			set{m_IdentityType = value;}
		}

		public LanguageTranslationOptions LanguageTranslations
		{
			get{return GetPropertyValue<LanguageTranslationOptions>("LanguageTranslations");}
			set{SetPropertyValue("LanguageTranslations", value);}
		}

		public bool RedefineExternalPrograms
		{ 
			get{return GetPropertyValue<bool>("RedefineExternalPrograms");}
			set{SetPropertyValue("RedefineExternalPrograms", value);}
		}

		[Browsable(false)]
		public bool ShowPropertiesErrors
		{
			get{return GetPropertyValue<bool>("ShowPropertiesErrors");}
			set{SetPropertyValue("ShowPropertiesErrors", value);}
		}

		[Browsable(false)]
		public bool AllowMissingCategories
		{
			get{return GetPropertyValue<bool>("AllowMissingCategories");}
			set{SetPropertyValue("AllowMissingCategories", value);}
		}

		[Browsable(false)]
		public bool AllowCreateParentObjects
		{
			get{return GetPropertyValue<bool>("AllowCreateParentObjects");}
			set{SetPropertyValue("AllowCreateParentObjects", value);}		
		}

		[Browsable(false)]
		public bool AllowCreateModuleObject
		{
			get{return GetPropertyValue<bool>("AllowCreateModuleObject");}
			set{SetPropertyValue("AllowCreateModuleObject", value);}		
		}

		public ThemeOptions ThemeImportBehavior
		{
			get{return GetPropertyValue<ThemeOptions>("ThemeImportBehavior");}
			set{SetPropertyValue("ThemeImportBehavior", value);}
		}

		public ThemeClassConflict ClassConflicts
		{
			get{return GetPropertyValue<ThemeClassConflict>("ClassConflicts");}
			set{SetPropertyValue("ClassConflicts", value);}
		}

		[Browsable(false)]
		public bool FailIfCantDelete
		{
			get{return GetPropertyValue<bool>("FailIfCantDelete");}
			set{SetPropertyValue("FailIfCantDelete", value);}
		}

		/// <summary>
		/// Auto-property outside the bag, so its starting value comes from the constructor and not
		/// from a definition.
		/// </summary>
		[Browsable(false)]
		public TableIndexOptions TableIndexes
		{
			get;
			set;
		}

		/// <summary>
		/// Never set by the constructor or any preset, so it stays None until a caller changes it.
		/// </summary>
		[Browsable(false)]
		public TableStructureOptions TableStructure
		{
			get;
			set;
		}

		[Browsable(false)]
		public ImagesOptions ImageOptions
		{
			get;
			set;
		}

		/// <summary>
		/// Null unless a caller sets it; no preset fills it.
		/// </summary>
		public KBUser UserCredentials
		{
			get;
			set;
		}

		public static ImportOptions Default
		{
			get
			{
				return new ImportOptions();
			}
		}

		/// <summary>
		/// Turns off the backup and also the stored rollback flag, so turning AutomaticBackup back
		/// on later does not by itself restore rollback on cancel.
		/// </summary>
		public static ImportOptions NoBackup
		{
			get
			{
				return new ImportOptions()
				{
					AutomaticBackup = false,
					AutomaticRollbackOnCancel = false
				};
			}
		}

		/// <summary>
		/// Builds on NoBackup, so there is no backup or rollback, then switches translations,
		/// themes, table indexes and images to their replacing values and disallows missing
		/// categories. TableStructure stays None, and ClassConflicts keeps its default but is
		/// hidden because themes are set to Overwrite.
		/// </summary>
		public static ImportOptions FullOverwrite
		{
			get
			{
				ImportOptions options = ImportOptions.NoBackup;
				options.LanguageTranslations = LanguageTranslationOptions.ReplaceAll;
				options.ThemeImportBehavior = ThemeOptions.Overwrite;
				options.TableIndexes = TableIndexOptions.Overwrite;
				options.ImageOptions = ImagesOptions.Overwrite;
				options.AllowMissingCategories = false;
				return options;
			}
		}

		#region IDescriptive Members
				
		/// <summary>
		/// These fixed texts describe the object; IsReadOnly below is always false, so the options
		/// stay editable.
		/// </summary>
		[Browsable(false)]
		string IDescriptive.Type
		{
			get{return "Options";}
		}

		[Browsable(false)]
		string IDescriptive.Description
		{
			get{return "Import Options";}
		}
		
		[Browsable(false)]
		bool IDescriptive.IsReadOnly
		{
			get{return false;}
		}
		#endregion
	}
}
