using System;
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.DataObjects
{
	/// <summary>
	/// This class represents ModelEntityHistory Data.
	/// </summary>
	[Serializable]
	public class ModelEntityHistoryData
	{
		#region Private Members
		protected Mode m_Mode;

		protected ModelEntityHistoryKey m_Key;
		protected HistoryOperation m_Operation;
		protected DateTime m_Timestamp;
		protected Int32 m_EntityVersionId;
		#endregion
		#region Private Static Methods

		public static ModelEntityHistoryKey CreateKey(String kb, Int32 ModelId, Int32 EntityTypeId, Int32 EntityId, Int32 HistoryEntryId)
		{
			// Unlike the cross-reference helper, kb is passed to both the model key and the entity
			// type key.
			return new ModelEntityHistoryKey(new UdmModelKey(kb, ModelId), new UdmEntityKey(new EntityTypeKey(kb, EntityTypeId), EntityId), HistoryEntryId);

		}
		#endregion
		
		#region Data Members information
		public String KB
		{
			// Reads through UdmModelKey, so it throws NullReferenceException when the key or its
			// model part is null.
			get { return Key.UdmModelKey.KB; }
		}
		public Int32 ModelId
		{
			get { return Key.ModelId; }
		}
		public Int32 EntityTypeId
		{
			get { return Key.EntityTypeId; }
		}
		public Int32 EntityId
		{
			get { return Key.EntityId; }
		}
		#endregion
		
		#region Constructors
		protected ModelEntityHistoryData()
		{
			m_Key = new ModelEntityHistoryKey();
			m_Mode = Mode.New;
		}

		protected ModelEntityHistoryData(ModelEntityHistoryData modelEntityHistory)
		{
			// Operation, Timestamp and EntityVersionId sit outside the key, so two entries that
			// differ only in these fields share one key.
			m_Key = new ModelEntityHistoryKey(modelEntityHistory.Key);
			m_Operation = modelEntityHistory.Operation;
			m_Timestamp = modelEntityHistory.Timestamp;
			m_EntityVersionId = modelEntityHistory.EntityVersionId;
			HistoryOperationSource = modelEntityHistory.HistoryOperationSource;
			HistoryUserId = modelEntityHistory.HistoryUserId;
			m_Mode = modelEntityHistory.Mode;
		}

		/// <summary>
		/// HistoryEntryId is not set here and keeps whatever value the default
		/// ModelEntityHistoryKey gives it, so the caller must assign it before the key is unique.
		/// </summary>
		protected ModelEntityHistoryData(UdmModelKey udmModel, UdmEntityKey udmEntity) : this()
		{
			UdmModelKey = udmModel;
			UdmEntityKey = udmEntity;
		}
		#endregion

		#region Public Static Methods
		/// <summary>
		/// Creates a ModelEntityHistoryData instance.
		/// </summary>
		/// <returns>Returns a ModelEntityHistoryData instance.</returns>
		public static ModelEntityHistoryData CreateModelEntityHistoryData()
		{
			return new ModelEntityHistoryData();
		}
		/// <summary>
		/// Creates a ModelEntityHistoryData instance taking from an other.
		/// </summary>
		/// <param name="modelEntityHistory">A ModelEntityHistoryData instance.</param>
		/// <returns>Returns a new ModelEntityHistoryData instance.</returns>
		public static ModelEntityHistoryData CreateModelEntityHistoryData(ModelEntityHistoryData modelEntityHistory)
		{
			return new ModelEntityHistoryData(modelEntityHistory);
		}
		/// <summary>
		/// Creates a ModelEntityHistoryData instance taking the specified key.
		/// </summary>
		/// <param name="udmModel">A UdmModelKey instance</param>
		/// <param name="udmEntity">A UdmEntityKey instance</param>
		/// <returns>Returns a new ModelEntityHistoryData instance.</returns>
		public static ModelEntityHistoryData CreateModelEntityHistoryData(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			return new ModelEntityHistoryData(udmModel, udmEntity);
		}
		#endregion

		#region Public Properties

		#region Data Members

		/// <summary>
		/// Gets or sets the Key Member.
		/// </summary>
		public ModelEntityHistoryKey Key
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
		/// Gets the HistoryEntryId member from Key member.
		/// </summary>
		public Int32 HistoryEntryId
		{
			get { return Key.HistoryEntryId; }
			set { Key.HistoryEntryId = value; }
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
		/// Gets or sets the Operation member.
		/// </summary>
		public HistoryOperation Operation
		{
			get { return m_Operation; }
			set { m_Operation = value; }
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
		/// Gets or sets the EntityVersionId member.
		/// </summary>
		public Int32 EntityVersionId
		{
			get { return m_EntityVersionId; }
			set { m_EntityVersionId = value; }
		}

		/// <summary>
		/// Gets or sets the source (the state guid) of the operation.
		/// </summary>
		public String HistoryOperationSource { get; set; }

		/// <summary>
		/// Gets or sets the user of the operation.
		/// </summary>
		public Int32 HistoryUserId { get; set; }

		#endregion        
		#endregion
		
	}
}
