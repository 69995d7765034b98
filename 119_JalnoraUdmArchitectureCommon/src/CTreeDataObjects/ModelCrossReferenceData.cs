using System;
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.DataObjects
{
	/// <summary>
	/// This class represents Udm Model CrossReference Data.
	/// </summary>
	[Serializable]
	public class ModelCrossReferenceData
	{
		#region Private Members
		protected Mode m_Mode;

		protected ModelCrossReferenceKey m_Key;
		protected String m_LinkTypeInfo;
		protected Int32 m_ReferenceType;
		#endregion
		#region Private Static Methods

		/// <summary>
		/// Builds the composite key for a cross-reference from flat values, with the target entity
		/// before the source entity in both the parameter list and the key.
		/// </summary>
		public static ModelCrossReferenceKey CreateKey(String kb, Int32 modelId, Int32 toEntityTypeId, Int32 toEntityId, Int32 fromEntityTypeId, Int32 fromEntityId, Int32 linkType, Int32 linkTypeDetailId)
		{
			UdmModelKey udmModel = new UdmModelKey(kb, modelId);
			// The entity type keys are built with an empty knowledge base, unlike the other
			// CreateKey helpers, which pass kb to EntityTypeKey; only the model key carries kb
			// here.
			UdmEntityKey toEntity = new UdmEntityKey(new EntityTypeKey("", toEntityTypeId), toEntityId);
			UdmEntityKey fromEntity = new UdmEntityKey(new EntityTypeKey("", fromEntityTypeId), fromEntityId);
			return new ModelCrossReferenceKey(udmModel, toEntity, fromEntity, linkType, linkTypeDetailId);
		}
		#endregion
		
		#region Data Members information
		public String KB
		{
			get { return Key.KB; }
		}
		public Int32 ModelId
		{
			get { return Key.ModelId; }
		}
		public Int32 ToEntityId
		{
			get { return Key.ToEntityId; }
		}
		public Int32 ToEntityTypeId
		{
			get { return Key.ToEntityTypeId; }
		}
		public Int32 FromEntityId
		{
			get { return Key.FromEntityId; }
		}
		public Int32 FromEntityTypeId
		{
			get { return Key.FromEntityTypeId; }
		}
		#endregion
		
		#region Constructors
		protected ModelCrossReferenceData()
		{
			m_Key = new ModelCrossReferenceKey();
			// Every record created here starts as New, whatever key values are set afterwards.
			m_Mode = Mode.New;
		}

		protected ModelCrossReferenceData(ModelCrossReferenceData modelCrossReference)
		{
			// The key is rebuilt through the key's copy constructor rather than shared, so
			// changing the copy's key fields through these setters leaves the source key as it
			// was.
			m_Key = new ModelCrossReferenceKey(modelCrossReference.Key);
			m_LinkTypeInfo = modelCrossReference.LinkTypeInfo;
			m_ReferenceType = modelCrossReference.ReferenceType;
			// Mode is copied as is, so a copy of a stored record keeps that record's edit state
			// instead of starting as New.
			m_Mode = modelCrossReference.Mode;
		}

		/// <summary>
		/// Chains to the default constructor first so that m_Key exists before the setters below
		/// write through it; without it each setter would dereference a null key.
		/// </summary>
		protected ModelCrossReferenceData(UdmModelKey udmModel, UdmEntityKey toEntity, UdmEntityKey fromEntity, Int32 linkType, Int32 linkTypeDetailId) : this()
		{
			UdmModelKey = udmModel;
			ToEntityKey = toEntity;
			FromEntityKey = fromEntity;
			LinkType = linkType;
			LinkTypeDetailId = linkTypeDetailId;
		}
		#endregion

		#region Public Static Methods
		/// <summary>
		/// Creates a ModelCrossReferenceData instance.
		/// </summary>
		/// <returns>Returns a ModelCrossReferenceData instance.</returns>
		public static ModelCrossReferenceData CreateModelCrossReferenceData()
		{
			return new ModelCrossReferenceData();
		}
		/// <summary>
		/// Creates a ModelCrossReferenceData instance taking from an other.
		/// </summary>
		/// <param name="modelCrossReference">A ModelCrossReferenceData instance.</param>
		/// <returns>Returns a new ModelCrossReferenceData instance.</returns>
		public static ModelCrossReferenceData CreateModelCrossReferenceData(ModelCrossReferenceData modelCrossReference)
		{
			return new ModelCrossReferenceData(modelCrossReference);
		}
		/// <summary>
		/// Creates a ModelCrossReferenceData instance taking the specified key.
		/// </summary>
		/// <param name="udmModel">A UdmModelKey instance</param>
		/// <param name="toEntity">A UdmEntityKey instance</param>
		/// <param name="fromEntity">A UdmEntityKey instance</param>
		/// <param name="linkType">A Int32 instance</param>
		/// <param name="linkTypeDetailId">A Int32 instance</param>
		/// <returns>Returns a new ModelCrossReferenceData instance.</returns>
		public static ModelCrossReferenceData CreateModelCrossReferenceData(UdmModelKey udmModel, UdmEntityKey toEntity, UdmEntityKey fromEntity, Int32 linkType, Int32 linkTypeDetailId)
		{
			return new ModelCrossReferenceData(udmModel, toEntity, fromEntity, linkType, linkTypeDetailId);
		}
		#endregion

		#region Public Properties

		#region Data Members

		/// <summary>
		/// Gets or sets the Key Member.
		/// </summary>
		public ModelCrossReferenceKey Key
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
			// Writes into the current Key object; if Key has been replaced with null, this setter
			// and its siblings throw NullReferenceException.
			set { Key.UdmModelKey = value; }
		}

		
		/// <summary>
		/// Gets the ToEntityKey member from Key member.
		/// </summary>
		public UdmEntityKey ToEntityKey
		{
			get { return Key.ToEntityKey; }
			set { Key.ToEntityKey = value; }
		}

		
		/// <summary>
		/// Gets the FromEntityKey member from Key member.
		/// </summary>
		public UdmEntityKey FromEntityKey
		{
			get { return Key.FromEntityKey; }
			set { Key.FromEntityKey = value; }
		}

		
		/// <summary>
		/// Gets the LinkType member from Key member.
		/// </summary>
		public Int32 LinkType
		{
			get { return Key.LinkType; }
			set { Key.LinkType = value; }
		}

		
		/// <summary>
		/// Gets the LinkTypeDetailId member from Key member.
		/// </summary>
		public Int32 LinkTypeDetailId
		{
			get { return Key.LinkTypeDetailId; }
			set { Key.LinkTypeDetailId = value; }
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
		/// Gets or sets the LinkTypeInfo member.
		/// </summary>
		public String LinkTypeInfo
		{
			get { return m_LinkTypeInfo; }
			set { m_LinkTypeInfo = value; }
		}

		/// <summary>
		/// Gets or sets the ReferenceType member.
		/// </summary>
		public Int32 ReferenceType
		{
			get { return m_ReferenceType; }
			set { m_ReferenceType = value; }
		}

		#endregion        
		#endregion
		
	}
}
