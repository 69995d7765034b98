namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// What the running product offers.
	/// </summary>
	public interface IProductInfoService
	{
		/// <summary>
		/// Whether the product supports the feature (see <see cref="Features"/>).
		/// </summary>
		bool Support(string feature);

		/// <summary>
		/// The name of the category that lists every object.
		/// </summary>
		string GetDefaultCategoryName();
	}
}
