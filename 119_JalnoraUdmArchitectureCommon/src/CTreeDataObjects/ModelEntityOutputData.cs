using System;
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.DataObjects
{
	/// <summary>
	/// This class represents Udm Model Entity Output Data.
	/// </summary>
	[Serializable]
	public class ModelEntityOutputData
	{
		#region Private Members
		protected Mode m_Mode;

		protected ModelEntityOutputKey m_Key;
		protected DateTime m_OutputTimestamp;
		protected BinaryStream m_Data;
		#endregion
		#region Private Static Methods

		/// <summary>
		/// Reads m_Key directly rather than through Key, with the same result since Key has no
		/// other logic.
		/// </summary>
		public String KB
		{
			get {return m_Key.UdmModelKey.KB; }
		}

		public static ModelEntityOutputKey CreateKey(String kb, Int32 modelId, Int32 entityTypeId, Int32 entityId,
			Int32 entityVersionId, Int32 outputType, Int32 outputTypeVersionId)
		{
			// The entity version part of the key is built by EntityVersionData.CreateKey, so kb
			// reaches the model key and the entity version key alike.
			EntityVersionKey entityVersion = EntityVersionData.CreateKey(kb, entityTypeId, entityId, entityVersionId);
			
			return new ModelEntityOutputKey(new UdmModelKey(kb, modelId), entityVersion, outputType, outputTypeVersionId) ;
		}
		#endregion
		
		#region Data Members information
		public Int32 EntityId
		{
			get { return Key.EntityId; }
			set { Key.EntityId = value; }
		}
		public Int32 ModelId
		{
			// Unlike the other flat accessors here, ModelId, EntityTypeId and
			// OutputEntityVersionId have setters, and these write straight into nested key objects
			// that may be shared with the caller.
			get { return UdmModelKey.Id; }
			set { UdmModelKey.Id = value; }
		}
		public Int32 EntityTypeId
		{
			// Goes three levels deep, so a null EntityVersionKey, UdmEntityKey or TypeKey makes
			// both get and set throw.
			get { return Key.EntityVersionKey.UdmEntityKey.TypeKey.Id; }
			set { Key.EntityVersionKey.UdmEntityKey.TypeKey.Id = value; }
		}
		public Int32 OutputEntityVersionId
		{
			get { return Key.EntityVersionKey.Id; }
			set { Key.EntityVersionKey.Id = value; }
		}
		#endregion
		
		#region Constructors
		protected ModelEntityOutputData()
		{
			m_Key = new ModelEntityOutputKey();
			m_Mode = Mode.New;
		}

		protected ModelEntityOutputData(ModelEntityOutputData modelEntityOutput)
		{
			m_Key = new ModelEntityOutputKey(modelEntityOutput.Key);
			m_OutputTimestamp = modelEntityOutput.OutputTimestamp;
			// The byte array is assigned by reference: the copy and the source share one buffer,
			// and writing into either one's Data contents changes both.
			m_Data = modelEntityOutput.Data;
			m_Mode = modelEntityOutput.Mode;
		}

		/// <summary>
		/// Chains to this() so the key exists before UdmModelKey, EntityVersionKey and the output
		/// type values are written through it.
		/// </summary>
		protected ModelEntityOutputData(UdmModelKey udmModel, EntityVersionKey entityVersion, 
			Int32 outputTypeId, Int32 outputTypeVersion) : this()
		{
			UdmModelKey = udmModel;
			EntityVersionKey = entityVersion;
			OutputTypeId = outputTypeId;
			OutputTypeVersion = outputTypeVersion;
		}
		#endregion

		#region Public Static Methods
		/// <summary>
		/// Creates a ModelEntityOutputData instance.
		/// </summary>
		/// <returns>Returns a ModelEntityOutputData instance.</returns>
		public static ModelEntityOutputData CreateModelEntityOutputData()
		{
			return new ModelEntityOutputData();
		}
		/// <summary>
		/// Creates a ModelEntityOutputData instance taking from an other.
		/// </summary>
		/// <param name="modelEntityOutput">A ModelEntityOutputData instance.</param>
		/// <returns>Returns a new ModelEntityOutputData instance.</returns>
		public static ModelEntityOutputData CreateModelEntityOutputData(ModelEntityOutputData modelEntityOutput)
		{
			return new ModelEntityOutputData(modelEntityOutput);
		}
		/// <summary>
		/// Creates a ModelEntityOutputData instance taking the specified key.
		/// </summary>
		/// <param name="udmModel">A UdmModelKey instance</param>
		/// <param name="entityVersion">A EntityVersionKey instance</param>
		/// <param name="outputTypeId">A Int32 instance</param>
		/// <param name="outputTypeVersion">A Int32 instance</param>
		/// <returns>Returns a new ModelEntityOutputData instance.</returns>
		public static ModelEntityOutputData CreateModelEntityOutputData(UdmModelKey udmModel, EntityVersionKey entityVersion, 
			Int32 outputTypeId, Int32 outputTypeVersion)
		{
			return new ModelEntityOutputData(udmModel, entityVersion, outputTypeId, outputTypeVersion);
		}
		#endregion

		#region Public Properties

		#region Data Members

		/// <summary>
		/// Gets or sets the Key Member.
		/// </summary>
		public ModelEntityOutputKey Key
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
		/// Gets the EntityVersionKey member from Key member.
		/// </summary>
		public EntityVersionKey EntityVersionKey
		{
			get { return Key.EntityVersionKey; }
			set { Key.EntityVersionKey = value; }
		}

		
		/// <summary>
		/// Gets the OutputTypeId member from Key member.
		/// </summary>
		public Int32 OutputTypeId
		{
			get { return Key.OutputTypeId; }
			set { Key.OutputTypeId = value; }
		}

		
		/// <summary>
		/// Gets the OutputTypeVersion member from Key member.
		/// </summary>
		public Int32 OutputTypeVersion
		{
			get { return Key.OutputTypeVersion; }
			set { Key.OutputTypeVersion = value; }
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
		/// Gets or sets the OutputTimestamp member.
		/// </summary>
		public DateTime OutputTimestamp
		{
			get { return m_OutputTimestamp; }
			set { m_OutputTimestamp = value; }
		}

		/// <summary>
		/// Gets or sets the Data member.
		/// </summary>
		public BinaryStream Data
		{
			get { return m_Data; }
			set { m_Data = value; }
		}

		#endregion        
		#endregion
		
	}
}
