/*
 * Merges one property from a source value and left and right values, once PropertyMergeAvailable
 * accepts its name.
 */
namespace Jalnora.Packages.Patterns.Custom
{
	public interface IPropertiesMergerHelper
	{
		bool PropertyMergeAvailable(string name);
		/// <summary>
		/// The merged value comes back through result, next to the bool outcome.
		/// </summary>
		bool MergeProperty(string propertyName, object sourceValue, object leftValue, object rightValue, out object result);
	}
}
