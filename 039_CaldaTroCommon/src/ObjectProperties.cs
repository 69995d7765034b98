namespace CaldaTro.Common
{
	/// <summary>
	/// Names of properties every properties object of the KB has.
	/// </summary>
	public static class ObjectProperties
	{
		public const string Model = "Model";
	}
}
