using System;
using Jalnora.Udm.Framework;
using System.Xml.Serialization;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Class contains the information of an entity in the knowledge base.
	/// </summary>
	[Serializable]
	public class ActionEventObject 
	{
		/// <summary>
		/// Type and Id are stored separately rather than the key, so the object serialises without
		/// EntityKey, which is excluded from binary serialisation.
		/// </summary>
		private Guid m_Type; 
		private int m_Id;
		private string m_Name;
		private Guid m_Guid;
		private DateTime m_VersionDate;
		private ActionEventName m_Action;
		[NonSerialized]
		private EntityKey m_Key;
		/// <summary>
		/// Represents the action form the StoreEvents.
		/// </summary>
		public enum ActionEventName
		{
			/// <summary>
			/// Updated
			/// </summary>
			Updated = 0, 
			/// <summary>
			/// Deleted
			/// </summary>
			Deleted = 1, 
			/// <summary>
			/// Locked
			/// </summary>
			Locked = 2,
		// Names the callers also use (values of their own).
		Lock = 1000,
	}
		/// <summary>
		/// Constructor.
		/// </summary>

		public ActionEventObject(): this(null, null, Guid.Empty, DateTime.UtcNow)
		{
		}
		/// <summary>
		/// Constructor.
        /// </summary>
        /// <param name="key">Entity key</param>
        /// <param name="name">Entity name</param>
        /// <param name="guid">Entity guid</param>
        /// <param name="versionDate">Entity version date</param>
		public ActionEventObject(EntityKey key, string name, Guid guid, DateTime versionDate): this(key, name, guid, versionDate, ActionEventObject.ActionEventName.Updated )
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="key">Key for this entity</param>
		/// <param name="name">Name of the entity</param>
		/// <param name="guid">Guid for the entity</param>
		/// <param name="versionDate">Version date of this entity</param>
		/// <param name="action">Action that happened with this entity</param>
		public ActionEventObject(EntityKey key, string name, Guid guid, DateTime versionDate, ActionEventName action)
		{
			// A null key is stored as the empty key's type and id, so Key never returns null.
			if (key == null)
			{
				this.Type = EntityKey.Empty.Type;
				this.Id = EntityKey.Empty.Id;
			}
			else
			{
				this.Type = key.Type;
				this.Id = key.Id;
			}
			this.Name = name;
			this.Guid = guid;
			this.VersionDate = versionDate;
			this.Action = action;
		}
		
		/// <summary>
		/// Entity key
		/// </summary>
		[XmlIgnore]
		public EntityKey Key { get { if (m_Key == null) m_Key = new EntityKey(this.Type, this.Id); return m_Key; } }
		/// <summary>
		/// Entity type
		/// </summary>
		public Guid Type { get { return this.m_Type; } set { this.m_Type = value; this.m_Key = null; } }
		/// <summary>
		/// Entity id
		/// </summary>
		public int Id { get { return this.m_Id; } set { this.m_Id = value; this.m_Key = null; } }
		/// <summary>
		/// Entity name
		/// </summary>
		public string Name { get { return this.m_Name; } set { this.m_Name = value; } }
		/// <summary>
		/// Entity guid
		/// </summary>
		public Guid Guid { get { return this.m_Guid; } set { this.m_Guid = value; } }
		/// <summary>
		/// Entity version date
		/// </summary>
		public DateTime VersionDate { get { return this.m_VersionDate; } set { this.m_VersionDate = value; } }
		/// <summary>
		/// Entity action
		/// </summary>
		public ActionEventName Action { get { return this.m_Action; } set { this.m_Action = value; } }

	}
}
