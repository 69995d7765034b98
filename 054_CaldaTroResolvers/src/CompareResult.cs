namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Results of the resolvers' Compare calls: they return 0 when the two sides are equal.
	/// </summary>
	internal static class CompareResult
	{
		public new const int Equals = 0;
	}
}
