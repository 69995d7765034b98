/*
 * Three layered outliner descriptor interfaces: the base gives the main item and a selection
 * resolver, the second adds a read-only flag, and the third adds a command target.
 */
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Define el ComandTarget de un outliner
	/// </summary>
	public interface IOutlinerItemsDescriptor3 : IOutlinerItemsDescriptor2, IOutlinerItemsDescriptor
	{
		ICommandTarget CommandTarget { get; }
	}

	public interface IOutlinerItemsDescriptor2 : IOutlinerItemsDescriptor
	{
		bool ReadOnly { get; }
	}

	public interface IOutlinerItemsDescriptor
	{
		IOutlinerItem MainItem { get; }
		IOutlinerSelectionResolver SelectionResolver { get; }
	}
}
