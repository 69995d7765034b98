using Jalnora.Architecture.Common.Objects;
using System;

namespace Jalnora.Architecture.Common.Services.Comparer
{
	/// <summary>
	/// Defines an interface for comparer helpers.
	/// A comparer helper is used by the comparer module as an aid when comparing
	/// two KBObjects. Using helper you can determine if some part should not be
	/// compared or if some object should not be compared.
	/// </summary>
	public interface IComparerObjectHelper
	{
		/// <summary>
		/// Determines if the helper allows an object to be compared.
		/// Called only when comparing two objects.
		/// </summary>
		/// <param name="left">An object, could be null.</param>
		/// <param name="right">Another object, could be null.</param>
		/// <returns>True if the objects could be compared.</returns>
		bool ShouldCompareObjects(KBObject left, KBObject right);

		/// <summary>
		/// Determines if the helper allows a part to be compared.
		/// </summary>
		/// <param name="partType">The part type id.</param>
		/// <returns>True if the part could be compared.</returns>
		bool ShouldComparePart(Guid partType);
	}
}
