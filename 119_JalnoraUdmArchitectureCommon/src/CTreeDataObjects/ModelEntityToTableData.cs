using System;
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.DataObjects
{
	/// <summary>
	/// This class represents ModelEntityToTable Data.
	/// </summary>
	[Serializable]
	public class ModelEntityToTableData
	{
		#region Private Members
		protected Mode m_Mode;

		protected ModelEntityToTableKey m_Key;
		#endregion
		#region Private Static Methods

		/// <summary>
		/// TablePK is part of the key, so one entity can map to the same table under several
		/// primary-key strings.
		/// </summary>
		public static ModelEntityToTableKey CreateKey(String kb, Int32 modelId, Int32 entityTypeId, Int32 entityId, Int32 tableId, String tablePK)
		{
			// kb goes to both the model key and the entity type key.
			return new ModelEntityToTableKey(new UdmModelKey(kb, modelId), new UdmEntityKey(new EntityTypeKey(kb, entityTypeId), entityId), tableId, tablePK);

		}
		#endregion
		
		#region Data Members information
		public String KB
		{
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
		protected ModelEntityToTableData()
		{
			m_Key = new ModelEntityToTableKey();
			m_Mode = Mode.New;
		}

		protected ModelEntityToTableData(ModelEntityToTableData modelEntityToTable)
		{
			// The whole record is the key plus Mode; copying the key is the whole copy.
			m_Key = new ModelEntityToTableKey(modelEntityToTable.Key);
			m_Mode = modelEntityToTable.Mode;
		}

		/// <summary>
		/// Chains to this() so that m_Key is created before these four setters write into it.
		/// </summary>
		protected ModelEntityToTableData(UdmModelKey udmModel, UdmEntityKey udmEntity, Int32 tableId, String tablePK) : this()
		{
			UdmModelKey = udmModel;
			UdmEntityKey = udmEntity;
			TableId = tableId;
			TablePK = tablePK;
		}
		#endregion

		#region Public Static Methods
		/// <summary>
		/// Creates a ModelEntityToTableData instance.
		/// </summary>
		/// <returns>Returns a ModelEntityToTableData instance.</returns>
		public static ModelEntityToTableData CreateModelEntityToTableData()
		{
			return new ModelEntityToTableData();
		}
		/// <summary>
		/// Creates a ModelEntityToTableData instance taking from an other.
		/// </summary>
		/// <param name="modelEntityToTable">A ModelEntityToTableData instance.</param>
		/// <returns>Returns a new ModelEntityToTableData instance.</returns>
		public static ModelEntityToTableData CreateModelEntityToTableData(ModelEntityToTableData modelEntityToTable)
		{
			return new ModelEntityToTableData(modelEntityToTable);
		}
		/// <summary>
		/// Creates a ModelEntityToTableData instance taking the specified key.
		/// </summary>
		/// <param name="udmModel">A UdmModelKey instance</param>
		/// <param name="udmEntity">A UdmEntityKey instance</param>
		/// <param name="tableId">A Int32 instance</param>
		/// <param name="tablePK">A String instance</param>
		/// <returns>Returns a new ModelEntityToTableData instance.</returns>
		public static ModelEntityToTableData CreateModelEntityToTableData(UdmModelKey udmModel, UdmEntityKey udmEntity, Int32 tableId, String tablePK)
		{
			return new ModelEntityToTableData(udmModel, udmEntity, tableId, tablePK);
		}
		#endregion

		#region Public Properties

		#region Data Members

		/// <summary>
		/// Gets or sets the Key Member.
		/// </summary>
		public ModelEntityToTableKey Key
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
		/// Gets the TableId member from Key member.
		/// </summary>
		public Int32 TableId
		{
			get { return Key.TableId; }
			set { Key.TableId = value; }
		}

		
		/// <summary>
		/// Gets the TablePK member from Key member.
		/// </summary>
		public String TablePK
		{
			get { return Key.TablePK; }
			set { Key.TablePK = value; }
		}

		
		/// <summary>
		/// Gets or sets the Mode member.
		/// </summary>
		public Mode Mode
		{
			get { return m_Mode; }
			set { m_Mode = value; }
		}

		#endregion        
		#endregion
		
	}
}
