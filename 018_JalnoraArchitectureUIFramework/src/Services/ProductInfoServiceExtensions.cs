namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Asks the product about a feature of <see cref="Features"/>, by its name.
	/// </summary>
	public static class ProductInfoServiceExtensions
	{
		public static bool Support(this IProductInfoService productInfo, Features feature)
		{
			return productInfo != null && productInfo.Support(feature.ToString());
		}
	}
}
