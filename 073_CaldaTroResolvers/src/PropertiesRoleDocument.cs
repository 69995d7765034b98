namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The role document property names (each NAME_PROPERTY is "NAME") and PROVIDERREFERENCE, the object name its loader and factory are registered under.
	/// </summary>
	internal static class PropertiesRoleDocument
	{
		public const string PROVIDERREFERENCE = "RoleDocument";
		public const string PWFDocCreateEnabled_PROPERTY = "PWFDocCreateEnabled";
		public const string PWFDocDeleteEnabled_PROPERTY = "PWFDocDeleteEnabled";
		public const string PWFDocReadEnabled_PROPERTY = "PWFDocReadEnabled";
		public const string PWFDocRef_PROPERTY = "PWFDocRef";
		public const string PWFDocUpdateEnabled_PROPERTY = "PWFDocUpdateEnabled";
	}
}
