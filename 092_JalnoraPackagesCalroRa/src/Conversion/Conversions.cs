/*
 * Gathers one-shot knowledge base conversions. Each is an IConversion with a fixed Id, an optional
 * progress Message, and an Execute that walks the knowledge base's models or versions, rewrites
 * properties, parts or objects, saves them and reports success as a bool. Most conversions pick
 * models by ModelType, either user models or the model of models, and several check whether a
 * property is still at its default before overwriting it. Where saves must pass read-only or
 * no-design restrictions, the code raises model.AllowSaveInReadOnly or passes save preferences,
 * and resets such flags in finally blocks. Several conversions log errors and return false, while
 * the others let exceptions leave Execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnora.Udm.Framework;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Tracing;
using Jalnora.Architecture.Common.Services;
using Jalnora.Packages.CalroRa.Resources;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Guids;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Themes.Helpers;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common;
using Jalnora.Common.Exceptions;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using System.Xml;
using Jalnora.Architecture.Language.Parsing.Sources;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Udm.Framework.References;
using Jalnora.Architecture.Common.Errors;
using CaldaTro.Common.Variables;
using System.IO;
using CaldaTro.Common.Types;
using Convert = System.Convert;
using TimeZone = CaldaTro.Common.CustomTypes.TimeZone;

namespace Jalnora.Packages.CalroRa.Conversion
{
	#region Versions 9.0

	#region GeneratorCategoryDefaultTypes

	/// <summary>
	/// Sets the DefaultType of each generator category used by the three listed generator types to
	/// that generator type's own integer value, working only on models of type ModelOfModels.
	/// </summary>
	internal class GeneratorCategoryDefaultTypes : IConversion
	{
		public const string ID = "GENERATOR_CATEGORY_DEFAULT_TYPES";

		public string Id
		{
			get { return ID; }
		}

		public string Message
		{
			get { return null; }
		}

		public bool Execute(KnowledgeBase kb)
		{
			// creo una lista que no requiere la inclusion de las referencias
            List<KBModel> models = new List<KBModel>(kb.Models);

			foreach (KBModel model in models)
			{
                // Environments are read only from ModelOfModels models, through their GxModel
                // view.
                if (model.Type == ModelType.ModelOfModels)
				{
					foreach (GxEnvironment env in model.GetAs<GxModel>().Environments)
					{
						GeneratorType genType = env.GeneratorType;
						// Environments with any other generator type match no case, so they fall
						// through the switch unchanged.
						switch (genType)
						{
							case GeneratorType.Java:
							case GeneratorType.WCF:
							case GeneratorType.WCFProxy:
								GeneratorCategory cat = env.EnvironmentCategory;
								// The category stores the enum's underlying integer, so its
								// default type equals the generator type of the environment that
								// pointed to it.
								cat.DefaultType = (int)genType;
								cat.Save(new KBObjectSavePreferences() { AllowSaveInNoDesign = true });
								break;
						}
					}
				}
			}
			return true;
		}
        public bool IsNeededFrom90 { get { return false; } }
	}

	#endregion

	#region EnvironmentPropertyWebFormDefaults

	/// <summary>
	/// Writes the Default values of both web form rendering and web form editor properties on user
	/// models.
	/// </summary>
	internal class EnvironmentPropertyWebFormDefaults : IConversion
	{
		public const string ID = "ENVIRONMENT_PROPERTY_WEBFORMDEFAULTS";

		public string Id
		{
			get { return ID; }
		}

		public string Message
		{
			get { return null; }
		}

		public bool Execute(KnowledgeBase kb)
		{
            List<KBModel> models = new List<KBModel>(kb.Models);
			foreach (KBModel model in models)
			{
				if (model.Type == ModelType.UserModel)
				{
					// If either property is still at its default, both are written, so a user-set
					// value on the other one is replaced too; e.g. WebFormDefaults at default and
					// DefaultWebFormEditor customised ends with both at Default.
					if (model.IsPropertyDefault("WebFormDefaults") || model.IsPropertyDefault("DefaultWebFormEditor"))
					{
						model.SetPropertyValue("WebFormDefaults", WebViewerRenderingDefaults.Default);
						model.SetPropertyValue("DefaultWebFormEditor", WebFormEditorDefaults.Default);
						// The model is saved only when something was written, once per model.
						model.Save();
					}
				}
			}
			return true;
		}
        public bool IsNeededFrom90 { get { return false; } }
	}

	#endregion

	#region RemoveModulesFromAttsTablesFiles

    /// <summary>
    /// Detaches attributes, tables, wiki files and indexes from their parent in every knowledge
    /// base version by setting Parent to null and saving each object.
    /// </summary>
    internal class RemoveModulesFromAttsTablesFiles : IConversion
    {
        /// <summary>
        /// Type GUIDs processed for each version, in this order; objects of other types keep their
        /// parent.
        /// </summary>
        private Guid[] ToFixGuids = new Guid[] {   typeof(Table).GUID, 
                                                   typeof(CaldaTro.Common.Objects.Attribute).GUID, 
                                                   typeof(CaldaTro.Common.Wiki.WikiFileKBObject).GUID,
                                                   typeof(Index).GUID
                                               };

        /// <summary>
        /// Indexes whose Table is null are skipped; every other object passes.
        /// </summary>
        private static bool IsValidObject(KBObject obj)
        {
            if (obj is Index)
            {
                Index ind = obj as Index;
                return ind.Table != null;
            }
            return true;
        }

        #region IConversion Members

        public string Id
        {
            get { return "RemoveModulesFromAttsTablesFiles"; }
        }

        public string Message
        {
            get { return Messages.RemoveModulesFromAttsTablesFiles; }
        }

        public bool Execute(Jalnora.Architecture.Common.Objects.KnowledgeBase kb)
        {
            bool ok = true;
            try
            {
                // GetAll is called with true and each version's ModelVersion is processed; the
                // version name is written first so the per-object lines appear under it.
                foreach (KBVersion version in KBVersion.GetAll(kb, true))
                {
                    CommonServices.Output.AddLine(version.Name);
                    // ok &= keeps every type running after one fails, while any single failure
                    // makes the whole result false; e.g. true, false, true, true yields false.
                    foreach (Guid guid in ToFixGuids)
                        ok &= FixType(version.ModelVersion, guid);
                }
            }
            catch (Exception ex)
            {
                // Reached only by an exception outside the per-object handler, such as one from
                // enumerating versions, which ends all remaining work.
                TraceManager.Error("Could not fix object's parent (module)", ex);
                ok = false;
            }
            return ok;
        }
		
        /// <summary>
        /// Walks the objects of one type that currently have a parent, clears the parent and saves;
        /// a failed save is traced, makes the result false and the loop carries on.
        /// </summary>
        private bool FixType(KBModel model, Guid type)
        {
            bool ok = true;
            string fullName;

            foreach (KBObject obj in model.Objects.GetAll(type).Where(obj => obj.Parent != null))
            {
                if (IsValidObject(obj))
                {
                    // fullName is taken before the change so the trace message can still name the
                    // object if the save throws.
                    fullName = obj.GetFullName();
                    try
                    {
                        CommonServices.Output.AddLine(Messages.FormatCreatingObjectThemeClassesCrossReferences(fullName));
                        obj.Parent = null;
                        obj.Save(new KBObjectSavePreferences() { AllowSaveInNoDesign = true, SkipChecksum = true });
                    }
                    catch (Exception ex)
                    {
                        TraceManager.Error("Could not fix " + fullName + " parent (module)", ex);
                        ok = false;
                    }
                }
            }

            return ok;
        }

        public bool IsNeededFrom90
        {
            get { return false; }
        }

        #endregion
    }

	#endregion

	#region ThemeColorsCrossReference

	/// <summary>
	/// Replaces knowledge base level color category entities with ThemeColor objects in each user
	/// model, then marks every theme's styles dirty and resaves the theme.
	/// </summary>
	internal class ThemeColorsCrossReference : IConversion
	{
		/// <summary>
		/// Holds one color category entity's name and id, plus a GUID built once from the
		/// ThemeColor class and the name, so every model gets that same GUID for the color.
		/// </summary>
		private class ColorValues
		{
			private string m_Name;
			private int m_Id;
			private Guid m_Guid;

			public ColorValues(Entity e)
			{
				m_Name = e.Name;
				m_Id = e.Id;
				m_Guid = GuidHelper.Create(ObjClass.ThemeColor, e.Name, false);
			}

			/// <summary>
			/// Creates the color only when the model has none with that name, so an existing object
			/// is left alone; the new object takes the stored GUID and is saved with the entity's
			/// id as HeaderId.
			/// </summary>
			public void ExecuteOnModel(KBModel model)
			{
				if (CaldaTro.Common.Objects.ThemeColor.Get(model, m_Name) == null)
				{
					KBObject colorObj = CaldaTro.Common.Objects.ThemeColor.Create(model, m_Name);
					colorObj.Guid = m_Guid;
					colorObj.Save(new KBObjectSavePreferences() { HeaderId = m_Id });
				}
			}
		}

		#region IConversion Members

		public string Id
		{
			get { return "ThemeColorsCrossReferences"; }
		}

		public string Message
		{
			get { return Messages.SavingThemeColorsCrossReference; }
		}

		public bool Execute(KnowledgeBase kb)
		{
			bool hasError = false;
			List<ColorValues> list = new List<ColorValues>();
			// Each entity's values are copied into a ColorValues before Delete, so they stay
			// available for every model processed afterward.
			foreach (Entity entity in kb.GetEntitiesByType(typeof(ColorCategory).GUID))
			{
				list.Add(new ColorValues(entity));
				entity.Delete();
			}

			foreach (KBModel model in kb.Models.Where(m => m.Type == ModelType.UserModel))
			{
				// Read-only saving is allowed only while this model is processed and is switched
				// back off in finally, even after an exception.
				model.AllowSaveInReadOnly = true;
				try
				{
					// All colors are created before the themes are saved.
					foreach (ColorValues color in list)
						color.ExecuteOnModel(model);

					ExecuteOnModel(model);
				}
				catch (Exception ex)
				{
					// A failure is logged and the loop moves on; the result becomes false but the
					// remaining models are still processed.
					ExceptionManager.LogException(ex);
					CommonServices.Output.AddErrorLine(ex);
					hasError = true;
				}
				finally
				{
					model.AllowSaveInReadOnly = false;
				}
			}

			return !hasError;
		}

		/// <summary>
		/// Each theme is saved after its ThemeStyles are marked dirty and flagged as converting
		/// through ThemeEntitiesHelper.
		/// </summary>
		private static void ExecuteOnModel(KBModel model)
		{
			foreach (Theme theme in Theme.GetAll(model))
			{
                theme.ThemeStyles.Dirty = true;
                CaldaTro.Common.Objects.Themes.Helpers.ThemeEntitiesHelper.SetConvertingTheme(theme.ThemeStyles, true);
				theme.Save();
			}
		}

		public bool IsNeededFrom90
		{
			get { return false; }
		}

		#endregion
	}

	#endregion

	#region MoveSecurityPropertiesToEnvironment

	/// <summary>
	/// Copies three security settings from the environment named by the model's ReorgEnvironment
	/// property onto the model itself.
	/// </summary>
	public class MoveSecurityPropertiesToEnvironment : IConversion
    {
        /// <summary>
        /// Entity subclass used only to read another entity's raw serialized bytes: its
        /// DeserializeData keeps the bytes as they are instead of parsing them.
        /// </summary>
        private class DummyEntity : Entity
        {
            private byte[] m_Data;
            private DummyEntity(Entity e) : base(e.Model, e.Type) { }

            protected override void DeserializeData(byte[] data)
            {
                m_Data = data;
            }

            /// <summary>
            /// Builds a DummyEntity with the source's model and type, loads it from the source
            /// entity and forces deserialization, which routes the stored bytes into m_Data.
            /// </summary>
            public static byte[] GetData(Entity entity)
            {
                DummyEntity de = LoadFrom<DummyEntity>(new DummyEntity(entity), entity);
                de.EnsureDeserialization();
                return de.m_Data;
            }
        }

        private const string MOVE_SECURITY_PROPS_TO_ENVIRONMENT = "MOVE_SECURITY_PROPERTIES_TO_VERSION";
        public string Id { get { return MOVE_SECURITY_PROPS_TO_ENVIRONMENT; } }

        public string Message { get { return null; } }

        public bool Execute(KnowledgeBase kb)
        {
            // Every model is visited regardless of type; a model whose ReorgEnvironment is null is
            // skipped.
            foreach (KBModel model in kb.Models)
            {
                GxEnvironmentReference reorgEnvRef = model.GetPropertyValue<GxEnvironmentReference>("ReorgEnvironment");
                if (reorgEnvRef != null)
                {
                    int environmetCategoryId = reorgEnvRef.Id;
                    EnvironmentsPart envPart = model.Parts.Get<EnvironmentsPart>();
                    // The environments part's raw bytes are turned into a string and parsed as
                    // XML.
                    string envsXmlData = Jalnora.Common.Helpers.Convert.ToString(DummyEntity.GetData(envPart));
                    XmlDocument envsDoc = new XmlDocument();

                    envsDoc.LoadXml(envsXmlData);
                    // Selects the Properties node of the environment whose Category attribute
                    // equals the reference id; e.g. id 3 gives /Environments/Environment[@Category
                    // = 3]/Properties.
                    XmlNode envPropNode = envsDoc.SelectSingleNode(string.Format("/Environments/Environment[@Category = {0}]/Properties", environmetCategoryId));
                    // Finds the Property child whose Name element equals the given name and copies
                    // its Value text onto the model; when no such property exists the model's
                    // value is left as it was.
                    Action<string> modifySetting = delegate(string propName)
                    {
                        XmlNode node = envPropNode.SelectSingleNode(string.Format("Property[Name = '{0}']/Value", propName));
                        if (node != null)
                        {
                            model.SetPropertyValue(propName, node.InnerText);
                        }
                    };
                    modifySetting("USE_ENCRYPTION");
                    modifySetting("HTTP_PROTOCOL");
                    modifySetting("WEB_SECURITY_LEVEL");
                    // Saved once after all three settings, even when none of them was found.
                    model.Save();
                }
            }
            return true;
        }
        public bool IsNeededFrom90 { get { return false; } }
    }

	#endregion

    #region ThemeClassesCrossReference

    /// <summary>
    /// Rebuilds theme class cross references in each user model by resaving themes and objects of
    /// the listed kinds, deleting custom theme style entities and marking the theme class info as
    /// pending conversion.
    /// </summary>
    internal class ThemeClassesCrossReference : IConversion
	{
		/// <summary>
		/// Object class GUIDs whose objects are resaved after the themes.
		/// </summary>
		private static readonly Guid[] s_SDObjects = new Guid[]
		{
			ObjClass.SDPanel,
			ObjClass.WorkWithDevices,
			ObjClass.Dashboard
		};

		#region IConversion Members

		public string Id
		{
			get { return "ThemeElementsCrossReferences"; }
		}

		public string Message
		{
			get { return Messages.CreatingSDThemeClassesCrossReference; }
		}

		public bool Execute(KnowledgeBase kb)
		{
			bool hasError = false;
			foreach (KBModel model in kb.Models.Where(m => m.Type == ModelType.UserModel))
			{
				model.AllowSaveInReadOnly = true;
				try
				{
					ExecuteOnModel(model);
				}
                catch (Exception ex)
                {
                    // A failure ends only this model's work; the other user models are still
                    // processed and the result becomes false.
                    ExceptionManager.LogException(ex);
                    CommonServices.Output.AddErrorLine(ex);
                    hasError = true;
                }
				finally
				{
					model.AllowSaveInReadOnly = false;
				}
			}
			return !hasError;
		}

		/// <summary>
		/// Steps in order: update theme entities from the schema, resave themes, resave each listed
		/// object kind, delete every CustomThemeStyleEntity, stamp ThemeClassesInfo, then reset
		/// object caches. The entities are deleted only after all resaves have run.
		/// </summary>
		private static void ExecuteOnModel(KBModel model)
		{
			CommonServices.Output.AddLine(Messages.FormatProcessingVersion(model.KBVersion.Name));
			ThemeEntitiesHelper.UpdateFromSchema(model);
			foreach (Theme theme in Theme.GetAll(model))
				ConvertObject(theme);

			foreach (Guid sd in s_SDObjects)
			{
				foreach (KBObject obj in model.Objects.GetAll(sd))
					ConvertObject(obj);
			}
			foreach (Entity toDeleteEntity in model.Objects.GetAllEntities(typeof(CustomThemeStyleEntity).GUID))
				toDeleteEntity.Delete();

			ThemeClassesInfo info = ThemeClassesInfo.GetInstance(model);
			if (info != null)
			{
				// Skipped when the model has no ThemeClassesInfo; otherwise the pending flag is
				// set with a UTC timestamp and saved.
				info.PendingConversion = true;
				info.ConversionTimestamp = DateTime.UtcNow;
				info.Save();
			}

			// When Objects does not implement IKBModelObjectsConfiguration, the cast gives null
			// and no cache is reset.
			IKBModelObjectsConfiguration config = model.Objects as IKBModelObjectsConfiguration;
			if (config != null)
				config.ResetCaches();
		}

		/// <summary>
		/// Themes are saved with dirty, converting styles and then their version-independent output
		/// is saved; any other object gets a forced save that skips validation and creates a new
		/// version. The save output is added to the general output.
		/// </summary>
		private static void ConvertObject(KBObject obj)
		{
			try
			{
				CommonServices.Output.AddLine(Messages.FormatCreatingObjectThemeClassesCrossReferences(obj.GetFullName()));
				Theme theme = obj as Theme;
				if (theme != null)
				{
					theme.ThemeStyles.Dirty = true;
                    CaldaTro.Common.Objects.Themes.Helpers.ThemeEntitiesHelper.SetConvertingTheme(theme.ThemeStyles, true);
					theme.Save();
					theme.SaveVersionIndependentOutput(1700, 0, null, null);
				}
				else
				{
					KBObjectSavePreferences prefs = new KBObjectSavePreferences();
					prefs.ForceSave = true;
					prefs.SkipValidation = true;
					prefs.CreateNewVersion = true;
					obj.Save(prefs);
				}
				CommonServices.Output.AddAll(obj.SaveOutput, false);
			}
			catch (ValidationException vex)
			{
				// Only ValidationException is caught here, with its output shown; any other
				// exception rises to Execute and ends that model's processing.
				CommonServices.Output.AddAll(vex.Output, false);
			}
		}

		public bool IsNeededFrom90
		{
			get { return false; }
		}

		#endregion
	}

	#endregion

	#endregion

	#region EnvironmentPropertyAjaxRequestsSecurity

	/// <summary>
	/// Sets OnSessionTimeout to Warn on user models whose AjaxRequestsSecurity is exactly "High";
	/// the comparison is case-sensitive and any other value leaves the model untouched.
	/// </summary>
	internal class EnvironmentPropertyAjaxRequestsSecurity : IConversion
    {
        #region IConversion Members

        public string Id
        {
            get { return "ENVIRONMENT_PROPERTY_AJAXREQUESTSSECURITY"; }
        }

        public string Message
        {
            get { return Messages.ProcessingEnvironmentAjaxRequestsSecurity; }
        }

        public bool Execute(Jalnora.Architecture.Common.Objects.KnowledgeBase kb)
        {
            bool ok = true;
            try
            {
                List<KBModel> models = new List<KBModel>(kb.Models);
                foreach (KBModel model in models)
                {
                    if (model.Type == ModelType.UserModel)
                    {
                        if (model.GetPropertyValue<string>("AjaxRequestsSecurity") == "High")
                        {
                            model.SetPropertyValue("OnSessionTimeout", "Warn");

                            model.Save();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // One exception ends the whole loop, so later models are not processed, and the
                // result is false.
                ExceptionManager.LogException(ex);
                CommonServices.Output.AddErrorLine(ex);
                ok = false;
            }
            return ok;
        }
        /// <summary>
        /// Returns true, unlike most conversions here.
        /// </summary>
        public bool IsNeededFrom90 { get { return true; } }
        #endregion
    }

	#endregion

    #region EnvironmentPropertyDeployVirtualDirectory

    /// <summary>
    /// In ModelOfModels models, writes a unique id from CloudHelper as
    /// DEPLOY_CLOUD_VIRTUAL_DIRECTORY for environments that deploy to cloud and still hold the
    /// default directory.
    /// </summary>
    internal class EnvironmentPropertyDeployVirtualDirectory : IConversion
    {
        #region IConversion Members

        public string Id
        {
            get { return "ENVIRONMENT_PROPERTY_DEPLOYVIRTUALDIRECTORY"; }
        }

        public string Message
        {
            get { return Messages.ProcessingEnvironmentVirtualDirectory; }
        }

        public bool Execute(Jalnora.Architecture.Common.Objects.KnowledgeBase kb)
        {
            bool ok = true;
            try
            {
                List<KBModel> models = new List<KBModel>(kb.Models);
                foreach (KBModel model in models)
                {
                    if (model.Type == ModelType.ModelOfModels)
                    {
                        bool hasChanged = false;
                        GxModel gxModel = model.GetAs<GxModel>();

                        foreach (GxEnvironment env in gxModel.Environments)
                        {
                            if (env.Properties.GetPropertyValue<string>("DEPLOY_CLOUD") == "Yes" &&
                                env.Properties.IsPropertyDefault("DEPLOY_CLOUD_VIRTUAL_DIRECTORY"))
                            {
                                env.Properties.SetPropertyValue("DEPLOY_CLOUD_VIRTUAL_DIRECTORY",
                                    CloudHelper.GetUniqueId(model));

                                // After the write, if no Cloud.flag file exists under the startup
                                // path and the property still reports default, the value is set to
                                // null; the environment counts as changed either way.
                                string flag = Path.Combine(PathHelper.StartupPath, "Cloud.flag");

                                if (!File.Exists(flag) &&
                                    env.Properties.IsPropertyDefault("DEPLOY_CLOUD_VIRTUAL_DIRECTORY"))
                                {
                                    env.Properties.SetPropertyValue<string>("DEPLOY_CLOUD_VIRTUAL_DIRECTORY", null);
                                }
                                hasChanged = true;
                            }
                        }
                        // One save per model, made only when at least one environment was touched.
                        if (hasChanged)
                        {
                            model.Save();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.LogException(ex);
                CommonServices.Output.AddErrorLine(ex);
                ok = false;
            }
            return ok;
        }

        public bool IsNeededFrom90 { get { return false; } }
        #endregion
    }

	#endregion

	#region EnvironmentPropertyHtmlDocumentType
       
    /// <summary>
    /// On ModelOfModels models, a DocumentType still at its default is set explicitly to "None"; a
    /// user-set value is kept.
    /// </summary>
    internal class EnvironmentPropertyHtmlDocumentType : IConversion
    {
        #region IConversion Members

        public string Id
        {
            get { return "ENVIRONMENT_PROPERTY_HTMLDOCUMENTTYPE"; }
        }

        public string Message
        {
            get { return Messages.ProcessingEnvironmentHtmlDocumentType; }
        }

        public bool Execute(Jalnora.Architecture.Common.Objects.KnowledgeBase kb)
        {
            List<KBModel> models = new List<KBModel>(kb.Models);
            foreach (KBModel model in models)
            {
                if (model.Type == ModelType.ModelOfModels)
                {
                    if (model.IsPropertyDefault("DocumentType"))
                    {
                        model.SetPropertyValue("DocumentType", "None");
                        model.Save();
                    }
                }
            }
            return true;
        }
        public bool IsNeededFrom90 { get { return true; } }
        #endregion

    }

    #endregion
    
    #region Version 9.1

	#region FixTimeZoneStorage

	/// <summary>
	/// On every model that is not a user model, makes StorageTimeZone hold either "9999" or "0000".
	/// </summary>
	internal class FixTimeZoneStorage : IConversion
	{
		#region IConversion Members

        public string Id
        {
            get { return "ENVIRONMENT_PROPERTY_TIMEZONESTORAGE"; }
        }

        public string Message
        {
            get { return Messages.ProcessingEnvironmentAjaxRequestsSecurity; }
        }

        public bool Execute(Jalnora.Architecture.Common.Objects.KnowledgeBase kb)
        {
            bool ok = true;
            try
            {
                List<KBModel> models = new List<KBModel>(kb.Models);
                foreach (KBModel model in models)
                {
                    if (model.Type != ModelType.UserModel)
                    {
                        // A default value is first written explicitly as "9999" and saved, so the
                        // check below then sees "9999" and adds no warning.
                        if (model.IsPropertyDefault("StorageTimeZone"))
                        {
                            model.SetPropertyValue("StorageTimeZone", new TimeZone("9999"));
                            model.Save();
                        }

                        // Any other stored value is replaced with "9999" and a warning is added;
                        // e.g. "0300" becomes "9999" with a warning, while "0000" is kept.
                        if (model.GetPropertyValue<TimeZone>("StorageTimeZone").ToString() 
                            != "9999" 
                            && model.GetPropertyValue<TimeZone>("StorageTimeZone").ToString() 
                            != "0000")
                        {
                            model.SetPropertyValue("StorageTimeZone", new TimeZone("9999"));
                            model.Save();
                            CommonServices.Output.AddWarningLine(Messages.FormatStorageTimeZonePtyConverted("http://docs.example/wiki/page?20834"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.LogException(ex);
                CommonServices.Output.AddErrorLine(ex);
                ok = false;
            }
            return ok;
        }
		public bool IsNeededFrom90
		{
			get { return false; }
		}

		#endregion
	}

	#endregion

	#endregion

    #region Version 10.0

    #region FixAttributesAndDomainsBasedOn

    /// <summary>
    /// For attributes and domains based on another object, turns EnumCompatibility on when the
    /// based-on chain is not cyclic, and resets it for attributes whose chain is cyclic.
    /// </summary>
    internal class FixAttributesAndDomainsBasedOn : IConversion
    {
        #region IConversion Members

        public string Id
        {
            get { return "ATT_DOMAIN_BASEDON_CONVERSION"; }
        }

        public string Message
        {
            get { return Messages.FixAttsDomsBasedOn; }
        }

        public bool Execute(KnowledgeBase kb)
        {
            // The static resolver flag stays on for the whole run and is reset in the outer
            // finally, even when an exception makes the method return false.
            BasedOnValidResolver.ConvertingInvalidBasedOn = true;
            try
            {
                // Only models equal to their own design model are processed, attributes before
                // domains.
                foreach (KBModel model in kb.Models.Where(mdl => mdl == mdl.GetDesignModel()))
                {
                    model.AllowSaveInReadOnly = true;
                    try
                    {
                        // The inner finally resets read-only saving per model, but an exception
                        // still leaves the loop through the outer catch, so later models are
                        // skipped.
                        CommonServices.Output.AddLine(Messages.FormatProcessingEntity(model.GetFullName()));
                        FixBasedOnByType(model, ObjClass.Attribute);
                        FixBasedOnByType(model, ObjClass.Domain);
                    }
                    finally
                    {
                        model.AllowSaveInReadOnly = false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ExceptionManager.LogException(ex);
                CommonServices.Output.AddErrorLine(ex);
                return false;
            }
            finally
            {
                BasedOnValidResolver.ConvertingInvalidBasedOn = false;
            }
        }

        /// <summary>
        /// Considers only references whose kind is BasedOn; objects with a null reference or
        /// another kind are skipped.
        /// </summary>
        private static void FixBasedOnByType(KBModel model, Guid objType)
        {
            foreach (KBObject att in model.Objects.GetAll(objType))
            {
                BasedOnReference br = att.GetPropertyValue<BasedOnReference>("idBasedOn");
                if (br != null && br.BasedOn == BasedOnType.BasedOn)
                {
                    if (!BasedOnReferenceAfterSetValueHandler.IsCyclicDefinition(att, br.ObjKey))
                    {
                        if (!att.GetPropertyValue<bool>("EnumCompatibility"))
                        {
                            CommonServices.Output.AddLine(Messages.FormatProcessingEntity(att.GetFullName()));
                            att.SetPropertyValue("EnumCompatibility", true);
                            // Saved through SavePropertiesSameVersion with false after each
                            // change, once per changed object.
                            ConversionManager.SavePropertiesSameVersion(att, false);
                        }
                    }
                    else if (objType == ObjClass.Attribute && att.GetPropertyValue<bool>("EnumCompatibility"))
                    {
                        CommonServices.Output.AddLine(Messages.FormatProcessingEntity(att.GetFullName()));
                        att.ResetProperty("EnumCompatibility");
                        ConversionManager.SavePropertiesSameVersion(att, false);
                    }
                }
            }
        }

        public bool IsNeededFrom90
        {
            get { return false; }
        }

        #endregion
    }

    #endregion

    #endregion
}
