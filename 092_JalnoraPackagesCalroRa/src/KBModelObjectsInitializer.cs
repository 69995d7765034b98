using System.Collections.Generic;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;

namespace Jalnora.Packages.CalroRa
{
	/// <summary>
	/// Prepares the in-memory model objects of an import of the built-in objects before their
	/// references are resolved. The built-in objects' items carry their references already
	/// qualified, so there is nothing to add to the memory model here.
	/// </summary>
	internal class KBModelObjectsInitializer : IKBModelObjectsInitializer
	{
		public void Initialize(KBVirtualModelObjects memoryModel, KBModel baseModel, KBModel factoryModel, KBModel importModel, IEnumerable<IExportItem> importItems, IEnumerable<IdentityMapItem> identityMap)
		{
		}
	}
}
