namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The stored values of a relevant datum's PWFAttDim.
	/// </summary>
	internal static class PWFAttributeDim
	{
		public const string Scalar = "0";
		public const string Vector = "1";
	}
}
