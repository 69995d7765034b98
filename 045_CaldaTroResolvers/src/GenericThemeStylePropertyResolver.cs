/*
 * Resolvers for generic theme style properties. They cover a non-empty rule for the name, defaults
 * for the rename, responsive rule and external class properties, fixed CSS value lists for
 * background attachment and repeat, and plain resolvers for the rest. All of them derive from
 * GenericThemeStyleResourceResolverBase, which hands out one ResourceManager shared across them.
 * Dependency lists tie the name to ThemeStyleCanRename and the description to ThemeStyleName.
 */
namespace CaldaTro.Resolvers
{
	using System.Collections.Generic;
	using System.Resources;
	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;
	using Jalnora.Architecture.Common.Properties;

	#region class GenericThemeStyleResourceResolverBase
	/// <summary>
	/// Base for every resolver in this file; it adds resource lookup on top of ResolverBase.
	/// </summary>
	internal class GenericThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so once created one manager is shared by every subclass and every instance.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		/// <summary>
		/// Creates the manager on the first call and returns the same one afterwards. It reads
		/// CaldaTro.Resolvers.Resources from the assembly of the caller's concrete type, which for
		/// every class in this file is the assembly compiled from it.
		/// </summary>
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{ m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly); }
			return m_ResourceManager;
		}
	}
	#endregion

	#region class GenericThemeStyleThemeStyleNameResolver
	internal sealed class GenericThemeStyleThemeStyleNameResolver : GenericThemeStyleResourceResolverBase, IValidResolver
	{
		/// <summary>
		/// Rejects a missing name and an empty one; any other value is accepted.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Null is caught with Compare before the typed comparison against the empty string is
			// tried.
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Declares ThemeStyleCanRename as the single dependency of the name property.
		/// </summary>
		static string[] m_dependencies = { "ThemeStyleCanRename", };

		public string[] GetDependencies() { return m_dependencies; }

	}
	#endregion

	#region class GenericThemeStyleThemeStyleDescriptionResolver
	internal sealed class GenericThemeStyleThemeStyleDescriptionResolver : GenericThemeStyleResourceResolverBase
	{
		/// <summary>
		/// The description depends on ThemeStyleName, which in turn lists ThemeStyleCanRename.
		/// </summary>
		static string[] m_dependencies = { "ThemeStyleName", };

		public string[] GetDependencies() { return m_dependencies; }

	}
	#endregion

	#region class GenericThemeStyleThemeStyleCanRenameResolver
	internal sealed class GenericThemeStyleThemeStyleCanRenameResolver : GenericThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members
		/// <summary>
		/// The default is the boolean true rather than a string.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			 value =  true; return true;
		}
		#endregion

		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GenericThemeStyleResponsiveRuleIdResolver
	internal sealed class GenericThemeStyleResponsiveRuleIdResolver : GenericThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			 // The default is a string, the empty string, rather than null.
			 value =  ""; return true;
		}
		#endregion

		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GenericThemeStyleThemeStyleExternalClassResolver
	internal sealed class GenericThemeStyleThemeStyleExternalClassResolver : GenericThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			 // The default is the boolean false.
			 value =  false; return true;
		}
		#endregion

		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GenericThemeStyleThemeStyleHtmlTagResolver
	/// <summary>
	/// This and the other three Html resolvers add only an empty dependency list to the base.
	/// </summary>
	internal sealed class GenericThemeStyleThemeStyleHtmlTagResolver : GenericThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GenericThemeStyleThemeStyleHtmlClassResolver
	internal sealed class GenericThemeStyleThemeStyleHtmlClassResolver : GenericThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GenericThemeStyleThemeStyleHtmlIdResolver
	internal sealed class GenericThemeStyleThemeStyleHtmlIdResolver : GenericThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GenericThemeStyleThemeStyleHtmlPseudoClassResolver
	internal sealed class GenericThemeStyleThemeStyleHtmlPseudoClassResolver : GenericThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GenericThemeStylebackground_attachmentResolver
	internal sealed class GenericThemeStylebackground_attachmentResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
	{
		#region IValuesResolver Members
		/// <summary>
		/// An empty entry comes first, followed by the CSS keywords scroll and fixed. Each name
		/// equals its value.
		/// </summary>
		static ValuesItem[] m_values = { new ValuesItem("", ""),
				 			 new ValuesItem("scroll", "scroll"),
				 			 new ValuesItem("fixed", "fixed"),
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

		public bool GetNonExclusiveValuesSupported() { return false; }

		#endregion

		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GenericThemeStylebackground_colorResolver
	/// <summary>
	/// Colour, image and position have no list, default or dependencies of their own.
	/// </summary>
	internal sealed class GenericThemeStylebackground_colorResolver : GenericThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GenericThemeStylebackground_imageResolver
	internal sealed class GenericThemeStylebackground_imageResolver : GenericThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GenericThemeStylebackground_positionResolver
	internal sealed class GenericThemeStylebackground_positionResolver : GenericThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GenericThemeStylebackground_repeatResolver
	internal sealed class GenericThemeStylebackground_repeatResolver : GenericThemeStyleResourceResolverBase, IValuesResolver
	{
		#region IValuesResolver Members
		/// <summary>
		/// An empty entry followed by the four CSS background-repeat keywords, each name equal to
		/// its value.
		/// </summary>
		static ValuesItem[] m_values = { new ValuesItem("", ""),
				 			 new ValuesItem("repeat", "repeat"),
				 			 new ValuesItem("repeat-x", "repeat-x"),
				 			 new ValuesItem("repeat-y", "repeat-y"),
				 			 new ValuesItem("no-repeat", "no-repeat"),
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

		public bool GetNonExclusiveValuesSupported() { return false; }

		#endregion

		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GenericThemeStyleborder_bottomResolver
	/// <summary>
	/// Like the colour and image resolvers, it adds only an empty dependency list.
	/// </summary>
	internal sealed class GenericThemeStyleborder_bottomResolver : GenericThemeStyleResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}
	#endregion

}
