/*
 * Defines one sealed resolver class per HTMLIMG property. Each class answers a fixed set of
 * questions about its property for a given property bag: its default value, whether it is visible,
 * read-only or applicable, its allowed values, and which other properties it depends on.
 * Conditions come through two base-class helpers, each treating a result of 0 as a match.
 * TypedCompareFromContext reads context entries such as UserMode, AutoResize and AttType.
 * TypedCompare reads bag properties such as IsAbstractLayoutControl and idIsSDControl, and each
 * class that calls it lists that property in GetDependencies. No class holds instance state; the
 * only fields are static arrays.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	#region Resolvers
	#region DefaultValue
	/// <summary>
	/// Hidden property whose GetDefaultValue returns true with the boxed int 65, whatever the bag
	/// holds.
	/// </summary>
	internal sealed class HTMLIMGHelpKeywordResolver: HTMLIMGResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 65;
			return true;
		}
		
		#region Visible
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion
		
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			return  null;
		}
		#endregion
	}
	#endregion
	
	#region DefaultValue
	/// <summary>
	/// Returns a fixed false default and reports the property as read-only and hidden, regardless
	/// of the bag. The IsAbstractLayoutControl resolver below gives the same three answers.
	/// </summary>
	internal sealed class HTMLIMGidIsSDControlResolver: HTMLIMGResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		
		#region IReadOnlyResolver Members
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		#endregion
		
		#region Visible
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion
		
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			return  null;
		}
		#endregion
	}
	#endregion
	
	#region DefaultValue
	/// <summary>
	/// border, hspace, vspace and align read this property through TypedCompare and list it as a
	/// dependency.
	/// </summary>
	internal sealed class HTMLIMGIsAbstractLayoutControlResolver: HTMLIMGResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		
		#region IReadOnlyResolver Members
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		#endregion
		
		#region Visible
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion
		
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			return  null;
		}
		#endregion
	}
	#endregion
	
	#region Apply
	/// <summary>
	/// Applicable only when the context UserMode compares equal to UserMode.Layout; any other mode
	/// yields false.
	/// </summary>
	internal sealed class HTMLIMGidResolver: HTMLIMGResourceResolverBase, IApplyResolver, IResolver
	{
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", UserMode.Layout) == 0)
			{
				return true;
			}
			return  false;
		}
		#endregion
		
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			return  null;
		}
		#endregion
	}
	#endregion
	
	#region Visible
	/// <summary>
	/// Only hides the property. With no IDefaultResolver or IApplyResolver, it supplies no default
	/// and no applicability rule.
	/// </summary>
	internal sealed class HTMLIMGBaseClassResolver: HTMLIMGResourceResolverBase, IVisibleResolver, IResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			return  null;
		}
		#endregion
	}
	#endregion
	
	/// <summary>
	/// Adds no rule of its own, and GetDependencies returns null. The imagereference,
	/// lowimagereference, alt and title resolvers have the same shape.
	/// </summary>
	internal sealed class HTMLIMGclassrefResolver: HTMLIMGResourceResolverBase
	{
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			
			return  null;
		}
		#endregion
	}
	
	#region Visible
	/// <summary>
	/// Hidden, and applicable only in Layout mode. lowsrc below follows the same two rules.
	/// </summary>
	internal sealed class HTMLIMGsrcResolver: HTMLIMGResourceResolverBase, IVisibleResolver, IApplyResolver, IResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		
		#region Apply
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", UserMode.Layout) == 0)
			{
				return true;
			}
			return  false;
		}
		#endregion
		
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			return  null;
		}
		#endregion
	}
	#endregion
	
	internal sealed class HTMLIMGimagereferenceResolver: HTMLIMGResourceResolverBase
	{
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			
			return  null;
		}
		#endregion
	}
	
	#region Visible
	internal sealed class HTMLIMGlowsrcResolver: HTMLIMGResourceResolverBase, IVisibleResolver, IApplyResolver, IResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		
		#region Apply
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", UserMode.Layout) == 0)
			{
				return true;
			}
			return  false;
		}
		#endregion
		
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			return  null;
		}
		#endregion
	}
	#endregion
	
	internal sealed class HTMLIMGlowimagereferenceResolver: HTMLIMGResourceResolverBase
	{
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			
			return  null;
		}
		#endregion
	}
	
	#region Apply
	#region DefaultValue
	/// <summary>
	/// Defaults to false and, like id, eventGX and useMap, applies only in Layout mode.
	/// </summary>
	internal sealed class HTMLIMGReturnOnClickResolver: HTMLIMGResourceResolverBase, IDefaultResolver, IApplyResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", UserMode.Layout) == 0)
			{
				return true;
			}
			return  false;
		}
		
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			return  null;
		}
		#endregion
	}
	#endregion
	#endregion
	
	#region Apply
	internal sealed class HTMLIMGeventGXResolver: HTMLIMGResourceResolverBase, IApplyResolver, IResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", UserMode.Layout) == 0)
			{
				return true;
			}
			return  false;
		}
		
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			return  null;
		}
		#endregion
	}
	#endregion
	
	#region Apply
	/// <summary>
	/// Bitmap, Link, LinkTarget and Internalname apply only when UserMode compares equal to
	/// UserMode.Web rather than UserMode.Layout.
	/// </summary>
	internal sealed class HTMLIMGBitmapResolver: HTMLIMGResourceResolverBase, IApplyResolver, IResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", UserMode.Web) == 0)
			{
				return true;
			}
			return  false;
		}
		
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			return  null;
		}
		#endregion
	}
	#endregion
	
	#region Apply
	internal sealed class HTMLIMGLinkResolver: HTMLIMGResourceResolverBase, IApplyResolver, IResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", UserMode.Web) == 0)
			{
				return true;
			}
			return  false;
		}
		
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			return  null;
		}
		#endregion
	}
	#endregion
	
	#region Apply
	internal sealed class HTMLIMGLinkTargetResolver: HTMLIMGResourceResolverBase, IApplyResolver, IResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", UserMode.Web) == 0)
			{
				return true;
			}
			return  false;
		}
		
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			return  null;
		}
		#endregion
	}
	#endregion
	
	#region Apply
	internal sealed class HTMLIMGInternalnameResolver: HTMLIMGResourceResolverBase, IApplyResolver, IResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", UserMode.Web) == 0)
			{
				return true;
			}
			return  false;
		}
		
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			return  null;
		}
		#endregion
	}
	#endregion
	
	#region Apply
	#region DefaultValue
	/// <summary>
	/// Defaults to an empty string. The property is read-only while the context AutoResize entry
	/// equals true. It applies in Layout mode or whenever the context AttType equals 14, so it
	/// still applies in Web mode when AttType is 14.
	/// </summary>
	internal sealed class HTMLIMGheightResolver: HTMLIMGResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IApplyResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		
		#region IReadOnlyResolver Members
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// AutoResize comes from the context, not from the bag, so it is not listed as a
			// dependency.
			if (TypedCompareFromContext(propertyBag, "AutoResize", true) == 0)
			{
				return true;
			}
			return  false;
		}
		#endregion
		
		#region Apply
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Example: UserMode Web with AttType 14 fails the first test but passes the second, so
			// the property applies. UserMode Web with AttType 3 fails both and returns false.
			if ((TypedCompareFromContext(propertyBag, "UserMode", UserMode.Layout) == 0) || (TypedCompareFromContext(propertyBag, "AttType", 14) == 0))
			{
				return true;
			}
			return  false;
		}
		#endregion
		
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			return  null;
		}
		#endregion
	}
	#endregion
	#endregion
	
	#region Apply
	#region DefaultValue
	/// <summary>
	/// Mirrors the height resolver rule for rule: empty default, read-only under AutoResize, and
	/// applicable in Layout mode or with AttType 14.
	/// </summary>
	internal sealed class HTMLIMGwidthResolver: HTMLIMGResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IApplyResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		
		#region IReadOnlyResolver Members
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "AutoResize", true) == 0)
			{
				return true;
			}
			return  false;
		}
		#endregion
		
		#region Apply
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, "UserMode", UserMode.Layout) == 0) || (TypedCompareFromContext(propertyBag, "AttType", 14) == 0))
			{
				return true;
			}
			return  false;
		}
		#endregion
		
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			return  null;
		}
		#endregion
	}
	#endregion
	#endregion
	
	#region Apply
	#region DefaultValue
	/// <summary>
	/// Defaults to the string "0", not a number. Applies in Web mode, or in any mode while the
	/// bag's IsAbstractLayoutControl compares equal to false.
	/// </summary>
	internal sealed class HTMLIMGborderResolver: HTMLIMGResourceResolverBase, IDefaultResolver, IApplyResolver, IResolver
	{
		#region IDependenciesResolver
		/// <summary>
		/// Listed because IsApplicable reads IsAbstractLayoutControl from the bag through
		/// TypedCompare.
		/// </summary>
		private static string[] m_dependencies = {"IsAbstractLayoutControl"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "0";
			return true;
		}
		
		#region Apply
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Example: Layout mode with IsAbstractLayoutControl true fails both tests and returns
			// false. Layout mode with it false, or Web mode with any value, returns true.
			if ((TypedCompareFromContext(propertyBag, "UserMode", UserMode.Web) == 0) || (TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0))
			{
				return true;
			}
			return  false;
		}
		#endregion
	}
	#endregion
	#endregion
	
	internal sealed class HTMLIMGaltResolver: HTMLIMGResourceResolverBase
	{
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			
			return  null;
		}
		#endregion
	}
	
	internal sealed class HTMLIMGtitleResolver: HTMLIMGResourceResolverBase
	{
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			
			return  null;
		}
		#endregion
	}
	
	#region Apply
	/// <summary>
	/// Same applicability rule and dependency as border, but with no default value. vspace below is
	/// identical.
	/// </summary>
	internal sealed class HTMLIMGhspaceResolver: HTMLIMGResourceResolverBase, IApplyResolver, IResolver
	{
		#region IDependenciesResolver
		private static string[] m_dependencies = {"IsAbstractLayoutControl"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		#region Apply
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, "UserMode", UserMode.Web) == 0) || (TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0))
			{
				return true;
			}
			return  false;
		}
		#endregion
	}
	#endregion
	
	#region Apply
	internal sealed class HTMLIMGvspaceResolver: HTMLIMGResourceResolverBase, IApplyResolver, IResolver
	{
		#region IDependenciesResolver
		private static string[] m_dependencies = {"IsAbstractLayoutControl"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		#region Apply
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, "UserMode", UserMode.Web) == 0) || (TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0))
			{
				return true;
			}
			return  false;
		}
		#endregion
	}
	#endregion
	
	#region Apply
	#region DefaultValue
	#region Visible
	#region Apply
	#region Values
	/// <summary>
	/// Offers nine exclusive choices with "left" as the default. It is visible except in Layout
	/// mode for an abstract layout control, yet it is applicable only in Layout mode.
	/// </summary>
	internal sealed class HTMLIMGalignResolver: HTMLIMGResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver, IResolver
	{
		#region IDependenciesResolver
		private static string[] m_dependencies = {"IsAbstractLayoutControl"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		#region IValuesResolver Members
		#region Values
		/// <summary>
		/// These nine entries are shared by GetValues, GetValueFromName and GetNameFromValue, so an
		/// entry added here reaches all three.
		/// </summary>
		private static ValuesItem[] m_values = { new ValuesItem("center", "Center"), new ValuesItem("left", "Left"), new ValuesItem("right", "Right"), new ValuesItem("textTop", "TextTop"), new ValuesItem("top", "Top"), new ValuesItem("middle", "Middle"), new ValuesItem("absMiddle", "AbsMiddle"), new ValuesItem("bottom", "Bottom"), new ValuesItem("absBottom", "AbsBottom") };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		#endregion
		
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		/// <summary>
		/// Returning false means only one of the listed values can be chosen at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion
		#region DefaultValue
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// "left" is one of the nine entries in m_values.
			value = "left";
			return true;
		}
		#endregion
		#region Visible
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Example: IsAbstractLayoutControl true in Layout mode hides the property. The same
			// control in Web mode, or a non-abstract control in Layout mode, shows it.
			if ((TypedCompare(propertyBag, "IsAbstractLayoutControl", true) == 0) && (TypedCompareFromContext(propertyBag, "UserMode", UserMode.Layout) == 0))
			{
				return false;
			}
			return true;
		}
		#endregion
		#region Apply
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", UserMode.Layout) == 0)
			{
				return true;
			}
			return  false;
		}
		#endregion
	}
	#endregion
	#endregion
	#endregion
	#endregion
	#endregion
	
	#region Apply
	#region DefaultValue
	/// <summary>
	/// Defaults to true. Applies in Web mode, and in Layout mode only when the bag's idIsSDControl
	/// is true.
	/// </summary>
	internal sealed class HTMLIMGvisibleResolver: HTMLIMGResourceResolverBase, IDefaultResolver, IApplyResolver, IResolver
	{
		#region IDependenciesResolver
		private static string[] m_dependencies = {"idIsSDControl"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}
		
		#region Apply
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Example: Layout mode with idIsSDControl false fails both branches, so visible does
			// not apply. Layout mode with idIsSDControl true applies.
			if ((TypedCompareFromContext(propertyBag, "UserMode", UserMode.Web) == 0) || ((TypedCompare(propertyBag, "idIsSDControl", true) == 0) && (TypedCompareFromContext(propertyBag, "UserMode", UserMode.Layout) == 0)))
			{
				return true;
			}
			return  false;
		}
		#endregion
	}
	#endregion
	#endregion
	
	#region Apply
	#region DefaultValue
	/// <summary>
	/// Same default and dependency as visible, but idIsSDControl true is enough in any mode; unlike
	/// visible, no UserMode check is paired with it.
	/// </summary>
	internal sealed class HTMLIMGenabledResolver: HTMLIMGResourceResolverBase, IDefaultResolver, IApplyResolver, IResolver
	{
		#region IDependenciesResolver
		private static string[] m_dependencies = {"idIsSDControl"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}
		
		#region Apply
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Example: Web mode with idIsSDControl false still applies, while Layout mode with it
			// false does not.
			if ((TypedCompare(propertyBag, "idIsSDControl", true) == 0) || (TypedCompareFromContext(propertyBag, "UserMode", UserMode.Web) == 0))
			{
				return true;
			}
			return  false;
		}
		#endregion
	}
	#endregion
	#endregion
	
	#region Apply
	/// <summary>
	/// Applicable only in Layout mode, like id.
	/// </summary>
	internal sealed class HTMLIMGuseMapResolver: HTMLIMGResourceResolverBase, IApplyResolver, IResolver
	{
		#region Apply
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", UserMode.Layout) == 0)
			{
				return true;
			}
			return  false;
		}
		#endregion
		
		#region IDependenciesResolver
		public string[] GetDependencies()
		{
			return  null;
		}
		#endregion
	}
	#endregion
	#endregion
}
