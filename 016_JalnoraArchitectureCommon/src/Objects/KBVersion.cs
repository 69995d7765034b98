/*
 * Represents one knowledge-base version as a stored entity, which is either a frozen version or a
 * development branch. Its parent link, frozen flag, visibility and origin are kept as hidden
 * entity properties. The model that holds its content is not a property: it is written into the
 * entity data as a small XML node with the design model id and read back on first access. Static
 * lookups wrap every matching entity in a new instance, so identity goes through Equals by type
 * and Id. The internal versioning methods (Freeze, MakeBranch, MoveToBranch, Revert) create and
 * copy models, and Save enforces the parent rules and links the design model back to the version.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Linq;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Multiuser;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Architecture.Common.Resolvers;

namespace Jalnora.Architecture.Common.Objects
{
	[Guid("00000000-0000-0000-0000-000000000010")]
	public class KBVersion: Entity, IKBVersion , IDescriptive
	{
		/// <summary>
		/// The knowledge base is held through the weak-reference wrapper, and KB reads its Target
		/// on each access.
		/// </summary>
		readonly Jalnora.Common.WeakReference<KnowledgeBase> m_KB;
		/// <summary>
		/// Filled either by the protected setter or by FromXml from the entity data.
		/// </summary>
		KBModel m_ModelVersion;
		/// <summary>
		/// Cached parent, reloaded by Parent whenever its key no longer matches ParentKey.
		/// </summary>
		KBVersion m_Parent;

		protected KBVersion(KnowledgeBase kb): base (kb.UdmKB, EntityType.BuiltInType.KnowledgeBaseVersion)
		{
			m_KB = new Jalnora.Common.WeakReference<KnowledgeBase>(kb);
		}

		public virtual KBModel ModelVersion
		{
			get 
			{ 
				// Deserialization must run first because m_ModelVersion comes from the entity data
				// read in FromXml, not from a property.
				EnsureDeserialization(); 
				return m_ModelVersion; 
			}
			protected set { m_ModelVersion = value; }
		}

		public KnowledgeBase KB
		{
			get { return m_KB.Target; }
		}

		/// <summary>
		/// The hash uses the Guid, while Equals goes by runtime type and Id.
		/// </summary>
		public override int GetHashCode()
		{
			return Guid.GetHashCode();
		}

		protected override void OnAfterSaveEntity(EntityEventArgs args)
		{
			base.OnAfterSaveEntity(args);

			KB.VersionManager.OnAfterSaveKBVersion(this);
		}

		public override bool Equals(object obj)
		{
			if (base.Equals(obj))
				return true;

			if (obj == null)
				return false;//null objects are never equal
				
			// An exact type check, so a TrunkKBVersion never equals a plain KBVersion, even when
			// their Ids match.
			if (GetType() != obj.GetType()) /*true for trunk as well*/
				return false;

			KBVersion tvInfo = (KBVersion)obj;
			return this.Id == tvInfo.Id;
		}
	
		public static bool operator ==(KBVersion left, KBVersion right)
		{
			// The casts to object keep these null checks from calling this operator again. A null
			// right operand reaches Equals, which returns false.
			if ((object)left == null && (object)right == null)
				return true;
			if ((object)left == null)
				return false;
			return left.Equals(right);
		}
		public static bool operator !=(KBVersion left, KBVersion right){ return !(left == right); }

		/// <summary>
		/// Returns an unsaved version that carries only its name; the parent, frozen state and
		/// model are set later.
		/// </summary>
		public static KBVersion Create(KnowledgeBase kb, string name)
		{
			return new KBVersion(kb) { Name = name };
		}

		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition(propDefinition);
			Attribute[] visibleAttributes = new Attribute[] { BrowsableAttribute.No };
			Attribute[] readonlyAttributes = new Attribute[] { ReadOnlyAttribute.Yes };

			// ParentId 0 means the parent is the trunk, because Get(kb, 0) returns the trunk.
			propDefinition.AddDefinition("ParentId", typeof(int), 0, visibleAttributes);
			propDefinition.AddDefinition("IsFrozen", typeof(bool), false, visibleAttributes);

			// If the properties "Name" and "Description" are not defined, add defaults.
			if (!propDefinition.Contains("Name"))
			{
				PropDefinition nameProp = new PropDefinition("Name", typeof(string), "General");
				// Name and Description become read-only only for the trunk, but both still get the
				// IgnoreReadonly flag below.
				if(IsTrunk) nameProp.Attributes = readonlyAttributes;
				propDefinition.Add(nameProp);
			}
			if (!propDefinition.Contains("Description"))
			{
				PropDefinition descProp = new PropDefinition("Description", typeof(string), "General");
				if(IsTrunk) descProp.Attributes = readonlyAttributes;
				descProp.Resolvers.Add(new ObjectDescriptionResolver());
				propDefinition.Add(descProp);
			}
			propDefinition["Name"].AddFlag("IgnoreReadonly", "true");
			propDefinition["Description"].AddFlag("IgnoreReadonly", "true");

			// Add "LastUpdate" with its default value resolver.
			PropDefinition lastUpdateProp = new PropDefinition("LastUpdate", typeof(DateTime), "General");
			lastUpdateProp.Description = "Object last updated";
			lastUpdateProp.DisplayName = "Last Update";
			lastUpdateProp.Attributes = readonlyAttributes;
			lastUpdateProp.Resolvers.Add(new KBVersionTimeStampResolver());
			propDefinition.Add(lastUpdateProp);

			// Guid.Empty here means the owning KB itself; see OriginalKBGuid.
			propDefinition.AddDefinition("OriginalKBGuid", typeof (Guid), Guid.Empty, visibleAttributes);

			// A null value means visibility has not been worked out yet; the Visible getter
			// computes it and stores it on first read.
			propDefinition.AddDefinition("Visible", typeof(bool?), null, visibleAttributes);

			propDefinition.AddDefinition("IsFromChDefender", typeof(bool), false, visibleAttributes);
		}

		[KmwElement(Type=KmwElementType.Id, Name="parent")]
		public KBVersion Parent
		{
			get 
			{
				// The parent is only resolved once Model is set. Example: ParentId 0 gives a key
				// with Id 0, so Get(KB, 0) returns a new trunk instance.
				if (Model != null)
				{
					if (m_Parent == null || m_Parent.Key != ParentKey)
					{
						if (ParentKey != null)
							m_Parent = Get(KB, ParentKey.Id);
						else if (!IsTrunk)
							m_Parent = GetTrunk(KB);
					}
				}
				
				return m_Parent; 
			}
			internal set 
			{ 
				m_Parent = value;
				// A null parent stores ParentId 0, which later resolves back to the trunk.
				ParentKey = value != null ? value.Key : null;
			}
		}

		protected virtual EntityKey ParentKey
		{
			get
			{
				int parentId = ParentId;
				// The key is built from this entity's own Type and the stored ParentId, so a
				// parent is always another version entity.
				return new EntityKey(Type, parentId);
			}
			set
			{
				int parentId = value != null ? value.Id : 0;
				ParentId = parentId;
			}
		}

		public int ParentId
		{
			get { return GetPropertyValue<int>("ParentId"); }
			internal set { SetPropertyValue("ParentId", value); }
		}

		public DateTime LastUpdate
		{
			get { return GetPropertyValue<DateTime>("LastUpdate"); }
			internal set { SetPropertyValue("LastUpdate", value); }
		}

		public virtual bool IsFrozen
		{
			get { return GetPropertyValue<bool>("IsFrozen"); }
			internal set { SetPropertyValue("IsFrozen", value); }
		}

		public bool IsFromChDefender
		{
			get { return GetPropertyValue<bool>("IsFromChDefender"); }
			set { SetPropertyValue("IsFromChDefender", value); }
		}

		public bool IsBranch
		{
			// Any unfrozen version counts as a branch.
			get { return !IsFrozen; }
		}
		public virtual bool IsTrunk
		{
			get { return false; }
		}

		public bool IsBackup
		{
			// Needs ModelVersion to be loaded, so this triggers deserialization.
			get { return ModelVersion.Type == ModelType.Backup; }
		}

		public Guid OriginalKBGuid
		{
			get
			{
				Guid kbGuid = GetPropertyValue<Guid>("OriginalKBGuid");
				//When exporting, we set the KBGuid to Guid.Empty if it is equal to the main KB guid.
				if (kbGuid == System.Guid.Empty)
					kbGuid = KB.Properties.Guid;
				return kbGuid;
			}
			set
			{
				//Non branchable objects can be moved from version to version		
				//So we must remember from which KB the object comes from. 	
				//We write the KBGuid only if it's different from the object's KB, to save some space in exports
				Guid kbGuid = (value != KB.Properties.Guid) ? value : Guid.Empty;

				SetPropertyValue("OriginalKBGuid", kbGuid);

			}
		}

		public IEnumerable<KBVersion> NestedVersions
		{
			// Loads every non-trunk version on each enumeration and keeps those whose resolved
			// Parent equals this one and that are visible.
			get { return GetAll(KB).Where<KBVersion>(child => child.Parent == this && child.Visible); }
		}

		public bool Visible
		{
			get
			{
				bool? visible = GetPropertyValue<bool?>("Visible");
				if (visible == null)
				{
					// Frozen versions, the trunk and development versions under a frozen parent
					// are visible. A development version under another development version is
					// hidden and flagged IsFromChDefender.
					visible = IsTrunk || IsFrozen || Parent.IsFrozen;
					// Written with SilentSetPropertyValue so that later reads take the stored
					// value instead of recomputing it.
					SilentSetPropertyValue("Visible", visible);
					if (!visible.Value)
						SilentSetPropertyValue("IsFromChDefender", true);
				}
				return visible.Value;
			}
			set 
			{ 
				SetPropertyValue("Visible", value); 
			}
		}

		public IDictionary<string, string> ContextualInfo { get; set; }

		public KBEnvironment GetEnvironment()
		{
			return ModelVersion.Environment;
		}

		#region static methods

		public static KBVersion GetTrunk(KnowledgeBase kb)
		{
			// Each call returns a new trunk instance, so callers compare trunks with Equals or ==.
			return new TrunkKBVersion(kb);
		}
		public static KBVersion Get(KnowledgeBase kb, int kbvId)
		{
			KBVersion info;
			// Id 0 is the trunk. An unknown nonzero Id returns null.
			if (kbvId != 0)
			{
				info = new KBVersion(kb);
                Entity entity = kb.GetEntity(EntityType.BuiltInType.KnowledgeBaseVersion, kbvId);
                if (entity == null) return null;
				LoadFrom(info, entity);
			}
			else
			{
				info = GetTrunk(kb);
			}
			return info;
		}
		public static KBVersion Get(KnowledgeBase kb, Guid guid)
		{
			Entity entity = kb.GetEntity(guid);
			// When the Guid is not a version entity, the trunk is returned only if its own Guid
			// matches; otherwise the result is null.
			if (entity != null && entity.Type == EntityType.BuiltInType.KnowledgeBaseVersion)
			{
				KBVersion info = new KBVersion(kb);
				LoadFrom(info, entity);
				return info;
			}
			else
			{
				KBVersion info = GetTrunk(kb);
				return info.Guid == guid ? info : null;
			}
		}

		public static IEnumerable<KBVersion> GetAll(KnowledgeBase kb)
		{
			return GetAll(kb, false);
		}

		/// <summary>
		/// A lazy iterator. The trunk comes first only when asked for, and each version entity is
		/// wrapped in a new KBVersion through LoadFrom.
		/// </summary>
		public static IEnumerable<KBVersion> GetAll(KnowledgeBase kb, bool returnTrunk)
		{
			if (returnTrunk)
				yield return GetTrunk(kb);

			foreach (Entity entity in kb.GetEntitiesByType(EntityType.BuiltInType.KnowledgeBaseVersion))
			{
				yield return LoadFrom(new KBVersion(kb), entity);
			}
		}

		public static IEnumerable<KBVersion> GetAll(KnowledgeBase kb, string name)
		{
			KBVersion trunk = GetTrunk(kb);
			// "*Trunk", in any letter case, selects only the trunk. Any other name returns the
			// trunk, if its Name matches exactly, and then every version entity with that name.
			if (name.Equals("*Trunk", System.StringComparison.CurrentCultureIgnoreCase))
			{
				yield return trunk;
			}
			else
			{
				if (trunk.Name == name)
				{
					yield return trunk;
				}
				foreach (Entity entity in kb.GetEntityByTypeName(EntityType.BuiltInType.KnowledgeBaseVersion, name))
				{
					yield return LoadFrom(new KBVersion(kb), entity);
				}
			}
		}

		public static KBVersion Get(KnowledgeBase kb, string kbVersionName)
		{
			KBVersion oldVersion = null;
			// The first visible match wins; otherwise the first hidden match is returned. Example:
			// hidden "A" followed by visible "A" returns the visible one, and no match returns
			// null.
			foreach (KBVersion nameKBV in KBVersion.GetAll(kb, kbVersionName))
			{
				if (nameKBV.Visible)
					return nameKBV;
				else if (oldVersion == null)
					oldVersion = nameKBV;
			}

			return oldVersion;
		}

		public static KBVersion GetActive(KnowledgeBase kb)
		{
			KBModel designModel = kb.DesignModel;
			// The active version is whatever version the KB's current design model points to.
			return designModel.KBVersion;
		}
		#endregion

		#region Versioning methods

		private void CreateModelForVersion(KBModel copyConfigFrom)
		{
			// Keeps the source model's type and copies its configuration.
			CreateModelForVersion(copyConfigFrom, copyConfigFrom.Type, true);
		}

		private KBModel CreateModelForVersion(KBModel copyConfigFrom, bool copyConfiguration)
		{
			return CreateModelForVersion(copyConfigFrom, copyConfigFrom.Type, copyConfiguration);
		}

		internal KBModel CreateModelForVersion(KBModel copyConfigFrom, ModelType modelType, bool copyConfiguration)
		{
			// Version models take this version's name; other types take the source model's name.
			KBModel model = KB.CreateModel(modelType == ModelType.KBVersion ? this.Name : copyConfigFrom.Name);
			model.Description = copyConfigFrom != null ? copyConfigFrom.Description : this.Description;
			model.Type = modelType;

			// Branch models are attached under the current version model. Every other type
			// replaces ModelVersion, which happens before the save below.
			if (modelType == ModelType.Branch)
				model.ParentModel = ModelVersion;
			else
				ModelVersion = model;

			try
			{
				// The model is saved once before copying configuration and again afterwards. Any
				// failure is rethrown as CouldNotCreateNewModel with the original as inner
				// exception.
				model.Save();
				if (copyConfiguration)
				{
					model.CopyConfiguration(copyConfigFrom);
					model.Save();
				}
			}
			catch (Exception e)
			{
				throw new GxException(Resources.Messages.CouldNotCreateNewModel, e);
			}
			return model;
		}

		internal void Freeze(KBModel model, bool backup)
		{
			IsFrozen = true;
			if (string.IsNullOrEmpty(Name))
				Name = "Version " + model.Name + " @ " + DateTime.Now;
			if (string.IsNullOrEmpty(Description))
				Description = "Version for " + model.Description;

			//copy the design model content
			CopyDesignModelContent(model, backup, true);

			if (!backup)
			{
				// Copied to a list first so that models created in the loop don't change the
				// collection being enumerated.
				List<KBModel> envModels = model.Environment.Models.ToList();
				foreach (KBModel envModel in envModels)
				{
					// Each environment model is recreated with its own type and copied
					// configuration.
					CreateModelForVersion(envModel);
				}
			}
		}

		internal void CopyDesignModelContent(KBModel model, bool backup, bool readOnly)
		{
			if (model == null)
				throw new ArgumentNullException("model");

			// A new model is created without configuration because the configuration is copied
			// explicitly after the content.
			if (ModelVersion == null)
				CreateModelForVersion(model, backup ? ModelType.Backup : ModelType.KBVersion, false);
			else
				ModelVersion.Type = backup ? ModelType.Backup : ModelType.KBVersion;

			KB.CopyModel(model, ModelVersion);

			ModelVersion.CopyConfiguration(model);
			// Frozen versions pass readOnly true, so their snapshot model cannot be edited.
			ModelVersion.IsReadOnly = readOnly;
			ModelVersion.Save();
		}

		internal void RemoveModels()
		{
			try
			{
				//remove the environment models and then the version model
				List<KBModel> models = GetEnvironment().Models.ToList();
				foreach (KBModel model in models)
				{
					model.Delete();
				}
				ModelVersion.Delete();
			}
			catch (Exception e)
			{
				throw new GxException(Resources.Messages.CouldNotDeleteModels, e);
			}
		}

		internal void MakeBranch(KBModel fromModel)
		{
			// Only a frozen snapshot, meaning a model of type KBVersion, can seed a new branch.
			if (fromModel.Type != ModelType.KBVersion)
				throw new GxException(Resources.Messages.FormatInvalidModelType(fromModel.Type));

			IsFrozen = false;

			//set the version name and description
			if (String.IsNullOrEmpty(Name))
				Name = "Version " + fromModel.Name;
			if (String.IsNullOrEmpty(Description))
				Description = "Version for " + fromModel.Description;

			CreateModelForVersion(fromModel, ModelType.KBVersion, false);

			KB.FullCopyModel(fromModel, ModelVersion);

			// copy model environments
			List<KBModel> envModels = fromModel.Environment.Models.ToList();
			foreach (KBModel envModel in envModels)
			{
				// Created without configuration and then given the environment model's
				// configuration explicitly before saving.
				KBModel newModel = CreateModelForVersion(envModel, false);
				newModel.CopyConfiguration(envModel);
				newModel.Save();
			}
		}

		internal void MoveToBranch(KBModel sourceModel)
		{
			// Only design-type models can be moved; snapshot and backup models are rejected.
			if (sourceModel.Type == ModelType.KBVersion || sourceModel.Type == ModelType.Backup)
				throw new GxException(Resources.Messages.FormatInvalidModelType(sourceModel.Type));

			IsFrozen = false;

			//set the version name and description
			if (String.IsNullOrEmpty(Name))
				Name = "Verison " + sourceModel.Name;
			if (String.IsNullOrEmpty(Description))
				Description = "Verison for " + sourceModel.Description;

			// 1 - Clone the design model into a target model
			KBModel designModel = null;
			// When the source is the design environment's target model, its content is cloned and
			// a new design model is built under the version. Otherwise the source model itself is
			// reparented.
			if (sourceModel == sourceModel.KB.DesignModel.Environment.TargetModel)
				designModel = sourceModel;

			ModelVersion = CreateModelForVersion(sourceModel, ModelType.KBVersion, false);

			KB.FullCopyModel(sourceModel, ModelVersion);

			// 2 - Create a new design model
			KBModel newDesignModel;
			if (designModel != null)
			{
				newDesignModel = KB.CreateModel(sourceModel.Name);
				newDesignModel.Description = sourceModel.Description;
				newDesignModel.Type = sourceModel.Type;
			}
			else
			{
				newDesignModel = sourceModel;
			}

			//create a new target model
			try
			{
				// The design model becomes a child of the new version model. A failure here is
				// reported as CouldNotCreateNewTargetModel.
				newDesignModel.ParentModel = ModelVersion;
				newDesignModel.Save();
			}
			catch (Exception e)
			{
				throw new GxException(Resources.Messages.CouldNotCreateNewTargetModel, e);
			}

			if (designModel != null)
				KB.FullCopyModel(designModel, newDesignModel);
		}

		internal void SetAsActive()
		{
			// The design model is switched first, and then the state manager records this version
			// as current.
			KB.DesignModel = ModelVersion;
			KBStateManager.SetActive("CurrentVersion", this);
		}

		internal void Revert(KBModel toModel)
		{
			if (IsBranch)
				throw new GxException("Cannot revert to a Development Version");

			// The same session id pairs the acquire with the release. The finally block releases
			// the state even when the copy throws.
			Guid sessionId = Guid.NewGuid();
			KBStateManager.AcquireState("SetVersionActive", toModel, sessionId);
			try
			{
				this.KB.FullCopyModel(this.ModelVersion, toModel);
			}
			finally
			{
				KBStateManager.ReleaseState("SetVersionActive", toModel.GetDesignModel(), sessionId);
			}
		}
		#endregion

		#region Entity override properties and methods

		public override void Save()
		{
			// A visible version can't have a parent of its own kind (frozen or development)
			if (Visible)
			{
				if (IsFrozen)
				{
					if (Parent.IsFrozen)
						throw new InvalidOperationException(Resources.Messages.FrozenVersionWithFrozenParent);
				}
				else if (!IsTrunk && Parent.IsBranch)
					throw new InvalidOperationException(Resources.Messages.DevelopmentVersionWithDevelopmentParent);
			}

			base.Save();

			// After the entity is saved, its design model is pointed back at this version and
			// saved, so GetActive can find it.
			KBModel model = ModelVersion.GetDesignModel();
			model.KBVersion = this;
			model.Save();

			Mode = Mode.Undefined;
		}

		protected override bool ShouldValidateName()
		{
			return true;
		}

		protected override Regex RegexValidateName
		{
			get
			{
				// Requires at least two characters with no whitespace at either end. Example: "v1"
				// passes, while "A" and " v1" fail.
				return new Regex(@"^\S.*\S$");
			}
		}
		protected override bool ValidateUniqueName(string name, string nmspc, int significantLength, out Entity conflictingEntity)
		{
			// Looks up by name, preferring visible versions. The check fails only when the match
			// is a different version, judged by trunk status or Id; the namespace and length
			// arguments are not used.
			KBVersion version = Get(KB, name);
			if (version != null)
			{
				if (version.IsTrunk != IsTrunk || version.Id != Id)
				{
					conflictingEntity = version;
					return false;
				}
			}

			conflictingEntity = null;
			return true;
		}

		protected override byte[] SerializeData()
		{
			using (StringWriter writer = new StringWriter())
			{
				// The XML writer is disposed before writer.ToString, so all output is flushed
				// before it is encoded as UTF-8.
				using (XmlTextWriter textWriter = new XmlTextWriter(writer))
				{
					XmlWriterHelper x = new XmlWriterHelper(textWriter);
					ToXml(x);
				}
				return System.Text.Encoding.UTF8.GetBytes(writer.ToString());
			}
		}

		private void ToXml(XmlWriterHelper writer)
		{
			writer.BeginNode("Model");
			// Only the design model's Id is stored; everything else lives in entity properties.
			writer.WriteAttribute("Id", ModelVersion.GetDesignModel().Id);
			writer.EndNode();
		}

		protected override void DeserializeData(byte[] data)
		{
			XmlDocument doc = Jalnora.Common.Helpers.Convert.ToXmlDocument(data, this);
			// When no document is returned, the model field is left as it is.
			if (doc != null)
			{
				XmlNode infoNode = doc.SelectSingleNode("/Model");
				FromXml(infoNode);
			}
		}

		private void FromXml(XmlNode infoNode)
		{
			XmlDocumentHelper x = new XmlDocumentHelper(infoNode);
			int modelId;
			x.ReadAttribute("Id", out modelId);
			// The stored Id is resolved and normalized to its design model. An unknown Id leaves
			// the field null.
			m_ModelVersion = KB.GetModel(new EntityKey(EntityType.BuiltInType.Model, modelId));
			if (m_ModelVersion != null)
				m_ModelVersion = m_ModelVersion.GetDesignModel();
		}



		#endregion

		#region IDescriptive
		string IDescriptive.Type
		{
			get { return "KBVersion"; }
		}

		string IDescriptive.Description
		{
			// Describes the version by its name, and it reports read-only while frozen.
			get { return Name; }
		}

		bool IDescriptive.IsReadOnly
		{
			get
			{
				return this.IsFrozen;
			}
		}
		#endregion
		#region IKBVersion Members
		Guid IKBVersion.Type
		{
			get
			{
				// The explicit IKBVersion members return the base entity's Type and Id.
				return base.Type;
			}
		}

		int IKBVersion.Id
		{
			get
			{
				return base.Id;
			}
		}

		#endregion

		#region helper
		/// <summary>
		/// A plain property bag implementing IKBVersion. Every property except Name is hidden from
		/// property grids, and Name is shown read-only.
		/// </summary>
		public class Helper : IKBVersion
		{
			[Browsable(false)]
			public Guid Type { get; set; }
			[Browsable(false)]
			public int Id { get; set; }
			[ReadOnly(true)]
			public string Name { get; set; }
			[Browsable(false)]
			public Guid Guid { get; set; }
			[Browsable(false)]
			public bool IsTrunk { get; set; }
			[Browsable(false)]
			public bool IsFrozen { get; set; }
			[Browsable(false)]
			public int ParentId { get; set; }
			[Browsable(false)]
			public IDictionary<string, string> ContextualInfo { get; set; }
		}
		#endregion
	}
}
