/*
 * Gives the property names as compile-time string constants, so code that refers to them by
 * identifier gets a compiler error on a misspelling instead of a literal that silently names
 * nothing.
 */
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Names of the properties every KB object carries, as the object factories register them; each constant is the property's own name.
	/// </summary>
	internal static class CommonKBObjectPropertyIds
	{
		/// <summary>
		/// The names are kept in ordinal order, uppercase before lowercase, which puts the DKL_
		/// names ahead of Description; a new name goes where that order places it.
		/// </summary>
		public const string DKL_BUILTIN_PROPERTIES = "DKL_BUILTIN_PROPERTIES";
		public const string DKL_CUSTOM_PROPERTIES = "DKL_CUSTOM_PROPERTIES";
		public const string DKL_DEPENDENCIES_PROPS = "DKL_DEPENDENCIES_PROPS";
		public const string DKL_PERMISSION_BASE_ID = "DKL_PERMISSION_BASE_ID";
		public const string DKL_ROLES = "DKL_ROLES";
		public const string Description = "Description";
		public const string HelpKeyword = "HelpKeyword";
		public const string IntegratedSecurityLevel = "IntegratedSecurityLevel";
		/// <summary>
		/// IsPrompt and IsUserPrompt are two separate names, told apart only by "User".
		/// </summary>
		public const string IsPrompt = "IsPrompt";
		public const string IsUserPrompt = "IsUserPrompt";
		public const string Key = "Key";
		public const string Name = "Name";
		public const string OBJECT_METADATA = "OBJECT_METADATA";
		public const string PMPTAssocTable = "PMPTAssocTable";
		public const string USER_METADATA = "USER_METADATA";
		public const string VALLEVAN_METADATA = "VALLEVAN_METADATA";
		public const string VALLEVAN_TYPE = "VALLEVAN_TYPE";
		public const string WORKFLOW_METADATA = "WORKFLOW_METADATA";
	}
}
