/*
 * Declares one service call that shows the references of a given KBObject.
 */
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface ICallBrowserService
	{
		void ShowObjectReferences(KBObject obj);
	}
}
