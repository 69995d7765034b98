namespace CaldaTro.Common
{
	public partial class Properties
	{
		/// <summary>
		/// The application generator setting of an object (066's workflow web panel takes the workflow
		/// generator in it); the same key as TRN.Generator.
		/// </summary>
		public partial class APG
		{
			public static class AppGenerator
			{
				public const string Name = TRN.Generator;
			}
		}
	}
}
