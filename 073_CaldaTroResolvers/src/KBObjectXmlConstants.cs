namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The shown names of the relevant data value lists.
	/// </summary>
	internal static class KBObjectXmlConstants
	{
		public const string j_PWFAttParamAccess_In = "In";
		public const string j_PWFAttParamAccess_Out = "Out";
		public const string j_Scalar = "Scalar";
		public const string j_Vector = "Vector";
	}
}
