/*
 * Links two entity versions, a component and a compound, each held both as an EntityVersionKey and
 * as an IEntityVersion reference. It also has its own key, a change Mode and data conversion.
 */
using Jalnora.Common;
using Jalnora.Common.MetaModel;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
namespace Jalnora.Udm.Architecture.Common.Objects
{
	public interface IEntityVersionComposition : IKBObject
	{
		Mode Mode { get; set; }
		void SetModeUnchanged();
		EntityVersionCompositionKey Key { get; set; }
		EntityVersionKey ComponentEntityVersionKey { get; set; }
		EntityVersionKey CompoundEntityVersionKey { get; set; }
		IEntityVersion ComponentEntityVersion { get; set; }
		IEntityVersion CompoundEntityVersion { get; set; }
		EntityVersionCompositionData GetEntityVersionCompositionData();
	}
}
