namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A report image takes the width of the image it references.
	/// </summary>
	public class RptImgWidthDefaultResolver : RptImgSizeDefaultResolver
	{
		protected override int Measure(System.Drawing.Image image)
		{
			return image.Width;
		}
	}
}
