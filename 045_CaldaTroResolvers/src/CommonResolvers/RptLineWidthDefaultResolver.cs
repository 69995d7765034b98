namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A vertical line is as wide as its line width.
	/// </summary>
	public class RptLineWidthDefaultResolver : RptLineSizeDefaultResolver
	{
		public RptLineWidthDefaultResolver() : base("Vertical")
		{
		}
	}
}
