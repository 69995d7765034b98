namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A report image takes the height of the image it references.
	/// </summary>
	public class RptImgHeightDefaultResolver : RptImgSizeDefaultResolver
	{
		protected override int Measure(System.Drawing.Image image)
		{
			return image.Height;
		}
	}
}
