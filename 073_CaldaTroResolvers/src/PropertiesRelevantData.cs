namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The relevant data property names (each NAME_PROPERTY is "NAME") and PROVIDERREFERENCE, the object name its loader and factory are registered under.
	/// </summary>
	internal static class PropertiesRelevantData
	{
		public const string ATTCUSTOMTYPE_PROPERTY = "ATTCUSTOMTYPE";
		public const string Decimals_PROPERTY = "Decimals";
		public const string Guid_PROPERTY = "Guid";
		public const string Id_PROPERTY = "Id";
		public const string Length_PROPERTY = "Length";
		public const string Name_PROPERTY = "Name";
		public const string PROVIDERREFERENCE = "RelevantData";
		public const string PWFAttConst_PROPERTY = "PWFAttConst";
		public const string PWFAttDim_PROPERTY = "PWFAttDim";
		public const string PWFAttInitValue_PROPERTY = "PWFAttInitValue";
		public const string PWFAttIsParameter_PROPERTY = "PWFAttIsParameter";
		public const string PWFAttParamAccess_PROPERTY = "PWFAttParamAccess";
		public const string PWFOnDataChange_PROPERTY = "PWFOnDataChange";
		public const string Signed_PROPERTY = "Signed";
	}
}
