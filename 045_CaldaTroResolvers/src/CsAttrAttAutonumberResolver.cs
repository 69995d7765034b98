/*
 * Governs autonumbering for numeric attributes. ATTAUTONUMBERResolver rules on the on/off flag.
 * The start, step and replication resolvers read the AUTONUMBER property and hide while it matches
 * false or the object is id_OTYPE_VAR or id_OTYPE_SDT. All four become read-only when IS_DESIGN
 * matches false or IS_SUBTYPE matches true, checked in that order.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTAUTONUMBERResolver : ATTResourceResolverBase, IReadOnlyResolver, IValidResolver, IVisibleResolver, IApplyResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// An IS_DESIGN value matching false locks the flag before the subtype check is
			// reached.
			if (TypedCompare(propertyBag, "IS_DESIGN", false) == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
			{
				return true;
			}
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_NUMERIC") == 0);
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Only the value true is checked: it is rejected for any data type other than
			// DT_NUMERIC, while other values pass. Example: true on a DT_VARCHAR attribute fails.
			if (TypedCompare(propertyBag, value, true) == 0)
			{
				if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_NUMERIC") != 0)
					return false;
			}
			
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applies only to a DT_NUMERIC attribute that is not an id_OTYPE_VAR or id_OTYPE_SDT
			// object, not enumerated, and whose idATTISFORMULA does not match true; failing any
			// one returns false.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_NUMERIC") == 0)
			{
				if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") != 0 &&
					TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0 &&
					TypedCompare(propertyBag, "IsEnumerated", true) != 0 &&
					TypedCompare(propertyBag, "idATTISFORMULA", true) != 0)
					return true;
			}
			return false;
		}

		private static string[] m_dependencies = { "Type", "OBJ_DATATYPE", "OBJ_TYPE", "IsEnumerated", "idATTISFORMULA", "IS_DESIGN", "IS_SUBTYPE" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	internal sealed class ATTAUTONUMBER_STARTResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IS_DESIGN", false) == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
			{
				return true;
			}
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Shown only when AUTONUMBER does not match false and the object is neither
			// id_OTYPE_VAR nor id_OTYPE_SDT.
			if (TypedCompare(propertyBag, "AUTONUMBER", false) == 0 ||
			   TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0 ||
			   TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0)
				return false;
			
			return true;
		}

		private static string[] m_dependencies = { "AUTONUMBER", "OBJ_TYPE", "IS_DESIGN", "IS_SUBTYPE" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	internal sealed class ATTAUTONUMBER_STEPResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IS_DESIGN", false) == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
			{
				return true;
			}
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Uses the same visibility rule as the start value, so start and step are shown or
			// hidden together.
			if (TypedCompare(propertyBag, "AUTONUMBER", false) == 0 ||
			   TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0 ||
			   TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0)
				return false;
			
			return true;
		}

		private static string[] m_dependencies = { "AUTONUMBER", "OBJ_TYPE", "IS_DESIGN", "IS_SUBTYPE" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	internal sealed class ATTAUTONUMBER_FORREPLICATIONResolver : ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is true whatever the bag holds.
			value = true;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IS_DESIGN", false) == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
			{
				return true;
			}
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AUTONUMBER", false) == 0 ||
			   TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0 ||
			   TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0)
				return false;
			
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Unlike the start and step resolvers, this one has an applicability rule: it applies
			// to any attribute whose IsEnumerated does not match true.
			if (TypedCompare(propertyBag, "IsEnumerated", true) != 0)
				return true;
			
			return false;
		}

		private static string[] m_dependencies = { "IDEnumDefinedValues", "AUTONUMBER", "OBJ_TYPE", "IS_DESIGN", "IS_SUBTYPE", "IsEnumerated" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
