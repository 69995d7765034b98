using System;

namespace Jalnora.Architecture.UI.Framework.Objects
{
	/// <summary>
	/// This class helps build an IGxView
	/// This class follows the building pattern.
	/// Every call to Create returns a new instance of T.
	/// </summary>
	public class EditorBuilder<T> : IEditorBuilder where T : IGxView, new()
	{
		#region IEditorBuilder Members

		/// <summary>
		/// Returns a new view on every call. Views are not shared between callers.
		/// </summary>
		public IGxView Create()
		{
			return new T();
		}

		public Guid Id
		{
			// The id comes from the GUID of type T.
			get { return typeof(T).GUID; }
		}

		#endregion
	}
}
