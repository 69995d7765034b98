using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// An editor that offers toolbox items: their categories and the item selected by default.
	/// </summary>
	public interface IToolboxItemsDescriptor
	{
		ICategoryDescriptor[] Categories { get; }

		IToolboxItem DefaultItem { get; }
	}
}
