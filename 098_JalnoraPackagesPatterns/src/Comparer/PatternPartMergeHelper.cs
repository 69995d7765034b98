using System.Collections.Generic;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Resources;

namespace Jalnora.Packages.Patterns.Comparer
{
	/// <summary>
	/// Three-way merge of instance and settings parts: the changes from the base to each side
	/// are applied, as element operations, to the target object's tree; an operation that no
	/// longer fits the target (the other side changed the same value) is left out.
	/// </summary>
	internal class PatternPartMergeHelper : IMergePartHelper
	{
		public void MergeParts(KBObjectPart basePart, KBObjectPart leftPart, KBObjectPart rightPart, KBObject targetObj, IMergeObserver observer)
		{
			PatternBase baseObject = (PatternBase)basePart.KBObject;
			PatternBase target = targetObj as PatternBase;
			if (target == null || !baseObject.Definition.Equals(target.Definition))
				throw new GxException(Messages.FormatMergeErrorDifferentPatterns(targetObj.Name));

			Apply(target, PatternInstanceComparer.CompareInstances(baseObject, (PatternBase)leftPart.KBObject));
			Apply(target, PatternInstanceComparer.CompareInstances(baseObject, (PatternBase)rightPart.KBObject));
		}

		private static void Apply(PatternBase target, IEnumerable<IDeltaOperation> operations)
		{
			foreach (IDeltaOperation operation in PatternInstanceMerger.AdaptOperations(target, operations))
				operation.Execute();
		}
	}
}
