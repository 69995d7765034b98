namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A horizontal line is as high as its line width.
	/// </summary>
	public class RptLineHeightDefaultResolver : RptLineSizeDefaultResolver
	{
		public RptLineHeightDefaultResolver() : base("Horizontal")
		{
		}
	}
}
