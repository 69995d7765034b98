/*
 * Supplies resolvers for help-generation settings. Two of them are fixed choice lists: which
 * objects get help, and CHM or HTML output. Two more settings apply only when the output type
 * compares equal to the CHM choice. Every resolver derives from one base that lazily creates a
 * single ResourceManager over CaldaTro.Resolvers.Resources. The CHM-only resolvers name
 * HelpGeneratorType as their dependency because their IsApplicable reads that property.
 */
using System.Collections.Generic;
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class HELPGENSETTINGSResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static in a non-generic base, so every derived resolver in this file shares one
		/// instance; it stays null until the first GetResourceManager call.
		/// </summary>
		private static ResourceManager m_ResourceManager;
		
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			return m_ResourceManager;
		}
	}
	
	internal sealed class HELPGENSETTINGSHelpGeneratorLanguageResolver : HELPGENSETTINGSResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}
	
	internal sealed class HELPGENSETTINGSHelpGeneratorObjectsOptionsResolver : HELPGENSETTINGSResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// Each entry pairs a stored value with its display text, and GetValueFromName and
		/// GetNameFromValue translate through this table.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("idHGObjOpt_AllObjects", "Generate help for all objects"),
			new ValuesItem("idHGObjOpt_UpdObjects", "Only for objects modified after last help generation")
		};
		
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Matches the first entry of m_values, so a new setting generates help for all
			// objects.
			value = "idHGObjOpt_AllObjects";
			return true;
		}
		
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
		
		public new string[] GetDependencies()
		{
			return null;
		}
	}
	
	internal sealed class HELPGENSETTINGSHelpGeneratorTypeResolver : HELPGENSETTINGSResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("HelpGeneratorTypeCHM", "CHM"),
			new ValuesItem("HelpGeneratorTypeHtml", "HTML")
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// HTML is the default rather than CHM, so the CHM compiler and full-text-search
			// settings below stay not applicable until the type is switched.
			value = "HelpGeneratorTypeHtml";
			return true;
		}
		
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
		
		public new string[] GetDependencies()
		{
			return null;
		}
	}
	
	internal sealed class HELPGENSETTINGSHelpGeneratorCHMCompilerResolver : HELPGENSETTINGSResourceResolverBase, IValidResolver, IApplyResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "HelpGeneratorType" };

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// A value that Compare reports as equal to null (result 0) is rejected; any other
			// value is valid.
			if (Compare(propertyBag, value, null) == 0) return false;
			if (Compare(propertyBag, value, null) == 0) return false;
			return true;
		}
		
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// TypedCompare reads HelpGeneratorType from the bag, and any nonzero result, such as
			// the HTML choice, makes this setting not applicable.
			if (TypedCompare(propertyBag, "HelpGeneratorType", "HelpGeneratorTypeCHM") != 0) return false;
			return true;
		}
		
		public new string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	
	internal sealed class HELPGENSETTINGSChmIncludeFullTextSearchResolver : HELPGENSETTINGSResourceResolverBase, IDefaultResolver, IApplyResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "HelpGeneratorType" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Full-text search is off by default, boxed as a bool.
			value = false;
			return true;
		}
		
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "HelpGeneratorType", "HelpGeneratorTypeCHM") != 0) return false;
			return true;
		}
		
		public new string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
