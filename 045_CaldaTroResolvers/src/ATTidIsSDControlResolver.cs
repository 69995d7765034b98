using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Fixed property: hidden, locked and defaulting to false, whatever the bag holds.
	/// </summary>
	sealed internal class ATTidIsSDControlResolver : ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// The bag is not consulted, so every field starts with false.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}


		/// <summary>
		/// Return true if the value of the property must never be changed, otherwise return false.
		/// </summary>
		/// <param name="propertyBag">Property bag </param>
		/// <returns>True if the value of the property must never be changed.</returns>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		/// <summary>
		/// Return true if the property is visible, otherwise it returns false
		/// </summary>
		/// <param name="propertyBag">Property bag </param>
		/// <returns>A bool that indicates wether the property is visible</returns>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		/// <summary>
		/// No dependencies, because none of its answers vary with other properties.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
