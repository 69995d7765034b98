/*
 * Answers three questions about one item property from other values in the property bag. The
 * property is read-only when IS_DESIGN compares equal to false. It is hidden for the DT_GUID data
 * type. It is applicable unless idATTISFORMULA compares equal to true.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMATT_INITIAL_VALUEResolver :
		SDTITEMResourceResolverBase,
		IReadOnlyResolver,
		IVisibleResolver,
		IApplyResolver
	{
		private static string[] m_dependencies = new String[]
		{
			"Type",
			"OBJ_DATATYPE",
			"idATTISFORMULA",
			"IS_DESIGN"
		};

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "IS_DESIGN", false) == 0))
			{
				return true;
			}
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_GUID") == 0))
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "idATTISFORMULA", true) != 0))
			{
				return true;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
