namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Names of the product features asked through <see cref="IProductInfoService.Support"/>.
	/// </summary>
	public static class Features
	{
		public const string Categories = "Categories";
	}
}
