/*
 * Resolvers for the menu bar option properties. Each derives from a base that lazily creates one
 * resource manager shared by all of them. idKind lists its two values and defaults to idToolbar;
 * Separator defaults to false. The remaining resolvers decide whether a property applies from the
 * Separator and idKind values in the bag. GetDependencies names exactly the properties each of
 * those checks reads.
 */
using System.Collections.Generic;
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class MBROPTIONResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so the manager created on the first call is reused by every resolver instance in
		/// this file.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// Uses the assembly of the caller's concrete type. Every resolver here is in the
				// same assembly, so whichever calls first yields the same manager.
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	internal sealed class MBROPTIONidKindResolver : MBROPTIONResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// Value and display-name pairs. GetValueFromName and GetNameFromValue translate through
		/// this table using the base helpers.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("idMainbar", "Mainbar"),
			new ValuesItem("idToolbar", "Toolbar") };

		/// <summary>
		/// With kind idToolbar and Separator false, Image applies while ShortCutKey and Checked do
		/// not.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "idToolbar";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// idKind is always hidden, though it still supplies values and a default.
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
			// False, so only one value from the list can be chosen.
			return false;
		}
		public string[] GetDependencies() { return null; }
	}

	internal sealed class MBROPTIONSeparatorResolver : MBROPTIONResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Default false, so ID, Caption and Enable apply to a new option until it is marked as
			// a separator.
			value = false;
			return true;
		}
		public string[] GetDependencies() { return null; }
	}

	internal sealed class MBROPTIONIDResolver : MBROPTIONResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "Separator" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// TypedCompare yields 0 when Separator equals false, so ID applies only to options
			// that are not separators.
			if (TypedCompare(propertyBag, "Separator", false) == 0)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies() { return m_dependencies; }
	}

	internal sealed class MBROPTIONCaptionResolver : MBROPTIONResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "Separator" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "Separator", false) == 0)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies() { return m_dependencies; }
	}

	internal sealed class MBROPTIONImageResolver : MBROPTIONResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "idKind", "Separator" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Both tests must pass. For example, idKind idMainbar with Separator false gives
			// false, while idToolbar with Separator false gives true.
			if (TypedCompare(propertyBag, "idKind", "idToolbar") == 0
				&& TypedCompare(propertyBag, "Separator", false) == 0)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies() { return m_dependencies; }
	}

	internal sealed class MBROPTIONShortCutKeyResolver : MBROPTIONResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "idKind", "Separator" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// The reverse of Image: it applies only on the main bar, so idToolbar gives false even
			// when Separator is false.
			if (TypedCompare(propertyBag, "idKind", "idMainbar") == 0 
				&& TypedCompare(propertyBag, "Separator", false) == 0)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies() { return m_dependencies; }
	}

	internal sealed class MBROPTIONCheckedResolver : MBROPTIONResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "idKind", "Separator" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Same rule as ShortCutKey: main bar only, and never on a separator.
			if (TypedCompare(propertyBag, "idKind", "idMainbar") == 0
				&& TypedCompare(propertyBag, "Separator", false) == 0)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies() { return m_dependencies; }
	}

	internal sealed class MBROPTIONEnableResolver : MBROPTIONResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "Separator" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Enable defaults to true, unlike Checked and Separator, which default to false.
			value = true;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "Separator", false) == 0)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies() { return m_dependencies; }
	}
}
