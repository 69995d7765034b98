/*
 * Defines per-property resolvers for the HTMLTBL control, each one sealed and deriving from a
 * common base that hands out a lazily built, shared ResourceManager. Each resolver implements only
 * the interfaces it needs, such as a default value, visibility, read-only state, applicability,
 * validity or a value list. Some decisions read another property of the bag or the "UserMode"
 * context value, and those resolvers return the property names they read from GetDependencies.
 */
using System.Collections.Generic;
using System.Resources;
using System.Reflection;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The base class holds the ResourceManager; the resolvers below add only their own rules.
	/// </summary>
	internal class HTMLTBLResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so one manager is shared by every subclass and every instance.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		/// <summary>
		/// Creates the manager on the first call and returns that same object on every later call;
		/// the assembly is the one holding the runtime type of the calling instance.
		/// </summary>
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	internal sealed class HTMLTBLHelpKeywordResolver : HTMLTBLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// Always supplies 59 and returns true, so a default exists for every bag.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 59;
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
	/// Default false, always read-only and always hidden, so the user can neither see nor edit it;
	/// IsAbstractLayoutControl below follows the same rules.
	/// </summary>
	internal sealed class HTMLTBLidIsSDControlResolver : HTMLTBLResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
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
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class HTMLTBLIsAbstractLayoutControlResolver : HTMLTBLResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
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
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class HTMLTBLidResolver : HTMLTBLResourceResolverBase, IApplyResolver
	{
		/// <summary>
		/// Applies only when the context value UserMode compares equal to 1, that is, when
		/// TypedCompareFromContext returns 0.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return true;
			}
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class HTMLTBLBaseClassResolver : HTMLTBLResourceResolverBase, IVisibleResolver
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
	/// classref and title add no rules of their own; they only report that they depend on no other
	/// property.
	/// </summary>
	internal sealed class HTMLTBLclassrefResolver : HTMLTBLResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class HTMLTBLtitleResolver : HTMLTBLResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class HTMLTBLalignResolver : HTMLTBLResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// The full table of nine values; GetValues filters it through IsValid, so the table itself
		/// must keep all entries for name-to-value lookups.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("center"   , "Center"),
			new ValuesItem("left"     , "Left"),
			new ValuesItem("right"    , "Right"),
			new ValuesItem("textTop"  , "TextTop"),
			new ValuesItem("top"      , "Top"),
			new ValuesItem("middle"   , "Middle"),
			new ValuesItem("absMiddle", "AbsMiddle"),
			new ValuesItem("bottom"   , "Bottom"),
			new ValuesItem("absBottom", "AbsBottom") };
		/// <summary>
		/// Lists IsAbstractLayoutControl because IsVisible reads it, so a change to that property
		/// is one GetDependencies reports.
		/// </summary>
		private static string[] m_dependencies = { "IsAbstractLayoutControl" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "left";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden only when both hold: IsAbstractLayoutControl is true and UserMode is 1; any
			// other combination leaves it visible.
			if (TypedCompare(propertyBag, "IsAbstractLayoutControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Rejects six of the nine table values, so only center, left and right pass; the default
		/// "left" is one of them.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "textTop") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "top") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "middle") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "absMiddle") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "bottom") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "absBottom") == 0)
			{
				return false;
			}
			return true;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Offers only the values that pass IsValid; for example "top" is in the table but is
			// left out here, giving three choices.
			return Where(m_values, v => IsValid(propertyBag, v.Value));
		}
		/// <summary>
		/// Looks names up in the full table, so an entry such as "Middle" still maps to "middle"
		/// even though GetValues does not offer it.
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
		/// Returns false, so values cannot be combined; the property holds one value.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class HTMLTBLbackgroundGXResolver : HTMLTBLResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = { "IsAbstractLayoutControl" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable when UserMode is 0 or IsAbstractLayoutControl is false; with UserMode 1
			// and IsAbstractLayoutControl true it does not apply.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 || TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
			{
				return true;
			}
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class HTMLTBLbgColorResolver : HTMLTBLResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = { "IsAbstractLayoutControl" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Same rule as backgroundGX: it fails only when UserMode is 1 and
			// IsAbstractLayoutControl is true.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 || TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
			{
				return true;
			}
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class HTMLTBLborderResolver : HTMLTBLResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		/// <summary>
		/// The default is the string "0", not an integer; cellPadding and cellSpacing below also
		/// use string defaults.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "0";
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class HTMLTBLborderColorResolver : HTMLTBLResourceResolverBase, IApplyResolver
	{
		/// <summary>
		/// Always applicable, whatever the bag holds.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class HTMLTBLcellPaddingResolver : HTMLTBLResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class HTMLTBLcellSpacingResolver : HTMLTBLResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "2";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Supplies a default for every bag, as width does below.
	/// </summary>
	internal sealed class HTMLTBLheightResolver : HTMLTBLResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class HTMLTBLwidthResolver : HTMLTBLResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
