namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Names of KB object properties the web panel factory registers; each constant is the property's own name.
	/// </summary>
	internal static class KBObjectPropertyIds
	{
		public const string Description = "Description";
		public const string Folder = "Folder";
		public const string ObjIsStyle = "ObjIsStyle";
		public const string URLAccess = "URLAccess";
		public const string ASSIGNED_FNC_KEYS = "ASSIGNED_FNC_KEYS";
	}
}
