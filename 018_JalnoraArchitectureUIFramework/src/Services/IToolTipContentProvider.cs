/*
 * Answers whether it can describe an object, and gives that object's tool tip data.
 */
using Jalnora.Architecture.UI.Framework.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IToolTipContentProvider
	{
		bool CanProvideToolTipData(object obj);

		ToolTipData GetToolTipData(object obj);
	}
}
