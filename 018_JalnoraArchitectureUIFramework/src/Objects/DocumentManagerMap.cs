using System;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Architecture.UI.Framework.Objects
{
	/// <summary>
	/// Associates a document manager type to an object type (or a null guid for generic deep dives)
	/// </summary>
	public class DocumentManagerMap : IDocumentManagerMap
	{
		/// <summary>
		/// The object type this map is for. Guid.Empty marks the map for deep dives, which is not
		/// tied to one type.
		/// </summary>
		private Guid m_guid;
		private IDocumentManagerService m_manager;
		
		/// <summary>
		/// Neither argument is checked, so a null manager is stored as given.
		/// </summary>
		public DocumentManagerMap(Guid type, IDocumentManagerService manager)
{
	m_guid = type;
    m_manager = manager;
}
	    #region IDocumentManagerMap Members

		/// <summary>
		/// GUID of the object type managed by this document manager
		/// For deep dives, an empty guid should be used
		/// </summary>
		public Guid ObjectType
		{
			get { return m_guid; }
		}
		
		/// <summary>
		/// Document manager instance
		/// </summary>
		public IDocumentManagerService Manager
		{
			get { return m_manager; }
		}
	
		#endregion
	}
}
