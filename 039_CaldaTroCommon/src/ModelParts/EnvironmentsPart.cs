/*
 * Keeps one GxEnvironment per generator category for a model, keyed by category id, and stores
 * them as XML in the part's data. Reads go through LoadEnvironments, which deserializes stored
 * data on first use. If nothing was stored, it fills the map from the design model's target model
 * part or creates one environment per design-model category. Adding, removing and environment
 * change events mark the part as data-modified, and removed categories wait in a list until
 * OnSavingEnviromentChange deletes those no model still uses. Most map access is under m_Lock, and
 * the m_Loading and m_Deserializing flags stop LoadEnvironments from re-entering.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Text;
using System.Xml;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using Jalnora.Common.Tracing;
using Jalnora.Architecture.Common.Handlers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Categories;
using Jalnora.Udm.Framework.References;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Entities;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using System.Linq;
using Enumerable = System.Linq.Enumerable;
using Jalnora.Architecture.Common.Templates.Definition;
using Jalnora.Udm.Framework;


namespace CaldaTro.Common.ModelParts
{
	[KBModelPartDescriptor(icon: "CaldaTro.Common.Resources.Images, Environments", category: "Environments")]
	[KmwElement(Name = "Part", CustomPropertyFilterType = typeof(KmwModelPartSerializer))]
	[System.Runtime.InteropServices.Guid("EAA3CFA0-0001-0000-0000-B51C8DDAB77D")]
    public class EnvironmentsPart : KBModelPart,
		IDescriptive2
	{
		/// <summary>
		/// Map from GeneratorCategory.Id to its environment; read paths fill it lazily through
		/// LoadEnvironments.
		/// </summary>
		private Dictionary<int, GxEnvironment> m_Environments = new Dictionary<int, GxEnvironment>();

		public EnvironmentsPart(KBModel model)
			: base(typeof(EnvironmentsPart).GUID, model)
		{
			// Forwards every model property change to the loaded environments; BeforeResetModel
			// removes this handler again.
			Model.PropertyValueChanged += ModelPropertyChanged;
		}

		protected internal override void BeforeResetModel()
		{
			base.BeforeResetModel();
			Model.PropertyValueChanged -= ModelPropertyChanged;
		}

		/// <summary>
		/// Only environments of the default category follow the model's Generator property, and a
		/// missing generator is stored as 0. It does not call LoadEnvironments, so it acts only on
		/// what is already loaded.
		/// </summary>
		internal void GeneratorChanged()
		{
			lock (m_Lock)
			{
				foreach (GxEnvironment env in this.m_Environments.Values)
				{
					if (env.EnvironmentCategory.IsDefault)
					{
						GeneratorCustomType genType = this.GeneratorType;
						env.Generator = (genType == null) ? 0 : genType.Identifier;
					}
				}
			}
		}

		/// <summary>
		/// May return null, which callers turn into generator 0 or leave the requested generator
		/// unchanged.
		/// </summary>
		private GeneratorCustomType GeneratorType
		{
			get
			{
				return this.Model.GetPropertyValue<GeneratorCustomType>("Generator");
			}
		}

				/// <summary>
				/// Returns null when no environment exists for the id after loading.
				/// </summary>
				public GxEnvironment GetEnvironment(int categoryId)
		{
			lock (m_Lock)
			{
				LoadEnvironments();

				GxEnvironment env;
				return (m_Environments.TryGetValue(categoryId, out env)) ? env : null;
			}
		}

		public GxEnvironment GetEnvironment(string categoryName)
		{
			lock (m_Lock)
			{
				LoadEnvironments();

				// Names are compared ignoring case with the invariant culture, and the first match
				// or null is returned.
				return m_Environments.Values.Where(env => String.Equals(env.EnvironmentCategory.Name, categoryName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
			}
		}

						[KmwCollection(UseRoot = false)]
		public IEnumerable<GxEnvironment> Environments
		{
			get
			{
				lock (m_Lock)
				{
					LoadEnvironments();

					return m_Environments.Values;
				}
			}
		}

		private bool m_Loading;
		/// <summary>
		/// Returns at once while a load or deserialization is running, so nested calls see the map
		/// as it is. Defaults are added only when the map is still empty after deserialization, for
		/// example for a new model or empty stored data.
		/// </summary>
		private void LoadEnvironments()
		{
			lock (m_Lock)
			{
				if (m_Loading || m_Deserializing)
					return;

				m_Loading = true;
				try
				{
					EnsureDeserialization();

					if (m_Environments.Values.Count == 0)
						AddDefaultEnvironments();
				}
				finally
				{
					m_Loading = false;
				}
			}
		}

		public GxEnvironment AddEnvironment(string categoryName, int generator)
		{
			return AddEnvironment(categoryName, generator, Guid.NewGuid());
		}

		internal GxEnvironment AddEnvironment(string categoryName, int generator, bool avoidCategorySaving)
		{
			return AddEnvironment(categoryName, generator, Guid.NewGuid(), avoidCategorySaving);
		}

		internal GxEnvironment AddEnvironment(string categoryName, int generator, Guid specificGuid)
		{
			return AddEnvironment(categoryName, generator, specificGuid, false);
		}

		/// <summary>
		/// If no category has this name, a user category is created with the generator as its
		/// default type and the given guid, and saved unless avoidCategorySaving is set. If an
		/// environment already has the new category's id it is returned; otherwise the private
		/// overload adds one, replacing any entry with that id.
		/// </summary>
		internal GxEnvironment AddEnvironment(string categoryName, int generator, Guid specificGuid, bool avoidCategorySaving)
		{
			LoadEnvironments();
			GeneratorCategory category = GeneratorCategory.GetCategory(Model.GetDesignModel(), categoryName);

			if (category == null)
			{
				category = new GeneratorCategory(Model.GetDesignModel(), categoryName);
				category.IsUser = true;
				category.DefaultType = generator;
				category.Guid = specificGuid;
				if (!avoidCategorySaving)
				{
					category.Save();
				}
				if (m_Environments.ContainsKey(category.Id))
				{
					return m_Environments[category.Id];
				}
			}

			return AddEnvironment(category, generator);
		}

		private GxEnvironment AddEnvironment(GeneratorCategory category, int generator)
		{
			lock (m_Lock)
			{
				GxEnvironment env = new GxEnvironment(Model);
				env.EnvironmentCategory = category;

				// A generator of 0 means the model's Generator property is used; if that is null
				// the environment keeps 0.
				if (generator == 0)
				{
					GeneratorCustomType genType = this.GeneratorType;
					if (genType != null)
						generator = genType.Identifier;
				}

				env.Generator = generator;

				// From here on, any change inside the environment marks this part as
				// data-modified.
				env.EnvironmentChanged += EnvironmentEnvironmentChanged;

				// Assigning through the indexer replaces an existing entry for the id instead of
				// throwing.
				m_Environments[category.Id] = env;
				SetModeModified(Entity.Modification.Data);
				return env;
			}
		}

				public void RemoveEnvironment(int categoryId)
		{
			RemoveEnvironment(categoryId, false);
		}

		List<GeneratorCategory> m_RemovedCategories;
		/// <summary>
		/// Unknown ids and default-category environments are ignored. CheckIfUsed throws before
		/// anything is removed. When synching, the category is not queued for later deletion.
		/// </summary>
		private void RemoveEnvironment(int categoryId, bool synching)
		{
			lock (m_Lock)
			{
				GxEnvironment environment;
				if (!m_Environments.TryGetValue(categoryId, out environment) || environment.EnvironmentCategory.IsDefault)
					return;

				CheckIfUsed(environment);

				m_Environments.Remove(categoryId);
				environment.EnvironmentChanged -= EnvironmentEnvironmentChanged;

				SetModeModified(Entity.Modification.Data);
				if (synching)
					return;

				if (m_RemovedCategories == null)
					m_RemovedCategories = new List<GeneratorCategory>();

				m_RemovedCategories.Add(environment.EnvironmentCategory);
			}
		}

		/// <summary>
		/// Weak references and references whose source object cannot be found are skipped. The
		/// first existing referencing object raises a GxException that names both it and the
		/// category.
		/// </summary>
		private void CheckIfUsed(GxEnvironment datastore)
		{
			KBModel m = Model.GetDesignModel();
			foreach (EntityReference r in m.GetReferencesTo(datastore.EnvironmentCategory.Key))
			{
				if (r.IsWeak())
					continue;

				KBObject obj = m.Objects.Get(r.From);
				if (obj != null)
					throw new GxException(Resources.Messages.FormatObjectNotDeletedReferencedBy(datastore.EnvironmentCategory.GetFullName(), obj.GetFullName()));
			}
		}

		/// <summary>
		/// Removes from the pending list every category still used by an environment in any model
		/// of the KB, stopping once the list is empty, then deletes the rest. Example: if A and B
		/// were removed here and another model still has A, only B is deleted.
		/// </summary>
		public void OnSavingEnviromentChange()
		{
			if (m_RemovedCategories == null)
				return;

			foreach (KBModel model in Model.KB.Models)
			{
				foreach (GxEnvironment env in model.GetAs<GxModel>().Environments)
					m_RemovedCategories.Remove(env.EnvironmentCategory);

				if (m_RemovedCategories.Count == 0)
					break;
			}

			foreach (GeneratorCategory category in m_RemovedCategories)
				category.Delete();

			m_RemovedCategories = null;
		}

		/// <summary>
		/// The PreserveMode lock is released in the finally block, including after the early
		/// return. A non-design model copies from the design model's target model part when that
		/// part exists and is not this one. Otherwise each design-model category gets an
		/// environment with the model's generator.
		/// </summary>
		private void AddDefaultEnvironments()
		{
			PreserveMode.Lock();
            try
            {
                if (Model.Type != ModelType.Design)
                {
                    KBModel designModel;
                    designModel = Model.GetDesignModel();
                    if (designModel != null)
                    {
                        designModel = designModel.Environment.TargetModel;
                        if (designModel != null)
                        {
                            EnvironmentsPart designModelEnvPart = designModel.Parts[typeof(EnvironmentsPart).GUID] as EnvironmentsPart;
                            if (designModelEnvPart != null && designModelEnvPart != this)
                            {
                                SynchronizeFrom(designModelEnvPart, false);
                                return;
                            }
                        }
                    }
                }

                foreach (GeneratorCategory cat in GeneratorCategory.GetCategories(Model.GetDesignModel()))
                {
                    this.AddEnvironment(cat, 0);
                }
            }
            finally
            {
                PreserveMode.Unlock();
            }
		}

		void EnvironmentEnvironmentChanged(object sender, EventArgs args)
		{
			SetModeModified(Entity.Modification.Data);
		}


		private void ModelPropertyChanged(object sender, PropertyValueChangedArgs args)
		{
			lock (m_Lock)
			{
				if (m_Environments != null)
				{
					foreach (GxEnvironment env in this.m_Environments.Values)
					{
						env.ModelPropertyChanged(sender, args);
					}
				}
			}
		}

		/// <summary>
		/// Iterating Environments inside GetEnvironments triggers LoadEnvironments before writing.
		/// </summary>
		protected override byte[] SerializeData()
		{
			string xml = GetEnvironments();
			return Jalnora.Common.Helpers.Convert.ToByteArray(xml);
		}

		private string GetEnvironments()
		{
			StringBuilder builder = new StringBuilder();
			XmlWriter writer = XmlWriter.Create(builder);

			writer.WriteStartElement("Environments");
			foreach (GxEnvironment env in Environments)
			{
				// Environments with no category or a non-positive category id are left out of the
				// XML, and a debug trace is written.
				if (env.EnvironmentCategory != null && env.EnvironmentCategory.Id > 0)
				{
					env.Serialize(writer);
				}
				else
				{
					TraceManager.Debug(Resources.Messages.FormatEnvironmentCategoryNotFound(0));
				}
			}
			writer.WriteEndElement();

			writer.Close();

			return builder.ToString();
		}

		bool m_Deserializing;
		/// <summary>
		/// Null or empty data leaves the map untouched. Categories come from the design model, or
		/// from GetAllCategories when the design model has none. A Category attribute that is
		/// missing or not an integer makes Int32.Parse throw.
		/// </summary>
		protected override void DeserializeData(byte[] data)
		{
			String xml = Jalnora.Common.Helpers.Convert.ToString(data);
			if (String.IsNullOrEmpty(xml))
				return;

			lock (m_Lock)
			{
				try
				{
					bool usingAllCategories = false;
					// Set so that LoadEnvironments calls made during env.Deserialize return at
					// once.
					m_Deserializing = true;

					XmlDocument document = new XmlDocument();

					document.LoadXml(xml);

					XmlNodeList nodes = document.SelectNodes("/Environments/Environment");

					Dictionary<int, GeneratorCategory> availableCategories = Model.GetDesignModel().GetObjects<GeneratorCategory>().ToDictionary(cat => cat.Id, cat => cat);

					if (availableCategories.Count == 0)
					{
						availableCategories = GetAllCategories();
						usingAllCategories = true;
					}

					foreach (XmlNode node in nodes)
					{
						bool fromAllCategories = usingAllCategories;
						int categoryId = Int32.Parse(node.Attributes["Category"].Value);
						GeneratorCategory category = null;
						availableCategories.TryGetValue(categoryId, out category);

						// A category missing from the first lookup is searched in the full KB
						// list; if it is absent there too, the node is traced and skipped.
						if (category == null)
						{
							GetAllCategories().TryGetValue(categoryId, out category);
							if (category == null)
							{
								TraceManager.Debug(Resources.Messages.FormatEnvironmentCategoryNotFound(categoryId));
								continue;
							}
							fromAllCategories = true;
						}

						// For a category taken from the full list, when this model matches the
						// KB's current version of the model, a same-named category already in the
						// model skips the node. Otherwise the category is force-saved as a
						// generated object.
						if (fromAllCategories)
						{
							KBModel kbModel = Model.KB.GetModel(Model.Key);
							if (kbModel != null && kbModel.VersionId == Model.VersionId)
							{
								if (Model.Objects.Get(typeof(GeneratorCategory).GUID, new QualifiedName(category.Name)) != null)
									continue;

								category.SetPropertyValue("IsGeneratedObject", true);
								category.Flags.InternalSave = true;
								try
								{
									category.Save(new KBObjectSavePreferences { ForceSave = true, AllowSaveInNoDesign = true });
								}
								finally
								{
									// The InternalSave flag is reset even if Save throws.
									category.Flags.InternalSave = false;
								}
							}
						}

						// Removing the id means a second node with the same category id is looked
						// up again in the full list and treated as coming from it.
						availableCategories.Remove(categoryId);

						GxEnvironment env = new GxEnvironment(Model);
						env.Deserialize(node, category);

						env.EnvironmentChanged += EnvironmentEnvironmentChanged;

						m_Environments[env.EnvironmentCategory.Id] = env;
					}
				}
				finally
				{
					m_Deserializing = false;
				}
			}
		}

		/// <summary>
		/// Builds fresh copies bound to the design model, loaded by key and then copied from each
		/// source, keeping IsDefault. Dictionary.Add throws if two categories share an id.
		/// </summary>
		private Dictionary<int, GeneratorCategory> GetAllCategories()
		{
			Dictionary<int, GeneratorCategory> categories = new Dictionary<int, GeneratorCategory>();
			foreach (GeneratorCategory cat in GeneratorCategory.GetCategories(Model.KB, Model.GetDesignModel()))
			{
				GeneratorCategory category = new GeneratorCategory(Model.GetDesignModel());
				Entity.Load(category, cat.Key);
				Entity.LoadFrom<GeneratorCategory>(category, cat);
				category.IsDefault = cat.IsDefault;
				categories.Add(category.Id, category);
			}
			return categories;
		}
		/// <summary>
		/// Discards loaded or stored environments and recreates the defaults. Each template
		/// environment then reuses an environment found by name or adds one, creating a user
		/// category if needed, and receives the template's properties.
		/// </summary>
		public override void Initialize(ModelTemplate template)
		{
			lock (m_Lock)
			{
				EnsureDeserialization();
				m_Environments.Clear();

				AddDefaultEnvironments();
				foreach (Jalnora.Architecture.Common.Templates.Definition.Environment te in template.Environments)
				{
					GxEnvironment env = this.GetEnvironment(te.CategoryName) ?? this.AddEnvironment(te.CategoryName, 0);
					env.SetProperties(te.Properties);
				}
			}
		}


		/// <summary>
		/// For user models only, adds a pre-compile link from this part to every design-model
		/// category. It also adds the references found in each environment's properties, copied
		/// into new EntityReference objects.
		/// </summary>
		public override IEnumerable<EntityReference> GetPartReferences()
		{
			return base.GetPartReferences().Concat(
				Enumerable.Concat(
				GeneratorCategory.GetAll(Model.GetDesignModel()).Where(cat => Model.Type == ModelType.User).Select(cat => new EntityReference(Model, Key, cat.Key, (int)LinkAttribute.PreCompileLink, "")), 
				Environments.SelectMany(env => 
				Jalnora.Architecture.Common.Helpers.PropertyReferences.GetReferences(Model, Model.Key, env.Properties),
				(env, r) => new EntityReference(r.Model, r.From, r.To, r.LinkType, r.LinkTypeInfo))));
		}

		/// <summary>
		/// Make a copy of the current EnvironmentsPart to a new given target kbModelPart
		/// </summary>
		public override void CloneTo(KBModelPart kbModelPart)
		{
			// Targets that are not an EnvironmentsPart are ignored. The target is loaded and
			// cleared, then gets one environment per source environment with the same category and
			// generator. Properties are copied through an XML round trip. Only the target's lock
			// is held here; the source's Environments takes its own.
			EnvironmentsPart other = kbModelPart as EnvironmentsPart;
			if (other == null)
				return;

			lock (other.m_Lock)
			{
				other.LoadEnvironments();
				other.m_Environments.Clear();
				foreach (GxEnvironment env in Environments)
				{
					other.AddEnvironment(env.EnvironmentCategory, env.Generator);
					PropertiesObject props = env.Properties;

					if (props != null)
					{
						string envPropXml = props.SerializeToXml();
						GxEnvironment otherEnv = other.GetEnvironment(env.EnvironmentCategory.Id);
						otherEnv.Properties.DeserializeFromXml(envPropXml);
					}
				}
			}
		}

		/// <summary>
		/// Empties the map without locking or marking the part modified; a later LoadEnvironments
		/// sees an empty map and adds defaults again.
		/// </summary>
		public void Clear()
		{
			m_Environments.Clear();
		}

		/// <summary>
		/// Makes this part's category ids match envs. Missing ones are added with the other
		/// generator only for user categories when copyMappings is set, or for smart-device
		/// generators; otherwise 0 selects the model's generator. Extra ids are removed with
		/// synching set, so CheckIfUsed may throw. Example: this {1,2}, other {2,3} adds 3, removes
		/// 1 and returns true.
		/// </summary>
		public bool SynchronizeFrom(EnvironmentsPart envs, bool copyMappings)
		{
			lock (m_Lock)
			{
				EnsureDeserialization();
				IList<int> categories = new List<int>(this.m_Environments.Keys);
				bool modified = false;

				foreach (GxEnvironment otherEnv in envs.Environments)
				{
					if (!this.m_Environments.ContainsKey(otherEnv.EnvironmentCategory.Id))
					{
						int generatorType = ((copyMappings && otherEnv.EnvironmentCategory.IsUser) || otherEnv.GeneratorType == CaldaTro.Common.Entities.GeneratorType.SmartDevices || GeneratorHelper.IsSmartDeviceGenerator(otherEnv.Generator)) ? otherEnv.Generator : 0;
						AddEnvironment(otherEnv.EnvironmentCategory, generatorType);
						modified = true;
					}
					else
					{
						categories.Remove(otherEnv.EnvironmentCategory.Id);
					}
				}

				if (categories.Count > 0)
				{
					//Remove the categories that are in the mapping, but not the designer 
					foreach (int categoryId in categories)
					{
						RemoveEnvironment(categoryId, true);
					}
					modified = true;
				}

				return modified;
			}
		}

		/// <summary>
		/// Without a resolver every property reports as writable.
		/// </summary>
		Func<object, string, bool> m_PropertyReadOnlyResolver;
		public bool IsPropertyReadOnly(string propertyName)
		{
			return m_PropertyReadOnlyResolver != null && m_PropertyReadOnlyResolver(this, propertyName);
		}

		/// <summary>
		/// Replaces any earlier resolver instead of combining with it, and passing null clears it.
		/// </summary>
		public void SubscribePropertyReadOnlyResolver(Func<object, string, bool> resolver)
		{
			m_PropertyReadOnlyResolver = resolver;
		}
	}
}
