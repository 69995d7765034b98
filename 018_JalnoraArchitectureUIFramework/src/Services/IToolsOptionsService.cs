namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// The options dialog and the categories packages add to it.
	/// </summary>
	public interface IToolsOptionsService
	{
		void RegisterCategory(ConfigurationCategory category);

		void RegisterCategory(ConfigurationCategory category, string parentCategory);

		/// <summary>
		/// Opens the dialog at the named category.
		/// </summary>
		void ShowOptions(string category);
	}
}
