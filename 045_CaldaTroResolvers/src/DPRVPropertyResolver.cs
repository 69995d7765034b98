/*
 * Defines resolvers for the DPRV property set. Each one answers the framework's questions about
 * one property: default value, read-only, visible, valid, applicable and allowed named values. Two
 * properties drive most rules. When idConnectivitySupport is idOnline, idISWEBSERVICE defaults to
 * true, becomes read-only and must be true, and the protocol defaults to REST and becomes
 * read-only. When idISWEBSERVICE is false, the protocol, native SOAP and namespace properties are
 * hidden. Each resolver lists the properties it reads in GetDependencies.
 */
using System;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal class DPRVResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// One manager shared by all DPRV resolvers. It is a separate field from the DOCPART
		/// base's, though it uses the same base name and lazy creation.
		/// </summary>
		static System.Resources.ResourceManager m_ResourceManager;

		public System.Resources.ResourceManager GetResourceManager()
		{
			if(m_ResourceManager == null)
			{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			
			return m_ResourceManager;
		}
	}

	internal sealed class DPRVNameResolver : DPRVResourceResolverBase, IValidResolver
	{
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The value is rejected when it compares equal to null, then when it compares equal to
			// the empty string. Only a value passing both checks is valid.
			if(this.Compare(propertyBag, value, null) == 0)
				return	false;

			if(this.TypedCompare(propertyBag, value, "") == 0)
				return	false;

			return	true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DPRVDescriptionResolver : DPRVResourceResolverBase
	{
		/// <summary>
		/// Lists Name as an input, although this resolver adds no checks of its own.
		/// </summary>
		static string[] m_dependencies = new string[]
		{
				"Name",
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DPRVidISWEBSERVICEResolver : DPRVResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver
	{
		static string[] m_dependencies = new string[]
		{
				"idConnectivitySupport",
		};

		/// <summary>
		/// When connectivity is idOnline, the default is true and the method returns true.
		/// Otherwise value is still set to false and the method returns false, because an out
		/// parameter must be assigned on every path.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if((this.TypedCompare(propertyBag, "idConnectivitySupport", "idOnline") == 0))
			{
				value = true;
				return true;
			}
			else
			{
				value = false;
				return false;
			}
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if((this.TypedCompare(propertyBag, "idConnectivitySupport", "idOnline") == 0))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Invalid only in one case: the value equals false while idConnectivitySupport is
		/// idOnline. For example, idOnline with false gives false; idOnline with true, or any other
		/// connectivity value, gives true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if((this.TypedCompare(propertyBag, value, false) == 0) && (this.TypedCompare(propertyBag, "idConnectivitySupport", "idOnline") == 0))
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

	internal sealed class DPRVDPRV_WSPROTOCOLResolver : DPRVResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// The two allowed protocol entries. GetValueFromName and GetNameFromValue search this same
		/// array through the base helpers.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
				new ValuesItem(@"SOAP", "SOAP Protocol"),
				new ValuesItem(@"REST", "REST Protocol"),
		};

		static string[] m_dependencies = new string[]
		{
				"idISWEBSERVICE",
				"idConnectivitySupport",
		};

		/// <summary>
		/// idOnline yields REST and returns true. Any other connectivity value assigns SOAP but
		/// returns false.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if((this.TypedCompare(propertyBag, "idConnectivitySupport", "idOnline") == 0))
			{
				value = "REST";
				return true;
			}
			else
			{
				value = "SOAP";
				return false;
			}
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if((this.TypedCompare(propertyBag, "idConnectivitySupport", "idOnline") == 0))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Hidden only when idISWEBSERVICE compares equal to false. The same test hides the native
		/// SOAP and namespace properties below.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if((this.TypedCompare(propertyBag, "idISWEBSERVICE", false) == 0))
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}
	
		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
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

	internal sealed class DPRVidDPRV_ExposeUsingNativeSoapSupportResolver : DPRVResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
				new ValuesItem(@"Yes", "Yes"),
				new ValuesItem(@"No", "No"),
				new ValuesItem(@"UMPV", "Use Environment property value"),
		};

		static string[] m_dependencies = new string[]
		{
				"idISWEBSERVICE",
		};

		/// <summary>
		/// Always supplies UMPV, the entry displayed as the environment-property option, whatever
		/// the bag holds.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
				value = "UMPV";
				return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if((this.TypedCompare(propertyBag, "idISWEBSERVICE", false) == 0))
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}
	
		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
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

	internal sealed class DPRVidDRPV_SOAP_NAMESPACEResolver : DPRVResourceResolverBase, IVisibleResolver
	{
		static string[] m_dependencies = new string[]
		{
				"idISWEBSERVICE",
		};

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if((this.TypedCompare(propertyBag, "idISWEBSERVICE", false) == 0))
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DPRVThemeResolver : DPRVResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		/// <summary>
		/// Never visible. Whether the property applies at all is decided separately by
		/// IsApplicable.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applies only when the context value MAIN_GEN compares equal to the string -1.
			if(this.CompareFromContext(propertyBag, "MAIN_GEN", "-1") == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DPRVSignaturesResolver : DPRVResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		/// <summary>
		/// Signatures is hidden and read-only for every bag, and its default is the empty string.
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

	internal sealed class DPRVVALLEVAN_METADATAResolver : DPRVResourceResolverBase, IDefaultResolver, IVisibleResolver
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

	internal sealed class DPRVOBJECT_METADATAResolver : DPRVResourceResolverBase, IDefaultResolver, IVisibleResolver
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

	internal sealed class DPRVDKL_COMMAND_TIMEOUTResolver : DPRVResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// A fixed int default of 30 for a property that is never visible.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 30;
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
}
