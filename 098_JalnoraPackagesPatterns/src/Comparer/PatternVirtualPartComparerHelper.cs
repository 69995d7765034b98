using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Services;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Packages.Patterns.Comparer
{
	/// <summary>
	/// The virtual part stores nothing (whether a pattern is applied is a property of the object,
	/// compared with its properties), so two virtual parts never differ.
	/// </summary>
	internal class PatternVirtualPartComparerHelper : ComparerPartHelper<PatternVirtualPart>
	{
		public override void CompareParts(PatternVirtualPart left, PatternVirtualPart right, ComparePartOptions options, IComparerObserver observer, ref DiffNodes editScript)
		{
		}
	}
}
