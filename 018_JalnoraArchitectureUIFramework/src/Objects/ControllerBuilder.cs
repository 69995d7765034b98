using System;

namespace Jalnora.Architecture.UI.Framework.Objects
{
	/// <summary>
	/// This class helps builds an IGxPartController
	/// This class follows the building pattern.
	/// Every call to Create returns a new instance of T.
	/// </summary>
	public class ControllerBuilder<T> : IControllerBuilder where T : IGxPartController, new()
	{
		#region IControllerBuilder Members

		/// <summary>
		/// Returns a new T on every call. Nothing is cached.
		/// </summary>
		public IGxPartController Create()
		{
			return new T();
		}

		public Guid Id
		{
			// The builder's id is the GUID of type T, so two builders for the same T share one id.
			get { return typeof(T).GUID; }
		}

		#endregion
	}
}
