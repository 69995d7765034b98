namespace Jalnora.Packages.Patterns.Engine
{
	/// <summary>
	/// The flag that files a property under a category of the properties grid, and its categories.
	/// </summary>
	internal static class PropertiesCategories
	{
		public const string CATEGORIES_FLAG_NAME = "Categories";
		public const string Advanced = "Advanced";
	}
}
