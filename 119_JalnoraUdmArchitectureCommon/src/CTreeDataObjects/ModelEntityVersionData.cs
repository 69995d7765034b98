using System;
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.DataObjects
{
	/// <summary>
	/// This class represents ModelEntityVersion Data.
	/// </summary>
	[Serializable]
	public class ModelEntityVersionData
	{
		#region Private Members
		protected Mode m_Mode;

		protected ModelEntityVersionKey m_Key;
		protected Int32 m_EntityVersionId;
		protected DateTime m_Timestamp;
		protected String m_Name;
		protected String m_Description;
		#endregion
		#region Private Static Methods

		/// <summary>
		/// The key has only model and entity; EntityVersionId is a plain field, so each model and
		/// entity pair has exactly one key here.
		/// </summary>
		public static ModelEntityVersionKey CreateKey(String kb, Int32 modelId, Int32 entityTypeId, Int32 entityId)
		{
			return new ModelEntityVersionKey(new UdmModelKey(kb, modelId), new UdmEntityKey(new EntityTypeKey(kb, entityTypeId), entityId));

		}
		#endregion
		
		#region Data Members information
		public String KB
		{
			get { return Key.UdmModelKey.KB; }
		}
		public Int32 EntityId
		{
			// These setters change the nested key objects in place; if the caller passed those
			// keys into the factory, the caller's own objects change too.
			get { return Key.UdmEntityKey.Id; }
			set { Key.UdmEntityKey.Id = value; }
		}
		public Int32 ModelId
		{
			get { return Key.UdmModelKey.Id; }
			set { Key.UdmModelKey.Id = value; }
		}
		public Int32 EntityTypeId
		{
			get { return Key.UdmEntityKey.TypeKey.Id; }
			set { Key.UdmEntityKey.TypeKey.Id = value; }
		}
		#endregion
		
		#region Constructors
		protected ModelEntityVersionData()
		{
			m_Key = new ModelEntityVersionKey();
			m_Mode = Mode.New;
		}

		protected ModelEntityVersionData(ModelEntityVersionData modelEntityVersion)
		{
			m_Key = new ModelEntityVersionKey(modelEntityVersion.Key);
			// The version id, timestamp, name and description are copied by value or reference;
			// only the key is rebuilt.
			m_EntityVersionId = modelEntityVersion.EntityVersionId;
			m_Timestamp = modelEntityVersion.Timestamp;
			m_Name = modelEntityVersion.Name;
			m_Description = modelEntityVersion.Description;
			ModelParentEntityTypeId = modelEntityVersion.ModelParentEntityTypeId;
			ModelParentEntityId = modelEntityVersion.ModelParentEntityId;
			ModelUserId = modelEntityVersion.ModelUserId;
			UdmEntity = modelEntityVersion.UdmEntity;
			m_Mode = modelEntityVersion.Mode;
		}

		/// <summary>
		/// Chains to this() so m_Key exists before the model and entity keys are assigned.
		/// </summary>
		protected ModelEntityVersionData(UdmModelKey udmModel, UdmEntityKey udmEntity) : this()
		{
			UdmModelKey = udmModel;
			UdmEntityKey = udmEntity;
		}
		#endregion

		#region Public Static Methods
		/// <summary>
		/// Creates a ModelEntityVersionData instance.
		/// </summary>
		/// <returns>Returns a ModelEntityVersionData instance.</returns>
		public static ModelEntityVersionData CreateModelEntityVersionData()
		{
			return new ModelEntityVersionData();
		}
		/// <summary>
		/// Creates a ModelEntityVersionData instance taking from an other.
		/// </summary>
		/// <param name="modelEntityVersion">A ModelEntityVersionData instance.</param>
		/// <returns>Returns a new ModelEntityVersionData instance.</returns>
		public static ModelEntityVersionData CreateModelEntityVersionData(ModelEntityVersionData modelEntityVersion)
		{
			return new ModelEntityVersionData(modelEntityVersion);
		}
		/// <summary>
		/// Creates a ModelEntityVersionData instance taking the specified key.
		/// </summary>
		/// <param name="udmModel">A UdmModelKey instance</param>
		/// <param name="udmEntity">A UdmEntityKey instance</param>
		/// <returns>Returns a new ModelEntityVersionData instance.</returns>
		public static ModelEntityVersionData CreateModelEntityVersionData(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			return new ModelEntityVersionData(udmModel, udmEntity);
		}
		#endregion

		#region Public Properties

		#region Data Members

		/// <summary>
		/// Gets or sets the Key Member.
		/// </summary>
		public ModelEntityVersionKey Key
		{
			get { return m_Key; }
			set { m_Key = value; }
		}
		
		/// <summary>
		/// Gets the UdmModelKey member from Key member.
		/// </summary>
		public UdmModelKey UdmModelKey
		{
			get { return Key.UdmModelKey; }
			set { Key.UdmModelKey = value; }
		}

		
		/// <summary>
		/// Gets the UdmEntityKey member from Key member.
		/// </summary>
		public UdmEntityKey UdmEntityKey
		{
			get { return Key.UdmEntityKey; }
			set { Key.UdmEntityKey = value; }
		}

		
		/// <summary>
		/// Gets or sets the Mode member.
		/// </summary>
		public Mode Mode
		{
			get { return m_Mode; }
			set { m_Mode = value; }
		}

		/// <summary>
		/// Gets or sets the EntityVersionId member.
		/// </summary>
		public Int32 EntityVersionId
		{
			get { return m_EntityVersionId; }
			set { m_EntityVersionId = value; }
		}

		/// <summary>
		/// Gets or sets the Timestamp member.
		/// </summary>
		public DateTime Timestamp
		{
			get { return m_Timestamp; }
			set { m_Timestamp = value; }
		}

		/// <summary>
		/// Gets or sets the Name member.
		/// </summary>
		public String Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		/// <summary>
		/// Gets or sets the Description member.
		/// </summary>
		public String Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}


		/// <summary>
		/// The type id of the entity's parent in this model (0 when none).
		/// </summary>
		public Int32 ModelParentEntityTypeId { get; set; }

		/// <summary>
		/// The id of the entity's parent in this model.
		/// </summary>
		public Int32 ModelParentEntityId { get; set; }

		/// <summary>
		/// The user who saved the entity in this model (0 when not recorded).
		/// </summary>
		public Int32 ModelUserId { get; set; }

		/// <summary>
		/// The entity's header, when it was read together with the version.
		/// </summary>
		public UdmEntityData UdmEntity { get; set; }

		#endregion        
		#endregion
		
	}
}
