/*
 * Decides how an attribute's initial value behaves. It is read-only when IS_DESIGN matches false,
 * hidden when OBJ_DATATYPE is DT_GUID, and applicable only while idATTISFORMULA does not match
 * true.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTATT_INITIAL_VALUEResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IS_DESIGN", false) == 0)
			{
				return true;
			}
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_GUID") == 0)
				return false;

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "idATTISFORMULA", true) != 0)
				return true;

			return false;
		}

		/// <summary>
		/// Every call returns this same static array, so all callers share one instance.
		/// </summary>
		private static string[] m_dependencies = { "Type", "OBJ_DATATYPE", "idATTISFORMULA", "IS_DESIGN" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
