/*
 * Declares a pair of calls that add an object through Participate and withdraw it through Revoke.
 */
using Jalnora.Architecture.UI.Framework.Events;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IEventsService
	{
		void Participate(object item);
		void Revoke(object item);
	}
}
