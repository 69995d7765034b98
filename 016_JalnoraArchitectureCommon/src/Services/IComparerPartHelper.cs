/*
 * Compares two object parts under the given options, notifying the observer and building the edit
 * script through a ref parameter.
 */
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Services
{
	public interface IComparerPartHelper
	{
		void CompareParts(KBObjectPart left, KBObjectPart right, ComparePartOptions options, IComparerObserver observer, ref DiffNodes editScript);
	}
}
