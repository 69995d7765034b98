/*
 * Returns the outliner and reloads it from a given items descriptor.
 */
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IOutlinerService
	{
		IOutliner GetOutliner();

		void Reload(IOutlinerItemsDescriptor desc);
	}
}
