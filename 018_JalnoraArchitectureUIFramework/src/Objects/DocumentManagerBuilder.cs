using System;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Architecture.UI.Framework.Objects
{
	/// <summary>
	/// This class helps build an IDocumentManagerService
	/// This class follows the building pattern.
	/// Every call to Create returns a new DocumentManager of type T.
	/// </summary>
	public class DocumentManagerBuilder<T> : IDocumentManagerBuilder where T : IDocumentManagerService, new()
	{
		#region IDocumentManagerBuilder Members

		/// <summary>
		/// Returns a new manager on every call. The caller owns the instance it receives.
		/// </summary>
		public IDocumentManagerService Create()
		{
			return new T();
		}

		public Guid Id
		{
			// Identified by the GUID of type T, taken through reflection.
			get { return typeof(T).GUID; }
		}

		#endregion
	}
}
