/*
 * Supplies per-property rules for values held in an IPropertyBag: each sealed resolver class
 * covers one property and answers whichever of default value, visibility, read-only state,
 * validity, applicability and allowed value list its interfaces name. Answers are either fixed
 * constants or come from comparing sibling properties (TypedCompare, Compare) or context values
 * (the FromContext variants), with a result of 0 treated as a match. Resolvers keep no
 * per-instance state; their value tables and dependency lists are static arrays shared by all
 * instances. Several classes key off the same few inputs: RPT_TEXT_MODE hides and locks the
 * styling properties, AttNumDim drives the row and column index properties, and a UserMode of 1
 * gates applicability.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.Resources;
using System.Drawing;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	#region Generic
	/// <summary>
	/// Hidden in every case, since IsVisible ignores the bag; a null dependency list declares no
	/// dependencies.
	/// </summary>
	internal sealed class RPT_ATTFieldSpecNameResolver : RPT_ATTResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
	internal sealed class RPT_ATTAttDateFormatResolver : RPT_ATTResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
	/// <summary>
	/// Always supplies -1 as the default and reports that a default applies; the property is always
	/// hidden.
	/// </summary>
	internal sealed class RPT_ATTGxObjClassResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = -1;
			return true;
		}
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
	/// <summary>
	/// Defaults to false; RPT_ATTControlTypeResolver.GetDefaultValue reads this property to decide
	/// whether its own default applies.
	/// </summary>
	internal sealed class RPT_ATTisVariableResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
	}
	internal sealed class RPT_ATTisAttributeResolver : RPT_ATTResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

        public string[] GetDependencies()
        {
            return null;
        }
	}
	internal sealed class RPT_ATTColCountResolver : RPT_ATTResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

        public string[] GetDependencies()
        {
            return null;
        }
	}
	/// <summary>
	/// Offers the control kinds as a fixed code/name table, filtered by IsValid so that Edit is
	/// withheld from enumerated properties.
	/// </summary>
	internal sealed class RPT_ATTControlTypeResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		#region VALUES

		/// <summary>
		/// The codes are not contiguous (5 and 8 through 19 are absent), so only these eight pairs
		/// can be offered or mapped between name and value.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem( 0 , "Combo Box" ),
			new ValuesItem( 1 , "Radio Button" ),
			new ValuesItem( 2 , "Edit" ),
			new ValuesItem( 3 , "Check Box" ),
			new ValuesItem( 4 , "Dynamic Combo Box" ),
			new ValuesItem( 6 , "List Box" ),
			new ValuesItem( 7 , "Dynamic List Box" ),
			new ValuesItem( 20 , "Image" ),
		};

		#endregion

		/// <summary>
		/// Returns true with 2 only when isVariable compares equal to true; otherwise the out value
		/// is still 2 but the method returns false.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if(TypedCompare(propertyBag, "isVariable", true) == 0)
			{
				value = 2;
				return true;
			}
            value = 2;
			return false;
		}
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
		/// <summary>
		/// Rejects only the pair of value 2 (Edit) with IsEnumerated true; every other code, and
		/// Edit on a non-enumerated property, passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
            if (TypedCompare(propertyBag, value, 2) == 0 && TypedCompare(propertyBag, "IsEnumerated", true) == 0)
                return false;
			return true;
		}

		#region IApplyResolver Members
		/// <summary>
		/// Applies only when the context's UserMode equals 1; any other mode, including a missing
		/// one that does not compare equal, gives false.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return true;
			}
 			return false;
		}
		#endregion



		#region IValuesResolver Members

		/// <summary>
		/// Filters the table through IsValid, so with IsEnumerated true seven items are returned
		/// and Edit (2) is dropped; with IsEnumerated false all eight come back.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, v => IsValid(propertyBag, v.Value));
		}

		public object GetValueFromName(string name)
		{
			return GetValue( m_values, name );
		}

		public string GetNameFromValue(object value)
		{
			return GetName( m_values, value );
		}

		/// <summary>
		/// Reports single-choice selection: one code from the table at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		#endregion

		private static string[] m_dependencies = new string[] { "AttID", "IsEnumerated", "IDEnumDefinedValues", "isVariable" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}		
	}
	internal sealed class RPT_ATTIsEnumeratedResolver : RPT_ATTResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Read-only when the context's HAS_DOMAIN is true, and visible only when the context's
	/// OBJ_TYPE equals id_OTYPE_DOM.
	/// </summary>
	internal sealed class RPT_ATTIDEnumDefinedValuesResolver : RPT_ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
    {
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
            if (TypedCompareFromContext(propertyBag, "HAS_DOMAIN", true) == 0)
			{
				return true;
			}
 			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_DOM") != 0)
			{
				return false;
			}
			return true;
		}
        private static string[] m_dependencies = new string[] { "AttID" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
     }
	/// <summary>
	/// The row index is shown for vectors and matrices; for example AttNumDim "1" or "2" makes it
	/// visible, while "0" hides it.
	/// </summary>
	internal sealed class RPT_ATTRowIndexResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "AttNumDim" };

		/// <summary>
		/// Defaults to the string "1", matching the string form used by the AttNumDim values.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttNumDim", "0") == 0 )
			{
				return false;
			}
            return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// A null value is rejected whenever AttNumDim is not "0"; for a scalar ("0") any
			// value, null included, is accepted.
			if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "AttNumDim", "0") != 0)
			{
				return false;
			}
			if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "AttNumDim", "0") != 0) 
			{
				return false;
			}
			return true;
		}

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if(TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return true;
			}
 			return false;
		}

		#endregion
		
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
	/// <summary>
	/// The column index is shown only for matrices: AttNumDim "2" makes it visible, while "0" or
	/// "1" hide it, so a vector shows a row index but no column index.
	/// </summary>
	internal sealed class RPT_ATTColIndexResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "AttNumDim" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any AttNumDim other than "2" hides the column index.
			if (TypedCompare(propertyBag, "AttNumDim", "2") != 0 )
			{
				return false;
			}
            return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// A null value is rejected only when AttNumDim is "2", the one case where the property
			// is visible.
			if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "AttNumDim", "2") == 0) 
			{
				return false;
			}
			if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "AttNumDim", "2") == 0) 
			{
				return false;
			}
			return true;
		}

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if(TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return true;
			}
 			return false;
		}

		#endregion

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
	/// <summary>
	/// Governs a property that is never hidden by this resolver but only applies for certain base
	/// attribute types in UserMode 1.
	/// </summary>
	internal sealed class RPT_ATTFieldSpecifierResolver : RPT_ATTResourceResolverBase, IValidResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "AttID", "BaseAttType", "PROP_EXT_BASE_ATT_COLLECTION" };

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// A null value is rejected regardless of the other properties.
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			return true;
		}

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            // Two conditions must both hold: BaseAttType is one of the four listed codes, or
            // PROP_EXT_BASE_ATT_COLLECTION is true; and the context's UserMode equals 1. For
            // example, a matching BaseAttType with UserMode 0 still returns false.
            if (TypedCompare(propertyBag, "BaseAttType", 254) == 0 ||
                TypedCompare(propertyBag, "BaseAttType", 252) == 0 ||
                TypedCompare(propertyBag, "BaseAttType", 251) == 0 ||
                TypedCompare(propertyBag, "BaseAttType", 256) == 0 ||
				TypedCompare( propertyBag, "PROP_EXT_BASE_ATT_COLLECTION", true) == 0)
			{
				if(TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				{
					return true;
				}
			}
			return false;
		}

		#endregion

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
	/// <summary>
	/// Controls the dimension count (scalar, vector, matrix) that the row and column index
	/// resolvers read.
	/// </summary>
	internal sealed class RPT_ATTAttNumDimResolver : RPT_ATTResourceResolverBase, IReadOnlyResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
		/// <summary>
		/// Values are strings, not integers, which is why the index resolvers compare AttNumDim
		/// against "0" and "2".
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem( "0" , "Scalar" ),
			new ValuesItem( "1" , "Vector" ),
			new ValuesItem( "2" , "Matrix" ),
		};

		private static string[] m_dependencies = new string[] { "Type", "IDEnumDefinedValues", "IsEnumerated", "AttCollection", "IsStandardVariable" };

		/// <summary>
		/// Checks run in order and the first match makes the property read-only: a collection, then
		/// a context VarDimsProtected or AttEditReadonly of "-1", then a standard variable. Only
		/// when none match is it editable.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttCollection", true) == 0)
			{
				return true;
			}
            if (CompareFromContext(propertyBag, "VarDimsProtected", "-1") == 0)
			{
				return true;
			}
            if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
			{
				return true;
			}
 			return false;
		}
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
		/// <summary>
		/// A collection may only be scalar: values "1" and "2" are rejected when AttCollection is
		/// true, while "0" always passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "1") == 0 && TypedCompare(propertyBag, "AttCollection", true) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "2") == 0 && TypedCompare(propertyBag, "AttCollection", true) == 0) 
			{
				return false;
			}
			return true;
		}

		#region IApplyResolver Members

		/// <summary>
		/// Applies only when all four conditions hold: the context's OBJ_TYPE is not id_OTYPE_ATT,
		/// OBJ_DATATYPE is neither DT_BLOB nor DT_OBJECT, and IsEnumerated is not true.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") != 0 &&
				TypedCompareFromContext(propertyBag, "OBJ_DATATYPE", "DT_BLOB") != 0 &&
				TypedCompareFromContext(propertyBag, "OBJ_DATATYPE", "DT_OBJECT") != 0 &&
				TypedCompare(propertyBag, "IsEnumerated", true)  != 0)
			{
				return true;
			}
 			return false;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Filters through IsValid, so with AttCollection true only "0" (Scalar) is offered;
		/// otherwise all three entries are.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, v => IsValid(propertyBag, v.Value));
		}

		public object GetValueFromName(string name)
		{
			return GetValue( m_values, name );
		}

		public string GetNameFromValue(object value)
		{
			return GetName( m_values, value );
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		#endregion

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
	/// <summary>
	/// Defaults to false and is locked for read-only edits or standard variables, the same two
	/// inputs RPT_ATTAttNumDimResolver checks.
	/// </summary>
	internal sealed class RPT_ATTAttCollectionResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "DomainKey", "IsStandardVariable" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
            // A context AttEditReadonly of "-1" locks the property before IsStandardVariable is
            // consulted.
            if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
			{
				return true;
			}
 			return false;
		}
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Together the two tests leave the property visible only when the context's OBJ_TYPE
            // equals id_OTYPE_SDT; any other type, id_OTYPE_ATT included, hides it.
            if (TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") == 0 ||
                TypedCompareFromContext(propertyBag, "OBJ_TYPE","id_OTYPE_SDT") != 0)
            {
                return false;
            }
            return true;
        }
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // Rejects true only when the context's OBJ_TYPE is id_OTYPE_ATT; false is always
            // accepted.
            if (TypedCompare(propertyBag, value, true) == 0 && TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_ATT") == 0)
            {
                return false;
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
	/// <summary>
	/// Defaults to the literal "Text" and is always hidden.
	/// </summary>
	internal sealed class RPT_ATTRPT_TEXTResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Text";
			return true;
		}
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
	}
	/// <summary>
	/// Defaults to 0 and has no visibility or read-only rule, so it stays visible and editable.
	/// </summary>
	internal sealed class RPT_ATTRPT_XResolver : RPT_ATTResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}

        public string[] GetDependencies()
        {
            return null;
        }
	}
	/// <summary>
	/// Same as RPT_X: a default of 0 and no other rules.
	/// </summary>
	internal sealed class RPT_ATTRPT_YResolver : RPT_ATTResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}
        public string[] GetDependencies()
        {
            return null;
        }
	}
	internal sealed class RPT_ATTRPT_WIDTHResolver : RPT_ATTResourceResolverBase, IDefaultResolver
	{
		private static string[] m_dependencies =  new string[] { "RPT_TEXT_MODE" };

		/// <summary>
		/// Returns true with 10 only in text mode; otherwise the out value is 100 but the method
		/// returns false.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if(TypedCompare( propertyBag, "RPT_TEXT_MODE", true) == 0 )
			{
				value = 10;
				return true;
			}
			value = 100;
			return false;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
	/// <summary>
	/// Implements no resolver interfaces beyond what the base class provides; its dependency list
	/// is null.
	/// </summary>
	internal sealed class RPT_ATTRPT_HEIGHTResolver : RPT_ATTResourceResolverBase
	{
        public string[] GetDependencies()
        {
            return null;
        }
	}
	/// <summary>
	/// In text mode (RPT_TEXT_MODE true) the property is both read-only and hidden; otherwise it is
	/// visible and editable. The other styling resolvers below repeat this pattern.
	/// </summary>
	internal sealed class RPT_ATTRPT_FORECOLORResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		private static string[] m_dependencies =  new string[] { "RPT_TEXT_MODE" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// ColorConverter parses the name culture-invariantly, so the default is a boxed Color
			// rather than a string; a new converter is created on each call.
			value = new ColorConverter().ConvertFromInvariantString("Black");
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0 )
			{
				return true;
			}
 			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return false;
			}
            return true;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
	internal sealed class RPT_ATTRPT_BACKCOLORResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
		private static string[] m_dependencies =  new string[] { "RPT_TEXT_MODE" };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Same conversion as the foreground color, with the named color Transparent as the
			// default.
			value = new ColorConverter().ConvertFromInvariantString("Transparent");
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0 )
			{
				return true;
			}
 			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return false;
			}
            return true;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
	internal sealed class RPT_ATTRPT_BORDERSResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		private static string[] m_dependencies =  new string[] { "RPT_TEXT_MODE" };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the string "None" rather than a typed value.
			value = "None";
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0 )
			{
				return true;
			}
 			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return false;
			}
            return true;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
	internal sealed class RPT_ATTRPT_BORDERWIDTHResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		private static string[] m_dependencies =  new string[] { "RPT_TEXT_MODE" };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default width is the integer 1.
			value = 1;
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0 )
			{
				return true;
			}
 			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return false;
			}
            return true;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
	internal sealed class RPT_ATTRPT_BORDERCOLORResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		private static string[] m_dependencies =  new string[] { "RPT_TEXT_MODE" };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Defaults to the named color Black through the same invariant conversion as the
			// foreground color.
			value = new ColorConverter().ConvertFromInvariantString("Black");
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0 )
			{
				return true;
			}
 			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return false;
			}
            return true;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
	/// <summary>
	/// Besides the text-mode rule, visibility also depends on AttType, hence both names in the
	/// dependency list.
	/// </summary>
	internal sealed class RPT_ATTRPT_ALIGNMENTResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		private static string[] m_dependencies =  new string[] { "AttType", "RPT_TEXT_MODE" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "TopLeft";
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0 )
			{
				return true;
			}
 			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// AttType 45 hides alignment before text mode is checked; either condition alone is
			// enough to hide it.
			if ( TypedCompare( propertyBag, "AttType", 45) == 0 )
			{
				return false;
			}
			if (TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return false;
			}
            return true;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
	internal sealed class RPT_ATTRPT_FONTResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		private static string[] m_dependencies =  new string[] { "RPT_TEXT_MODE" };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default is a single comma-separated string of font family and point size, not a
            // font object.
            value = "Microsoft Sans Serif,8";
            return true;
        }
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0 )
			{
				return true;
			}
 			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return false;
			}
            return true;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
	/// <summary>
	/// Offers display formats for an attribute; unlike the control-type table, this list is never
	/// filtered.
	/// </summary>
	internal sealed class RPT_ATTGxFormatResolver : RPT_ATTResourceResolverBase, IVisibleResolver, IValuesResolver
	{
		private static string[] m_dependencies =  new string[] { "AttID", "AttType" };

		#region VALUES

		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem( 0 , "Text" ),
			new ValuesItem( 1 , "HTML" ),
			new ValuesItem( 2 , "Raw HTML" ),
			new ValuesItem( 3 , "Text with meaningful spaces" ),
		};

		#endregion

		public bool IsVisible(IPropertyBag propertyBag)
		{
            // Any of AttType 45, 93 or 92 hides the format; every other type shows it.
            if (TypedCompare(propertyBag, "AttType", 45) == 0)
				return false;
            if (TypedCompare(propertyBag, "AttType", 93) == 0)
				return false;
            if (TypedCompare(propertyBag, "AttType", 92) == 0)
				return false;
            return true;
		}

		#region IValuesResolver Members

		/// <summary>
		/// Returns the whole static table regardless of the bag, so all four formats are always
		/// offered.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
	internal sealed class RPT_ATTRPT_WORDWRAPResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		private static string[] m_dependencies =  new string[] { "RPT_TEXT_MODE" };

		/// <summary>
		/// Word wrap defaults to false and follows the text-mode rule for read-only state and
		/// visibility.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0 )
			{
				return true;
			}
 			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return false;
			}
            return true;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
	/// <summary>
	/// Always read-only and always hidden, whatever the bag holds.
	/// </summary>
	internal sealed class RPT_ATTAttEditNameProtectedResolver : RPT_ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

        public string[] GetDependencies()
        {
            return null;
        }
	}
	/// <summary>
	/// Always read-only and hidden; its value is read by the AttNumDim and AttCollection resolvers
	/// to lock those properties.
	/// </summary>
	internal sealed class RPT_ATTIsStandardVariableResolver : RPT_ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

        public string[] GetDependencies()
        {
            return null;
        }
	}
	/// <summary>
	/// Defaults to false, reports that a default applies, and stays hidden.
	/// </summary>
	internal sealed class RPT_ATTidIsAutoDefinedVariableResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
	#endregion
}
