namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The stored values of a relevant datum's PWFAttParamAccess (the process reads "in" and "out").
	/// </summary>
	internal static class PWFAttParamAccessType
	{
		public const string In = "in";
		public const string Out = "out";
		public const string In_Out = "inout";
	}
}
