/*
 * Defines one resolver class per query-parameter property. Each class answers questions about its
 * property from the values in an IPropertyBag: its default, whether it is read-only, whether it is
 * visible, which values are allowed, and which other properties it depends on. All of them derive
 * from a base that lazily creates a single ResourceManager shared by every subclass. Most rules
 * turn on two properties. One is QueryParameterDataTypeInternal, a hidden, read-only code that
 * defaults to DT_NUMERIC. The other is QParmBasedOnHasReference, a hidden flag defaulting to
 * false; when it is true, several other properties are locked or hidden. Comparisons go through
 * the inherited TypedCompare, and a result of 0 counts as a match.
 */
namespace CaldaTro.Resolvers
{
	using System;
	using System.Resources;
	using System.Collections.Generic;

	using CaldaTro.Common.Resolvers;

	using Jalnora.Common.Properties;

	/// <summary>
	/// The ResourceManager field is static in this base class, so one instance serves every derived
	/// resolver. It is looked up by resource base name in the assembly of the runtime type.
	/// </summary>
	internal class QueryParameterPropertiesObjectResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		static ResourceManager m_ResourceManager;
		/// <summary>
		/// Creates the manager on the first call and returns the cached instance on every later
		/// call.
		/// </summary>
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager(@"CaldaTro.Resolvers.Resources", base.GetType().Assembly);
			}
			
			return m_ResourceManager;
		}
	}

	/// <summary>
	/// Name and Description add nothing beyond resource access, and their GetDependencies returns
	/// null rather than an empty array when there are no dependencies.
	/// </summary>
	internal sealed class QueryParameterPropertiesObjectNameResolver : QueryParameterPropertiesObjectResourceResolverBase
	{
		public string[] GetDependencies() {return null;}
	}
	
	internal sealed class QueryParameterPropertiesObjectDescriptionResolver : QueryParameterPropertiesObjectResourceResolverBase
	{
		public string[] GetDependencies() {return null;}
	}
	
	/// <summary>
	/// Lists DomainKey as its only dependency and adds no default, read-only or visibility rule.
	/// </summary>
	internal sealed class QueryParameterPropertiesObjectQueryParameterBasedOnResolver : QueryParameterPropertiesObjectResourceResolverBase
	{

		static string[] m_dependencies = new string[]{"DomainKey"};
		public string[] GetDependencies() {return m_dependencies;}
	}
	
	/// <summary>
	/// Becomes read-only once QParmBasedOnHasReference compares equal to true, and stays editable
	/// otherwise.
	/// </summary>
	internal sealed class QueryParameterPropertiesObjectQUERYPARAMETERCUSTOMTYPEResolver : QueryParameterPropertiesObjectResourceResolverBase, IReadOnlyResolver, IResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, @"QParmBasedOnHasReference", true) == 0) {return true;}
			
			return false;
		}
		static string[] m_dependencies = new string[]{"DomainKey", "QueryParameterBasedOn", "QParmBasedOnHasReference"};
		public string[] GetDependencies() {return m_dependencies;}
	}
	
	/// <summary>
	/// Holds the parameter's data-type code. It always reports read-only and hidden, yet the
	/// Length, Decimals, Signed, value and format resolvers below all branch on it.
	/// </summary>
	internal sealed class QueryParameterPropertiesObjectQueryParameterDataTypeInternalResolver : QueryParameterPropertiesObjectResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Returning true reports that a default was supplied; DT_NUMERIC is also the first
			// entry in m_values.
			value = "DT_NUMERIC";
			
			return true;
		}
		
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		
		/// <summary>
		/// Pairs each stored code with its display text. The other resolvers compare against these
		/// codes, so renaming one here stops their comparisons from matching.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("DT_NUMERIC", @"Numeric"),
			new ValuesItem("DT_CHARACTER", @"Character"),
			new ValuesItem("DT_VARCHAR", @"VarChar"),
			new ValuesItem("DT_LONGVARCHAR", @"Long Varchar"),
			new ValuesItem("DT_DATE", @"Date"),
			new ValuesItem("DT_DATETIME", @"DateTime"),
			new ValuesItem("DT_OBJECT", @"Object"),
			new ValuesItem("DT_BLOB", @"BLOB"),
			new ValuesItem("DT_BITMAP", @"Bitmap")
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		
		/// <summary>
		/// Both lookups go through the base helpers over m_values, turning display text into a code
		/// and back.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		
		/// <summary>
		/// False allows only one value to be chosen at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		static string[] m_dependencies = new string[]{"QUERYPARAMETERCUSTOMTYPE"};
		public string[] GetDependencies() {return m_dependencies;}
	}
	
	
	internal sealed class QueryParameterPropertiesObjectLengthResolver : QueryParameterPropertiesObjectResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IResolver
	{
		/// <summary>
		/// The checks run top to bottom and the first match wins. DT_CHARACTER gives 20 and
		/// DT_VARCHAR gives 40. DT_DATETIME gives 10 with idDATEFORMAT_LONG, 8 with
		/// idDATEFORMAT_SHORT and 0 with idDATEFORMAT_NONE. Any other case, such as DT_NUMERIC,
		/// leaves value at 4 and returns false, so no default is reported.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_CHARACTER") == 0) {value = 20; return true;}
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_DATE") == 0) {value = 8; return true;}
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_LONGVARCHAR") == 0) {value = 2097152; return true;}
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_VARCHAR") == 0) {value = 40; return true;}
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_DATETIME") == 0 && TypedCompare(propertyBag, @"idDATEFORMAT", @"idDATEFORMAT_NONE") == 0) {value = 0; return true;}
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_DATETIME") == 0 && TypedCompare(propertyBag, @"idDATEFORMAT", @"idDATEFORMAT_SHORT") == 0) {value = 8; return true;}
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_DATETIME") == 0 && TypedCompare(propertyBag, @"idDATEFORMAT", @"idDATEFORMAT_LONG") == 0) {value = 10; return true;}
			value = 4;
			
			return false;
		}
		
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, @"QParmBasedOnHasReference", true) == 0) {return true;}
			
			return false;
		}
		
		/// <summary>
		/// Taken together, the two checks show Length only for DT_NUMERIC or DT_CHARACTER; DT_BLOB
		/// and every other type hide it.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_BLOB") == 0) {return false;}
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_NUMERIC") != 0 && TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_CHARACTER") != 0) {return false;}
			return true;
		}
		/// <summary>
		/// idDATEFORMAT is listed because the default reads it, and QueryParameterDataTypeInternal
		/// because both the default and the visibility rule read it.
		/// </summary>
		static string[] m_dependencies = new string[]{"QUERYPARAMETERCUSTOMTYPE", "QueryParameterDataTypeInternal", "QParmBasedOnHasReference", "idDATEFORMAT"};
		public string[] GetDependencies() {return m_dependencies;}
	}
	
	internal sealed class QueryParameterPropertiesObjectDecimalsResolver : QueryParameterPropertiesObjectResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IResolver
	{
		/// <summary>
		/// The first match wins. DT_DATE gives 0. DT_DATETIME gives 2 for idHOURFORMAT_ONLYHOUR, 5
		/// for idHOURFORMAT_HOURMIN and 8 for idHOURFORMAT_HOURMINSEC. Anything else sets 0 and
		/// returns false. Since idHOURFORMAT defaults to HOURMIN, a DateTime parameter gets 5 by
		/// default.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_DATE") == 0) {value = 0; return true;}
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_DATETIME") == 0 && TypedCompare(propertyBag, @"idHOURFORMAT", @"idHOURFORMAT_HOURMIN") == 0) {value = 5; return true;}
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_DATETIME") == 0 && TypedCompare(propertyBag, @"idHOURFORMAT", @"idHOURFORMAT_ONLYHOUR") == 0) {value = 2; return true;}
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_DATETIME") == 0 && TypedCompare(propertyBag, @"idHOURFORMAT", @"idHOURFORMAT_HOURMINSEC") == 0) {value = 8; return true;}
			value = 0;
			
			return false;
		}
		
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, @"QParmBasedOnHasReference", true) == 0) {return true;}
			
			return false;
		}
		
		/// <summary>
		/// Visible only for DT_NUMERIC, even though the default has branches for the date types.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_BLOB") == 0) {return false;}
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_NUMERIC") != 0) {return false;}
			return true;
		}
		static string[] m_dependencies = new string[]{"QUERYPARAMETERCUSTOMTYPE", "Length", "QueryParameterDataTypeInternal", "QParmBasedOnHasReference", "idHOURFORMAT"};
		public string[] GetDependencies() {return m_dependencies;}
	}
	
	/// <summary>
	/// Defaults to false, is locked by the reference flag like Length and Decimals, and is visible
	/// only for DT_NUMERIC.
	/// </summary>
	internal sealed class QueryParameterPropertiesObjectSignedResolver : QueryParameterPropertiesObjectResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			
			return true;
		}
		
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, @"QParmBasedOnHasReference", true) == 0) {return true;}
			
			return false;
		}
		
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_NUMERIC") != 0) {return false;}
			return true;
		}
		static string[] m_dependencies = new string[]{"QUERYPARAMETERCUSTOMTYPE", "QueryParameterDataTypeInternal", "QParmBasedOnHasReference"};
		public string[] GetDependencies() {return m_dependencies;}
	}
	
	/// <summary>
	/// Defaults to false and has no dependencies; its value decides which of the three value
	/// resolvers below is visible.
	/// </summary>
	internal sealed class QueryParameterPropertiesObjectQueryParmIsCollectionResolver : QueryParameterPropertiesObjectResourceResolverBase, IDefaultResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			
			return true;
		}
		public string[] GetDependencies() {return null;}
	}
	
	internal sealed class QueryParameterPropertiesObjectQueryParameterValueResolver : QueryParameterPropertiesObjectResourceResolverBase, IVisibleResolver, IResolver
	{
		/// <summary>
		/// Hidden for DT_DATE, for DT_DATETIME, or when QueryParmIsCollection is true; visible in
		/// every other case.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_DATE") == 0 || TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_DATETIME") == 0 || TypedCompare(propertyBag, @"QueryParmIsCollection", true) == 0) {return false;}
			return true;
		}
		static string[] m_dependencies = new string[]{"DomainKey", "QueryParameterBasedOn", "QUERYPARAMETERCUSTOMTYPE", "QueryParmIsCollection", "QueryParameterDataTypeInternal"};
		public string[] GetDependencies() {return m_dependencies;}
	}
	
	internal sealed class QueryParameterPropertiesObjectQueryParameteValueDateResolver : QueryParameterPropertiesObjectResourceResolverBase, IVisibleResolver, IResolver
	{
		/// <summary>
		/// Visible only for DT_DATE or DT_DATETIME, and only when QueryParmIsCollection is not
		/// true.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ( (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_DATE") != 0 && TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_DATETIME") != 0 ) || TypedCompare(propertyBag, @"QueryParmIsCollection", true) == 0) {return false;}
			return true;
		}
		static string[] m_dependencies = new string[]{"QueryParameteValueDate", "DomainKey", "QueryParameterBasedOn", "QUERYPARAMETERCUSTOMTYPE", "QueryParmIsCollection", "QueryParameterDataTypeInternal"};
		public string[] GetDependencies() {return m_dependencies;}
	}
	
	internal sealed class QueryParameterPropertiesObjectQueryParameterValueCollectionResolver : QueryParameterPropertiesObjectResourceResolverBase, IVisibleResolver, IResolver
	{
		/// <summary>
		/// Visible only when QueryParmIsCollection is true. With the two resolvers above, exactly
		/// one of the three value properties is visible: the collection when the flag is true, else
		/// the date form for Date and DateTime, else the plain value.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, @"QueryParmIsCollection", true) != 0) {return false;}
			return true;
		}
		static string[] m_dependencies = new string[]{"QueryParameterValueCollection", "DomainKey", "QueryParameterBasedOn", "QUERYPARAMETERCUSTOMTYPE", "QueryParmIsCollection"};
		public string[] GetDependencies() {return m_dependencies;}
	}
	
	/// <summary>
	/// The reference flag itself defaults to false, always reports read-only and hidden, and lists
	/// QueryParameterBasedOn as its only dependency. When it is true, QUERYPARAMETERCUSTOMTYPE,
	/// Length, Decimals, Signed and idDATEFORMAT become read-only, and both format properties are
	/// hidden.
	/// </summary>
	internal sealed class QueryParameterPropertiesObjectQParmBasedOnHasReferenceResolver : QueryParameterPropertiesObjectResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			
			return true;
		}
		
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		static string[] m_dependencies = new string[]{"QueryParameterBasedOn"};
		public string[] GetDependencies() {return m_dependencies;}
	}
	
	/// <summary>
	/// Defaults to idDATEFORMAT_SHORT. The Length default reads this value for DT_DATETIME, so a
	/// DateTime parameter with this default gets a Length of 8.
	/// </summary>
	internal sealed class QueryParameterPropertiesObjectidDATEFORMATResolver : QueryParameterPropertiesObjectResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "idDATEFORMAT_SHORT";
			
			return true;
		}
		
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, @"QParmBasedOnHasReference", true) == 0) {return true;}
			
			return false;
		}
		
		/// <summary>
		/// Visible for DT_DATE or DT_DATETIME unless the reference flag is true.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_DATE") != 0 && TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_DATETIME") != 0 ) {return false;}
			if (TypedCompare(propertyBag, @"QParmBasedOnHasReference", true) == 0) {return false;}
			return true;
		}
		
		/// <summary>
		/// These codes must match the ones tested in the Length default.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("idDATEFORMAT_NONE", @"None"),
			new ValuesItem("idDATEFORMAT_SHORT", @"Year with two digits  (99/99/99)"),
			new ValuesItem("idDATEFORMAT_LONG", @"Year with four digits (99/99/9999)")
		};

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
		static string[] m_dependencies = new string[]{"DomainKey", "QueryParameterBasedOn", "QUERYPARAMETERCUSTOMTYPE", "QueryParameterDataTypeInternal", "QParmBasedOnHasReference"};
		public string[] GetDependencies() {return m_dependencies;}
	}
	
	/// <summary>
	/// Has no read-only rule of its own, only a visibility rule: it is visible just for DT_DATETIME
	/// without the reference flag, and the Decimals default reads its value.
	/// </summary>
	internal sealed class QueryParameterPropertiesObjectidHOURFORMATResolver : QueryParameterPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "idHOURFORMAT_HOURMIN";
			
			return true;
		}
		
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, @"QueryParameterDataTypeInternal", @"DT_DATETIME") != 0) {return false;}
			if (TypedCompare(propertyBag, @"QParmBasedOnHasReference", true) == 0) {return false;}
			if (TypedCompare(propertyBag, @"QParmBasedOnHasReference", true) == 0) {return false;}
			return true;
		}
		
		/// <summary>
		/// These codes must match the ones tested in the Decimals default.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("idHOURFORMAT_ONLYHOUR", @"Only hour (hh)"),
			new ValuesItem("idHOURFORMAT_HOURMIN", @"Hour and minutes (hh:mm)"),
			new ValuesItem("idHOURFORMAT_HOURMINSEC", @"Hour, minutes and seconds (hh:mm:ss)")
		};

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
		static string[] m_dependencies = new string[]{"DomainKey", "QueryParameterBasedOn", "QUERYPARAMETERCUSTOMTYPE", "QueryParameterDataTypeInternal", "QParmBasedOnHasReference"};
		public string[] GetDependencies() {return m_dependencies;}
	}
}
