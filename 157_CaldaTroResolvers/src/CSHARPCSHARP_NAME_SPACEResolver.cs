/*
 * Defaults the namespace setting to "EldeRen.Programs" and checks any entered value in IsValid; no
 * dependencies are declared.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCSHARP_NAME_SPACEResolver : CSHARPResourceResolverBase, IDefaultResolver, IValidResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "EldeRen.Programs";
			return true;
		}
		#endregion

		#region IValidResolver Members

		/// <summary>
		/// Rejects the value when Compare against null returns 0 or TypedCompare against "" returns
		/// 0; every other value passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}
			return true;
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
