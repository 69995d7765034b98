/*
 * Gates this property on IsMain: when TypedCompare of IsMain against false returns 0, IsReadOnly
 * reports true and IsVisible reports false; otherwise it is editable and shown.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RPTAppIconResolver : RPTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		/// <summary>
		/// Static and shared by every instance; GetDependencies hands out this same array.
		/// </summary>
		private static string[] m_dependencies = new string[] { "IsMain" };

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
				return true;

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
				return false;

			if (TypedCompare(propertyBag, "IsMain", false) == 0)
				return false;

			return true;
		}

		public string[] GetDependencies() { return m_dependencies; }
	}
}
