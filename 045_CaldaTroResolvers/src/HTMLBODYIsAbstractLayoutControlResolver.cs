/*
 * Resolver for IsAbstractLayoutControl: default false, always read-only and never visible,
 * whatever the bag holds. The bgColor and backgroundGX resolvers read this value to decide
 * applicability.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This property have this dependences:
	/// 
	/// 1) default value:= false
	/// 
	/// 2) readonly property := true;
	/// 
	/// 3) visible property => false
	/// 
	/// </summary>
	internal sealed class HTMLBODYIsAbstractLayoutControlResolver : HTMLBODYResourceResolverBase, 
		IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Boxed false, the same value the loader sets as DefaultValue.
			value = false;
			return true;
		}

		#endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
