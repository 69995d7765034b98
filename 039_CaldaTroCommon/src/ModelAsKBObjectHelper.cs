/*
 * Presents a KBModel as a KBObject so that a model can be handled like other objects. The
 * constructor copies the model's entity data and, for non-design models, wraps its data stores and
 * environments parts in part helpers. It then loads the object's properties from the model's
 * serialized XML. ModelObjectDescriptor supplies the type information, and GetVersions wraps each
 * stored version of a model in a new helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Engine;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.ModelParts;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.BL.Framework.ObjCategories;
using Jalnora.Architecture.BL.Framework.Services;

namespace CaldaTro.Common
{
	/// <summary>
	/// Keeps the wrapped model, which InnerModel and GetInnerKey expose, and the part helpers keyed
	/// by their helper type GUID.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("D8B20510-F818-44a3-9C45-94F4E1B25E64")]
	public class ModelAsKBObjectHelper : KBObject
	{
		private readonly KBModel m_Model;
		private readonly Dictionary<Guid, KBObjectPart> m_Parts;

		public ModelAsKBObjectHelper(KBModel model):base(model, typeof(KBModel).GUID)
		{
			Entity.LoadFrom(this, model);
			m_Model = model;
			m_Parts = new Dictionary<Guid, KBObjectPart>();
			if (model.Type != ModelType.DesignModel)
			{
				// Any part that is not a DataStoresPart is cast to EnvironmentsPart, which throws
				// if it is some other type; a second part of either kind throws on the duplicate
				// dictionary key.
				foreach (KBModelPart part in model.Parts)
				{
					if (part is DataStoresPart)
						m_Parts.Add(typeof (DataStoresPartAsKBObjectPartHelper).GUID, new DataStoresPartAsKBObjectPartHelper(this, (DataStoresPart) part));
					else
						m_Parts.Add(typeof (EnvironmentPartAsKBObjectPartHelper).GUID, new EnvironmentPartAsKBObjectPartHelper(this, (EnvironmentsPart) part));
				}
			}
			// The base class's parts are replaced by the helpers, so a design model ends up with
			// no parts.
			Parts.Clear();
			foreach (KeyValuePair<Guid, KBObjectPart> pair in m_Parts)
				Parts.Add(pair.Key, pair.Value);
			SetDefinition(model.PropDefinitionCollection);
			object modelType = this["ModelType"];
			// Property values arrive through an XML round trip of the model, after SetDefinition,
			// so the definitions exist before the values are read.
			DeserializeFromXml(model.SerializeToXml());
		}

		public override KBObjectDescriptor TypeDescriptor
		{
			get
			{
				return new ModelObjectDescriptor(Model);
			}
		}

		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
		}

		public KBModel InnerModel
		{
			get {return m_Model; }
		}

		public EntityKey GetInnerKey()
		{
			return m_Model.Key;
		}

		public void ImportInModel(System.Xml.XPath.XPathNavigator navigator)
		{
			// Import messages go into a new list that is then dropped, and the import runs with an
			// empty string array and ImportOptions.Default.
			BLServices.KnowledgeManager.ImportInModel(Model.GetDesignModel(), navigator, InnerModel, new Jalnora.Common.Diagnostics.OutputMessages(), new string[]{}, ImportOptions.Default);
		}

		public void SetId(int id)
		{
			this.Id = id;
		}

		/// <summary>
		/// obj must be a ModelAsKBObjectHelper or the cast throws. The query is lazy: each
		/// enumeration loads every version again and builds new helpers.
		/// </summary>
		public static IEnumerable<KBObject> GetVersions(KBObject obj)
		{
			KBModel model = ((ModelAsKBObjectHelper) obj).InnerModel;

			IEnumerable<Entity> versions = obj.Model.KB.GetEntitiesByTypeId(typeof (KBModel).GUID, model.Id);
			return from version in versions
				   select new ModelAsKBObjectHelper(obj.Model.KB.GetModel(model.GetDesignModel(), version.Key, version.VersionId));
		}
	}

	#region ModelObject
	/// <summary>
	/// The object supports both types of Model
	/// </summary>
	class ModelObjectDescriptor : KBObjectDescriptor
	{
		private KBModel m_ParentModel;
		#region Constructor

		internal ModelObjectDescriptor(KBModel parentModel) :
			base("00000000-0000-0000-0000-000000000000", "MODEL", "MODEL", "Jalnora.Architecture.Common.Resources.Icons, Environment", Jalnora.Architecture.Common.ObjectTypeFlags.EditViaUI | Jalnora.Architecture.Common.ObjectTypeFlags.CanCreate, typeof(Jalnora.Architecture.Common.Resources.Icons))
		{
			m_ParentModel = parentModel;
			Package = Jalnora.Architecture.Common.Packages.PackageManager.Manager.GetPackage(Jalnora.Architecture.BL.Framework.Packages.BLPackageGuid.CalroRa);
			// Only generated models list the two part helper types in the descriptor.
			if (parentModel.Type == ModelType.GeneratedModel)
			{
				Parts.Add(typeof(EnvironmentPartAsKBObjectPartHelper).GUID);
				Parts.Add(typeof(DataStoresPartAsKBObjectPartHelper).GUID);
			}
		}

		#endregion

		public override KBObject CreateInstance(KBModel model)
		{
			// The new instance wraps a clone of the parent model, not the parent itself.
			return new ModelAsKBObjectHelper(m_ParentModel.Clone());
		}

	}
	#endregion
}
