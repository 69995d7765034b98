namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The role property names (each NAME_PROPERTY is "NAME") and PROVIDERREFERENCE, the object name its loader and factory are registered under.
	/// </summary>
	internal static class PropertiesRole
	{
		public const string PROVIDERREFERENCE = "Role";
		public const string PWFRoleDocumentsList_PROPERTY = "PWFRoleDocumentsList";
		public const string PWFRoleParent_PROPERTY = "PWFRoleParent";
	}
}
