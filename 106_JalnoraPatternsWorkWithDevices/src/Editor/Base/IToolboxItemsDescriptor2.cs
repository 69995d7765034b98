using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// A toolbox items descriptor that also tells whether its items may not be dropped (the edited
	/// part is read-only), as IOutlinerItemsDescriptor2 does for the outliner.
	/// </summary>
	public interface IToolboxItemsDescriptor2 : IToolboxItemsDescriptor
	{
		bool ReadOnly { get; }
	}
}
