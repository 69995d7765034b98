using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Packages.Patterns.Comparer
{
	/// <summary>
	/// Compares instance and settings parts by their element trees: parts whose trees hold the
	/// same elements and values are equal however they were stored; different ones are compared
	/// as the default helper compares any part.
	/// </summary>
	internal class PatternPartComparerHelper : IComparerPartHelper
	{
		public void CompareParts(KBObjectPart left, KBObjectPart right, ComparePartOptions options, IComparerObserver observer, ref DiffNodes editScript)
		{
			PatternBasePart leftPart = left as PatternBasePart;
			PatternBasePart rightPart = right as PatternBasePart;
			if (leftPart != null && rightPart != null && leftPart.PatternInstance.Definition != null &&
				leftPart.PatternInstance.Definition.Equals(rightPart.PatternInstance.Definition) &&
				PatternInstanceComparer.CompareInstances(leftPart.PatternInstance, rightPart.PatternInstance).Count == 0)
			{
				return;
			}
			BLServices.Comparer.GetDefaultPartHelper().CompareParts(left, right, options, observer, ref editScript);
		}
	}
}
