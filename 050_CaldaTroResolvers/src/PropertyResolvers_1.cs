/*
 * Three property resolvers each supply a fixed list of named choices, a default and a validity
 * check for one setting: encryption use, HTTP protocol and web security level. Each list begins
 * with a UMPV entry, but IsValid rejects any value that compares equal to UMPV. GetValues filters
 * its list through IsValid, so it never offers UMPV. Name-to-value and value-to-name lookups pass
 * the same static array to the inherited GetValue and GetName helpers. None of the three resolvers
 * supports non-exclusive values or returns dependencies.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.WorkWithForWeb;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.Program;
using CaldaTro.Common.Objects.Services;
using CaldaTro.Common.Objects.Web;
using CaldaTro.Common.Objects.WorkWithForWeb;
using CaldaTro.Common.Objects.Properties;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Parts;
using Jalnora.Common.Properties.Types;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Types;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Entities;
using static CaldaTro.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Parts.Structure;
using Jalnora.Architecture.Common.Services;
using ModelWeb = CaldaTro.Common.Objects.Web.Web;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVAUSE_ENCRYPTIONResolver : JAVAResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		/// <summary>
		/// The array is static, so all instances share it. GetValues keeps its order when
		/// filtering, so after UMPV is dropped the choices offered are NO, SESSION and SITE.
		/// </summary>
		static ValuesItem[] m_values = {
					new ValuesItem("UMPV",		"Use Environment property value"),
					new ValuesItem("NO",		"No"),
					new ValuesItem("SESSION",	"Session key"),
					new ValuesItem("SITE",		"Site key"),
				};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is always NO, whatever the property bag holds, and it is one of the
			// entries GetValues can offer.
			value = "NO"; 
			return true;
		}

		#endregion

		#region IValidResolver
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The comparison goes through TypedCompare with the property bag rather than plain
			// equality. A result of 0 marks the value as UMPV, which is refused; any other value
			// is accepted, including one not in m_values.
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
				return false;
			return true;
		}
		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Each call filters the four entries again through IsValid, which leaves three for
			// this resolver.
			return ResolverBase.Where(m_values, v => IsValid(propertyBag, v.Value));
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

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	internal sealed class JAVAHTTP_PROTOCOLResolver : JAVAResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		static ValuesItem[] m_values = {
					new ValuesItem("UMPV",		"Use Environment property value"),
					new ValuesItem("Unsecure",	"Unsecure (HTTP:)"),
					new ValuesItem("Secure",	"Secure (HTTPS:)"),
					new ValuesItem("None",		"Do not specify"),
				};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is Unsecure rather than None. With UMPV filtered out, three protocol
			// choices are offered.
			value = "Unsecure"; 
			return true;
		}

		#endregion

		#region IValidResolver
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
				return false;
			return true;
		}
		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return ResolverBase.Where(m_values, v => IsValid(propertyBag, v.Value));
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

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}


	internal sealed class JAVAWEB_SECURITY_LEVELResolver : JAVAResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		static ValuesItem[] m_values = {
					new ValuesItem("UMPV",		"Use Environment property value"),
					new ValuesItem("High",		"High"),
					new ValuesItem("Medium",	"Medium"),
				};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is High. Once UMPV is filtered out, only High and Medium remain as
			// choices.
			value = "High";
			return true;
		}

		#endregion

		#region IValidResolver
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
				return false;
			return true;
		}
		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return ResolverBase.Where(m_values, v => IsValid(propertyBag, v.Value));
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

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
