/*
 * Declares queries on a KBModel: whether reorganization is needed between two models, several
 * timestamps, and mappings between integer object classes and Guids or EntityKeys.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Services
{
	public interface IModelInformationService
	{
		bool NeedReorg(KBModel fromModel, KBModel toModel);
		DateTime GetLastReorgTimestamp(KBModel model);
		DateTime GetLastModifiedTableTimestamp(KBModel model);
		DateTime GetLastModifiedObjectTimestamp(KBModel model);
		int ObjClass_from_GUID(Guid guid);
		Guid ObjClass_to_GUID(int objClass);
		EntityKey GetObjectKey(int objClass, int objId);
	}
}
