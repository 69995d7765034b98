namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// The toolbox, which shows the categories of items the active editor offers.
	/// </summary>
	public interface IToolboxService
	{
		void ReloadCategories(IToolboxItemsDescriptor descriptor);
	}
}
