/*
 * Provides the default namespace for generated code and rejects missing input. IsValid fails for
 * null and for the empty string and accepts any other value. The resolver reads no other property.
 */
using Jalnora.Common.Commands;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Diff;
using Jalnora.Common.Framework.Help;
using Jalnora.Common.Properties;
using Jalnora.Common.UI;

using CaldaTro.Common;
using CaldaTro.Common.Ide.Commands;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Namespace option for generated code; its default is "EldeRen.Programs".
	/// </summary>
	internal sealed class CSHARPCFCSHARP_NAME_SPACEResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IValidResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "EldeRen.Programs";
			return true;
		}
		#endregion

		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Null is tested with Compare before the typed comparison against the empty string, so
			// a missing value is rejected by the first check.
			if (Compare(propertyBag, value, null) == 0)
				return false;
			if (TypedCompare(propertyBag, value, "") == 0)
				return false;
			return true;
		}
		#endregion

		#region IDependentResolver Members
		/// <summary>
		/// Returns null because validity depends only on the value being checked.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
