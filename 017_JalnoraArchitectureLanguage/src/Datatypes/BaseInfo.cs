namespace Jalnora.Architecture.Datatypes
{
	/// <summary>
	/// Helpers shared by the IBaseInfo implementations.
	/// </summary>
	public static class BaseInfo
	{
		/// <summary>
		/// Namespace and name joined by a dot; the name alone when there is no namespace.
		/// </summary>
		public static string FullName(IBaseInfo info)
		{
			if (info == null)
				return null;
			if (string.IsNullOrEmpty(info.Namespace))
				return info.Name;
			return info.Namespace + "." + info.Name;
		}
	}
}
