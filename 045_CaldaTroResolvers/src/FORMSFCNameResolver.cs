/*
 * Makes the Name property read-only for scalar attributes unless BaseAttType is 254, 252 or 251,
 * and makes it applicable only when the context's UserMode is 1.
 */
using System.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed class FORMSFCNameResolver : FORMSFCResourceResolverBase, IReadOnlyResolver, IApplyResolver
	{
		#region Resolver members

		// Implements IReadOnlyResolver.IsReadOnly
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// All four conditions must hold: AttNumDim is "0" and BaseAttType equals none of 254,
			// 252 and 251. Example: AttNumDim "1" is never read-only through this check.
			if ((this.TypedCompare(propertyBag, "AttNumDim", "0") == 0) && (this.TypedCompare(propertyBag, "BaseAttType", 254) != 0) 
				 && (this.TypedCompare(propertyBag, "BaseAttType", 252) != 0) && (this.TypedCompare(propertyBag, "BaseAttType", 251) != 0)) 
			{
				return true;
			}
			return false;
		}

		// Implements IApplyResolver.IsApplicable
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// applicable((UserMode=develop(G1);null))
			if (this.TypedCompareFromContext(propertyBag, "UserMode", 1) == 0) // [0;2] == 1
			{
				// Only UserMode 1 returns true; 0 and 2 fall through to false.
				return true;
			}
			return false;
		}

		#endregion

		#region Resolver contract

		/// <summary>
		/// Both names are read by IsReadOnly.
		/// </summary>
		static string[] m_dependencies = new string[]
			{
				"AttNumDim", 
				"BaseAttType"
			};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}
}
