/*
 * Supplies the per-property behaviour for the XFL properties. Every resolver derives from
 * XFLResourceResolverBase, which lazily creates one ResourceManager shared by them all. Each then
 * adds the small interfaces its property needs: validation for Name, a Name dependency for
 * Description, read-only and hidden for Key, hidden plus fixed defaults for most metadata and DKL
 * properties, and value tables for DKL_DISTINCT, DKL_CACHE_PRIORITY and DKL_CACHE_FREQUENCY. Every
 * default returned here repeats the DefaultValue that XFLDefinitionLoader sets on the same
 * property.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	#region XFLResourceResolverBase

	/// <summary>
	/// Common base for every resolver in this file; it adds only resource lookup on top of
	/// ResolverBase.
	/// </summary>
	internal class XFLResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so one instance is shared by all subclasses. It stays null until the first
		/// GetResourceManager call.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			// Created on first request from the assembly of the runtime subclass; every subclass
			// here lives in this file, so all resolve to the same assembly.
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	#endregion // XFLResourceResolverBase

	#region XFLNameResolver

	// Name
	internal sealed class XFLNameResolver : XFLResourceResolverBase, IValidResolver
	{
		#region IValidResolver Members

		/// <summary>
		/// Rejects a value that the base Compare finds equal to null, then one that TypedCompare
		/// finds equal to the empty string. For example, null and "" both give false, while a value
		/// equal to neither gives true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, null) == 0)
				return false;
			if (TypedCompare(propertyBag, value, "") == 0)
				return false;
			return true;
		}
		/// <summary>
		/// Null means this resolver declares no other properties it depends on, unlike
		/// XFLDescriptionResolver.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion

	}
	#endregion // XFLNameResolver

	#region XFLDescriptionResolver

	// Description
	internal sealed class XFLDescriptionResolver : XFLResourceResolverBase
	{
		#region Static Members
		/// <summary>
		/// Static and returned by reference, so every caller of GetDependencies gets this same
		/// one-element array naming Name.
		/// </summary>
		private static string[] m_dependencies = new string[]{"Name"};
		#endregion
		#region IResolverReady Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion // XFLDescriptionResolver

	#region XFLKeyResolver

	// Key
	internal sealed class XFLKeyResolver : XFLResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		#region IReadOnlyResolver Members
		/// <summary>
		/// Ignores the bag: Key is read-only for every object.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		/// <summary>
		/// Hidden for every bag, so the read-only flag applies to a property that is never shown.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion // XFLKeyResolver

	#region XFLFolderResolver

	// Folder
	internal sealed class XFLFolderResolver : XFLResourceResolverBase
	{
		#region IResolverReady Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion // XFLFolderResolver

	#region XFLDVAssocTableResolver

	// DVAssocTable
	internal sealed class XFLDVAssocTableResolver : XFLResourceResolverBase
	{
		#region IResolverReady Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion // XFLDVAssocTableResolver

	#region XFLDVDataStoreResolver

	// DVDataStore
	internal sealed class XFLDVDataStoreResolver : XFLResourceResolverBase
	{
		#region IResolverReady Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion // XFLDVDataStoreResolver

	#region XFLVALLEVAN_METADATAResolver

	// VALLEVAN_METADATA
	internal sealed class XFLVALLEVAN_METADATAResolver : XFLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// Always supplies the empty string and returns true, so a default is reported for every
		/// bag.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion // XFLVALLEVAN_METADATAResolver

	#region XFLOBJECT_METADATAResolver

	// OBJECT_METADATA
	internal sealed class XFLOBJECT_METADATAResolver : XFLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion // XFLOBJECT_METADATAResolver

	#region XFLDKL_COMMAND_TIMEOUTResolver

	// DKL_COMMAND_TIMEOUT
	internal sealed class XFLDKL_COMMAND_TIMEOUTResolver : XFLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 30;
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion // XFLDKL_COMMAND_TIMEOUTResolver

	#region XFLDKL_DISTINCTResolver

	// DKL_DISTINCT
	internal sealed class XFLDKL_DISTINCTResolver : XFLResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		#region Static Members

		/// <summary>
		/// Shared by all instances. Value 0 is "False" and 1 is "True"; the default below is 0.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem(0, "False"),
			new ValuesItem(1, "True"),
		};

		#endregion

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Ignores the bag and returns the same static array on each call, not a copy.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Delegates to the base lookup over this table; for example "True" resolves through
		/// GetValue, and 1 is turned back into a name through GetName.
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
		/// Reports no support for non-exclusive values over this table.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion
		
		#region IResolverReady Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion // XFLDKL_DISTINCTResolver

	#region XFLDKL_EXTERNAL_NAMEResolver

	// DKL_EXTERNAL_NAME
	internal sealed class XFLDKL_EXTERNAL_NAMEResolver : XFLResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members
		/// <summary>
		/// Only visibility is implemented, so this resolver supplies no default value, matching the
		/// definition that sets none.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion // XFLDKL_EXTERNAL_NAMEResolver

	#region XFLDKL_IMAGEResolver

	// DKL_IMAGE
	internal sealed class XFLDKL_IMAGEResolver : XFLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion // XFLDKL_IMAGEResolver

	#region XFLDKL_SMALL_IMAGEResolver

	// DKL_SMALL_IMAGE
	internal sealed class XFLDKL_SMALL_IMAGEResolver : XFLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion // XFLDKL_SMALL_IMAGEResolver

	#region XFLDKL_BIG_IMAGEResolver

	// DKL_BIG_IMAGE
	internal sealed class XFLDKL_BIG_IMAGEResolver : XFLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion // XFLDKL_BIG_IMAGEResolver

	#region XFLDKL_CACHE_PRIORITYResolver

	// DKL_CACHE_PRIORITY
	internal sealed class XFLDKL_CACHE_PRIORITYResolver : XFLResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		#region Static Members

		/// <summary>
		/// Four entries, 1 to 4. The default of 2 is "Normal", which GetNameFromValue finds through
		/// the base GetName.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem(1, "Low"),
			new ValuesItem(2, "Normal"),
			new ValuesItem(3, "High"),
			new ValuesItem(4, "Not Removable"),
		};

		#endregion

		#region IDefaultResolver Members

		/// <summary>
		/// Returns 2 for every bag, the same default XFLDefinitionLoader sets on the definition.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 2;
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// The same static array for every bag and every call.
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
		
		#region IResolverReady Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion // XFLDKL_CACHE_PRIORITYResolver

	#region XFLDKL_CACHE_FREQUENCYResolver

	// DKL_CACHE_FREQUENCY
	internal sealed class XFLDKL_CACHE_FREQUENCYResolver : XFLResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		#region Static Members

		/// <summary>
		/// The numeric values are 1, 2, 5 and 4, in that listed order, paired with the names shown.
		/// Lookups go through the base GetValue and GetName over exactly these pairs.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem(1, "Pretty Often"),
			new ValuesItem(2, "Time To Time"),
			new ValuesItem(5, "Hardly Ever"),
			new ValuesItem(4, "Almost Never"),
		};

		#endregion

		#region IDefaultResolver Members

		/// <summary>
		/// Returns 1, the "Pretty Often" entry, matching the definition's DefaultValue.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 1;
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IValuesResolver Members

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
		
		#region IResolverReady Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion // XFLDKL_CACHE_FREQUENCYResolver

	#region XFLDKL_PERMISSION_BASE_IDResolver

	// DKL_PERMISSION_BASE_ID
	internal sealed class XFLDKL_PERMISSION_BASE_IDResolver : XFLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// The value 2001 is duplicated in the loader's DefaultValue for this property; changing
		/// one without the other makes the two disagree.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 2001;
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion // XFLDKL_PERMISSION_BASE_IDResolver

	#region XFLDKL_ROLESResolver

	// DKL_ROLES
	internal sealed class XFLDKL_ROLESResolver : XFLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// Empty-string default and hidden, like the image and metadata resolvers.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion // XFLDKL_ROLESResolver
}
