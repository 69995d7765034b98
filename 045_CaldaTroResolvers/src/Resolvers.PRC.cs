/*
 * Defines the resolvers that answer, for properties in an IPropertyBag, whether each one is
 * visible, read-only, applicable or valid, what default it takes, which fixed values it offers and
 * which other properties it depends on. Every resolver derives from PRCResourceResolverBase, which
 * lazily builds one ResourceManager shared by all of them. Conditional answers are computed on
 * each call by comparing another bag property (IsMain, ObjIsStyle, CALL_PROTOCOL) or a context
 * value (WEB_COMP, MAIN_GEN) with a constant, and a compare result of zero counts as a match.
 * Resolvers whose checks read other bag properties list those names in GetDependencies; resolvers
 * with no dependencies return null.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Collections;

namespace CaldaTro.Resolvers
{
	/// PRCResourceResolverBase
    internal class PRCResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
		/// <summary>
		/// Static, so one instance is shared by the base and every derived resolver. It stays null
		/// until the first GetResourceManager call.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;
		/// <summary>
		/// Builds the ResourceManager on the first call and returns the cached instance on every
		/// later call, whichever resolver asks.
		/// </summary>
		public System.Resources.ResourceManager GetResourceManager ()
		{
			if (m_ResourceManager == null)
			{
				// The base name "CaldaTro.Resolvers.Resources" is looked up in the assembly of the
				// calling resolver's type. ResourceManager reads resources only when one is
				// requested, so a missing resource set surfaces at lookup time, not here.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	#region Attributes

	/// PRCNameResolver
	internal sealed class PRCNameResolver : PRCResourceResolverBase, IValidResolver
	{
		/// <summary>
		/// Rejects the value when comparing it with null reports zero, then when comparing it with
		/// the empty string reports zero. Any other value is accepted.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, (object)null) == 0)
				return false;

			if (TypedCompare(propertyBag, value, "") == 0)
				return false;

			return true;
		}

		/// <summary>
		/// Returns null because the check reads only the value passed in.
		/// </summary>
		public string[] GetDependencies() { return null; }
	}

	/// PRCDescriptionResolver
	internal sealed class PRCDescriptionResolver : PRCResourceResolverBase
	{
		/// <summary>
		/// Lists Name as the only dependency. The class has no other members of its own.
		/// </summary>
		static private string[] m_dependencies = { "Name" };

		public string[] GetDependencies() { return m_dependencies; }
	}
	#endregion

    #region Embedded
    /// PRCKeyResolver
    internal sealed class PRCKeyResolver : PRCResourceResolverBase, IReadOnlyResolver, IVisibleResolver
    {
        /// <summary>
        /// Always read-only and, below, always hidden, whatever the bag holds.
        /// </summary>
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
	#endregion

	#region Object Properties
	/// PRCObjIsStyleResolver
	internal sealed class PRCObjIsStyleResolver : PRCResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
        /// <summary>
        /// The default is boxed bool false. Returning true reports that a default was supplied.
        /// </summary>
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

        public string[] GetDependencies()
        {
            return null;
        }
    }
	/// <summary>Resolver for folder.</summary>
	internal sealed class PRCFolderResolver : PRCResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>Resolver for sessiontype.</summary>
	internal sealed class PRCsessiontypeResolver : PRCResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Pairs of stored code and display text. The default "RW" below matches the first field of
		/// the second entry, so defaults are stored codes, not display text.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] {
                new ValuesItem("RO", "Read Only"), 
                new ValuesItem("RW", "Read Write"), 
				new ValuesItem("NONE", "None"), 
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            value = "RW";
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Both conversions pass the same m_values table to the base-class helpers. A code added to
		/// the table is therefore covered by the list and both lookups at once.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		/// <summary>
		/// Answers false for every call, declaring that non-exclusive combinations of these values
		/// are not supported.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region Main Programs
	/// PRCIsMainResolver
	internal sealed class PRCIsMainResolver : PRCResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver
	{
		/// <summary>
		/// ObjIsStyle is listed because IsReadOnly and IsVisible both read it.
		/// </summary>
		static private string[] m_dependencies = { "ObjIsStyle" };

		public string[] GetDependencies() { return m_dependencies; }

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;

			return true;
		}

		/// <summary>
		/// Locks the flag once ObjIsStyle compares equal to true. For example, ObjIsStyle true
		/// gives read-only, while false gives editable.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ObjIsStyle", true) == 0)
				return true;

			return false;
		}

		/// <summary>
		/// Hidden in either of two cases, checked in order: ObjIsStyle is true, or the WEB_COMP
		/// context value equals "Master". WEB_COMP is read through CompareFromContext rather than
		/// TypedCompare and is not in m_dependencies.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ObjIsStyle", true) == 0)
				return false;

			if (CompareFromContext(propertyBag, "WEB_COMP", (object)"Master") == 0)
				return false;

			return true;
		}

		/// <summary>
		/// Only a value equal to true can be rejected, and only when WEB_COMP is "Master". For
		/// example, true with WEB_COMP "Master" is invalid; false is valid in every context; true
		/// with any other WEB_COMP is valid.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, true) == 0)
			{
				if (CompareFromContext(propertyBag, "WEB_COMP", (object)"Master") == 0)
					return false;
			}

			return true;
		}
	}
	#endregion

	#region Transaction properties
	/// PRCSignaturesResolver
	internal sealed class PRCSignaturesResolver : PRCResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		/// <summary>
		/// Defaults to the empty string, is read-only and is always hidden.
		/// PRCPublicMethodsResolver below gives the same three answers.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";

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

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// PRCPublicMethodsResolver
	internal sealed class PRCPublicMethodsResolver : PRCResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";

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

		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region WebComponents
	/// <summary>
	/// Calling protocol resolver
	/// </summary>
	internal sealed class PRCCALL_PROTOCOLResolver: PRCResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Five calling protocols. The codes "HTTP", "SOAP" and "EJB" are the constants other
		/// resolvers here compare CALL_PROTOCOL against, so renaming a code must be mirrored in
		/// those checks.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] {
                new ValuesItem("INTERNAL", "Internal"), 
                new ValuesItem("HTTP", "HTTP"), 
				new ValuesItem("CLINE", "Command Line"), 
				new ValuesItem("SOAP", "SOAP"), 
				new ValuesItem("EJB", "Enterprise Java Bean"), 
		};

		/// <summary>
		/// New objects start with INTERNAL. That leaves the HTTP-only server properties hidden or
		/// not applicable until the protocol is changed to HTTP.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "INTERNAL";
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Help keyword resolver - default value
	/// </summary>
	internal sealed class PRCHelpKeywordResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// The default is the boxed int 5, not a string. The property is hidden in every case.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            value = 5;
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

    #region DataStore

	/// <summary>
	/// The DataStore resolvers share one shape: hidden in every case, a fixed default and no
	/// dependencies. Most default to the empty string. The exceptions are VALLEVAN_TYPE (-1),
	/// REF_BY_CANDIDATE (false), VERSION (2100) and READ_UNCOMMITED_DP ("No").
	/// </summary>
	internal sealed class PRCVALLEVAN_METADATAResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";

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

	internal sealed class PRCOBJECT_METADATAResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";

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

	internal sealed class PRCDKL_DEPENDENCIES_PROPSResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";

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

	internal sealed class PRCDKL_LAYOUTResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";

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
	/// The default is the boxed int -1, unlike the string defaults around it, so callers receive an
	/// integer here.
	/// </summary>
	internal sealed class PRCVALLEVAN_TYPEResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver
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

	internal sealed class PRCWORKFLOW_METADATAResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";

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

	internal sealed class PRCUSER_METADATAResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";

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

	internal sealed class PRCDKL_CUSTOM_PROPERTIESResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";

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

	internal sealed class PRCDKL_BUILTIN_PROPERTIESResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";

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

	internal sealed class PRCDKL_REF_BY_CANDIDATEResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is boxed bool false rather than a string.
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


	/// <summary>
	/// Dataset version resolver
	/// </summary>
	internal sealed class PRCDKL_VERSIONResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Returns the boxed int 2100 unchanged for every bag.
			value = 2100;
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


	internal sealed class PRCDKL_DATASET_TOUSEResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";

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

	internal sealed class PRCDKL_READ_UNCOMMITED_DPResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// Same three entries as the COMPRESS_HTML table. Here, though, the default is "No" and the
		/// property is never shown.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] {
                new ValuesItem("Yes", "Yes"), 
                new ValuesItem("No", "No"), 
				new ValuesItem("UMPV", "Use Environment property value"), 
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";

			return true;
		}

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}


	internal sealed class PRCDKL_ACTIONSResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";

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

	#region Theme

	/// <summary>
	/// Theme resolver
	/// </summary>
	internal sealed class PRCThemeResolver : PRCResourceResolverBase, IVisibleResolver, IApplyResolver
	{
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        /// <summary>
        /// True only when the MAIN_GEN context value compares equal to the string "-1". For
        /// example, "-1" makes the theme applicable; "0" does not. The property stays hidden either
        /// way.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (CompareFromContext(propertyBag, "MAIN_GEN", (object)"-1") == 0)
                return true;

            return false;
        }
			
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region Server Properties

	/// <summary>
	/// COMPRESS_HTML resolver
	/// </summary>
	internal sealed class PRCCOMPRESS_HTMLResolver: PRCResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		static private ValuesItem[] m_values = new ValuesItem[] {
                new ValuesItem("Yes", "Yes"), 
                new ValuesItem("No", "No"), 
				new ValuesItem("UMPV", "Use Environment property value"), 
		};

		/// <summary>
		/// CALL_PROTOCOL is listed because IsVisible reads it.
		/// </summary>
		static private string[] m_dependencies = { "CALL_PROTOCOL" };

		/// <summary>
		/// The default is UMPV, the entry labelled "Use Environment property value".
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "UMPV";
			return true;
		}

        /// <summary>
        /// Visible only for HTTP. Any CALL_PROTOCOL that does not compare equal to "HTTP" hides it;
        /// for example, the INTERNAL default hides it and HTTP shows it.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "HTTP") != 0)
				return false;

			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}


	/// <summary>
	/// USE_ENCRYPTION resolver
	/// </summary>
	internal sealed class PRCUSE_ENCRYPTIONResolver : PRCResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// UMPV comes first in this table. The default "NO" below is upper case, matching this
		/// table's code rather than the "No" spelling used by the Yes/No tables.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] {
				new ValuesItem("UMPV", "Use Environment property value"), 
                new ValuesItem("NO", "No"), 
				new ValuesItem("SESSION", "Session key"), 
                new ValuesItem("SITE", "Site key"), 
		};

		static private string[] m_dependencies = { "CALL_PROTOCOL" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            value = "NO";
			return true;
		}

        /// <summary>
        /// Applies the same HTTP test as COMPRESS_HTML, but through IsApplicable instead of
        /// IsVisible. For example, CALL_PROTOCOL "SOAP" makes it not applicable.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "HTTP") != 0)
				return false;

			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// HTTP_PROTOCOL resolver
	/// </summary>
	internal sealed class PRCHTTP_PROTOCOLResolver : PRCResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// The default "Unsecure" is the second entry's stored code. The code "None" is displayed
		/// as "Do not specify".
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] 
        {
            new ValuesItem("UMPV", "Use Environment property value"), 
            new ValuesItem("Unsecure", "Unsecure (HTTP:)"),
            new ValuesItem("Secure", "Secure (HTTPS:)"),
            new ValuesItem("None", "Do not specify")
		};

		static private string[] m_dependencies = { "CALL_PROTOCOL" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Unsecure";
			return true;
		}

        /// <summary>
        /// Applicable only when CALL_PROTOCOL compares equal to "HTTP", like the other server
        /// properties.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "HTTP") != 0)
				return false;

			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>Web security level resolver</summary>
	internal sealed class PRCWEB_SECURITY_LEVELResolver : PRCResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		static private ValuesItem[] m_values = new ValuesItem[] {
				new ValuesItem("UMPV", "Use Environment property value"), 
                new ValuesItem("High", "High"), 
				new ValuesItem("Medium", "Medium"), 
		};

		static private string[] m_dependencies = { "CALL_PROTOCOL" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is "High" rather than UMPV, even though UMPV is the first entry in the
			// table.
			value = "High";
			return true;
		}

        public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "HTTP") != 0)
				return false;

			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	#endregion

	#region Object Generator

		#region Procedure

	/// <summary>
	/// "Expose using native SOAP support" resolver.
	/// </summary>
	internal sealed class PRCExposeUsingNativeSoapSupportResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		static private ValuesItem[] m_values = new ValuesItem[] {
                new ValuesItem("Yes", "Yes"), 
                new ValuesItem("No", "No"),
                new ValuesItem("UMPV", "Use Environment property value"), 
            };

		/// <summary>
		/// Both properties that IsVisible reads are listed.
		/// </summary>
		static private string[] m_dependencies = new string[] {"IsMain", "CALL_PROTOCOL"};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "UMPV";

			return true;
		}

        /// <summary>
        /// Both tests must pass to show the property. For example, IsMain true with SOAP shows it;
        /// IsMain true with HTTP hides it; IsMain false hides it whatever the protocol.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
		{
			//When the object is not main, the property will be hidden.
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
				return false;

			//When the user doesn't choose 'SOAP' in the calling protocol, the property will be hidden.
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") != 0)
				return false;

			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
		#endregion

	internal sealed class PRCAppTitleResolver : PRCResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
        static private string[] m_dependencies = new string[] { "IsMain" };

        /// <summary>
        /// Read-only when IsMain compares equal to false, and IsVisible hides it on the same test.
        /// For a main program the title is editable and shown.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return true;
            return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;

            return true;
        }

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class PRCAppIconResolver : PRCResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
        static private string[] m_dependencies = new string[] { "IsMain" };

        /// <summary>
        /// Follows the same IsMain rule as PRCAppTitleResolver: editable and shown only when IsMain
        /// is not false.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return true;
            return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;

            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}

	internal sealed class PRCAppLocationResolver : PRCResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
        /// <summary>
        /// CALL_PROTOCOL joins IsMain here because IsVisible also reads it.
        /// </summary>
        static private string[] m_dependencies = new string[] { "IsMain", "CALL_PROTOCOL" };

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Adds a protocol test to the IsMain rule: even a main program hides the location when
        /// CALL_PROTOCOL is "EJB". It stays editable because IsReadOnly checks IsMain alone. For
        /// example, IsMain true with EJB gives hidden but not read-only.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;
            if (TypedCompare(propertyBag, "CALL_PROTOCOL", "EJB") == 0)
                return false;

            return true;
        }

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class PRCAppGeneratorResolver : PRCResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
        static private string[] m_dependencies = new string[] { "IsMain" };

        /// <summary>
        /// Read-only for objects whose IsMain is false and shown only when it is not false. This
        /// matches the title, icon and location resolvers.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return true;
            return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            //"Generator" property does only for main program.
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;

            return true;
        }
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
		#endregion
}
