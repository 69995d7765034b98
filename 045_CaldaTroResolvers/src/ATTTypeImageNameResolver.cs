/*
 * Read-only property that is shown only when the context value UserMode compares equal to "0". It
 * applies only to bitmap data types that are not collections.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTTypeImageNameResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any UserMode other than "0" hides the property.
			if (CompareFromContext(propertyBag, "UserMode", "0") != 0)
				return false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Both conditions must hold. A DT_BITMAP with AttCollection true is therefore not
			// applicable.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BITMAP") == 0 && TypedCompare(propertyBag, "AttCollection", false) == 0)
				return true;
			return false;
		}

		/// <summary>
		/// The list covers the two properties read by IsApplicable, plus Type.
		/// </summary>
		static private string[] m_dependencies = new string[] { "Type", "OBJ_DATATYPE", "AttCollection" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	} //ATTTypeImageNameResolver
} //CaldaTro.Resolvers
