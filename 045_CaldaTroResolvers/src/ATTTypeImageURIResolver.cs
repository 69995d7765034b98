/*
 * Editable property for non-collection bitmaps: it defaults to an empty string, is shown only when
 * UserMode is "0", and applies only when OBJ_DATATYPE is DT_BITMAP and AttCollection is false.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTTypeImageURIResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Returning true reports that the empty string is the chosen default.
			value = "";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (CompareFromContext(propertyBag, "UserMode", "0") != 0)
				return false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Both tests must pass, so a DT_BITMAP collection is excluded.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BITMAP") == 0 && TypedCompare(propertyBag, "AttCollection", false) == 0)
				return true;
			return false;
		}

		/// <summary>
		/// A shared static array.
		/// </summary>
		static private string[] m_dependencies = new string[] { "Type", "OBJ_DATATYPE", "AttCollection" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	} //ATTTypeImageURIResolver
} //CaldaTro.Resolvers
