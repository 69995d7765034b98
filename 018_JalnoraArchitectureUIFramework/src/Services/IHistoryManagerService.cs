/*
 * An IGxService that shows history for a KBObject or for a Udm framework Entity.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IHistoryManagerService : IGxService

	{
		void ShowKBObjectHistory(KBObject obj);
		void ShowEntityHistory(Udm.Framework.Entity ent);
	}
}
