/*
 * Extends the object lookup so a header can be added for a key with its export item, or removed
 * again.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Services
{
	public interface IExportModelObjects : IKBModelObjects
	{
		void AddHeader (EntityKey key, IExportItem exportItem, bool savingHeader);
		void RemoveHeader (EntityKey key);
	}
}
