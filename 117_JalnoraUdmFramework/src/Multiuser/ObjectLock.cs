using System;

namespace Jalnora.Udm.Framework.Multiuser
{
	/// <summary>
	/// Class that represents an object lock. 
	/// </summary>
	public class ObjectLock
	{
		#region Public members
		private string m_objectName = null;
		private Guid m_stateGuid = Guid.Empty;
		private string m_user = null;
		private Guid m_objectGuid = Guid.Empty;

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get { return m_objectName; }
			set { m_objectName = value; }
		}

		/// <summary>
		/// Gets or sets the state GUID.
		/// </summary>
		/// <value>The state GUID.</value>
		public Guid StateGuid
		{
			get { return m_stateGuid; }
			set { m_stateGuid = value; }
		}

		/// <summary>
		/// Gets or sets the name of the user.
		/// </summary>
		/// <value>The name of the user.</value>
		public string UserName
		{
			get { return m_user; }
			set { m_user = value; }
		}

		/// <summary>
		/// Gets or sets the GUID.
		/// </summary>
		/// <value>The GUID.</value>
		public Guid Guid
		{
			get { return m_objectGuid; }
			set { m_objectGuid = value; }
		}

		/// <summary>
		/// Determines whether this lock instance is mine.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if this instance is mine; otherwise, <c>false</c>.
		/// </returns>
		public bool IsMine()
		{
			// A lock is treated as mine when it was taken under this process's current state GUID,
			// not when the user name matches.
			return this.StateGuid == KBStateManager.StateGuid;
		}

		#endregion
	}
}
