/*
 * Three-way merge of a single part: basePart, leftPart and rightPart are combined into targetObj,
 * and the observer receives conflict and progress callbacks. Instances are registered with
 * IMergeService by part type or part Guid.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Events.Merge;
using Jalnora.Architecture.Common.Events;
using Jalnora.Common.Helpers;


namespace Jalnora.Architecture.Common.Services
{
	public interface IMergePartHelper
	{
		void MergeParts(KBObjectPart basePart, KBObjectPart leftPart, KBObjectPart rightPart, KBObject targetObj, IMergeObserver observer);
	}
}
