/*
 * Takes a model, a key list, keys to exclude and export options, and returns a List of EntityKey.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Services
{
	public interface IExportManager
	{
		List<EntityKey> ModifyList(KBModel model, IList<EntityKey> objects, ICollection<EntityKey> excludeObjects, ExportOptions options);
	}
}
