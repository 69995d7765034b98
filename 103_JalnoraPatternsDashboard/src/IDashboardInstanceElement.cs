using Jalnora.Common.Instance;

namespace Jalnora.Patterns.Dashboard
{
	/// <summary>
	/// Interface that specifies which objects can be part of a PatternInstance.
	/// </summary>
	public interface IDashboardInstanceElement
	{
		/// <summary>
		/// Gets the DashboardInstance for this object.
		/// </summary>
		DashboardInstance Instance { get; }

		/// <summary>
		/// Gets the parent object of this object
		/// </summary>
		IDashboardInstanceElement Parent { get; }

		/// <summary>
		/// Creates a clone of the element.
		/// </summary>
		/// <returns>A deep cloned object of this element.</returns>
		IDashboardInstanceElement Clone();
	}
}
