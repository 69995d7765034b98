/*
 * Defines the per-property resolvers that the theme style resolver factory registers. All of them
 * derive from one base class, which lazily creates a ResourceManager for the
 * "CaldaTro.Resolvers.Resources" resources. A single static field holds that manager, so every
 * resolver here shares it. Each resolver reports its dependencies, the property names it relies
 * on, through GetDependencies. Depending on its interfaces, a resolver also supplies a fixed
 * default, a validity check, or a fixed list of selectable values.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.i18n;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Forms;
using static CaldaTro.Resolvers.Resources;
using Jalnora.Architecture.Common.Resolvers;
using System.Resources;
using System.Reflection;
namespace CaldaTro.Resolvers
{
	#region ResourceManagers

	/// <summary>
	/// Base for every resolver in this file. It supplies the resource manager through
	/// IResourceManagerResolver.
	/// </summary>
	internal class ApplicationBarsSDClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// The field is static on this base class, so all derived resolvers share one manager
		/// rather than one per subclass.
		/// </summary>
		private static ResourceManager m_ResourceManager;
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// base.GetType() yields the runtime derived type. The manager is therefore bound
				// to the assembly that declares these resolvers, and it is built on the first call
				// only.
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", base.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	#endregion

	#region Resolver ThemeStyleName


	/// <summary>
	/// Validity rule for ThemeStyleName: a name is accepted unless it compares equal to null or to
	/// the empty string.
	/// </summary>
	internal sealed class ApplicationBarsSDClassThemeStyleThemeStyleNameResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase,
		IValidResolver
	{
		/// <summary>
		/// Declares that ThemeStyleName depends on ThemeStyleCanRename.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ThemeStyleCanRename" };

		/// <summary>
		/// The checks run in order. Compare against null comes first, then TypedCompare against "".
		/// A null value fails at the first check, "" fails at the second, and any other value
		/// returns true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value) 
		{ 
 			if (Compare(propertyBag, value, null) == 0)
				return false;

			if (TypedCompare(propertyBag, value, "") == 0)
				return false;

			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	#endregion

	#region Resolver ThemeStyleDescription


	internal sealed class ApplicationBarsSDClassThemeStyleThemeStyleDescriptionResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Declares that the description depends on ThemeStyleName.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ThemeStyleName" };

		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	#endregion

	#region Resolver ThemeStyleCanRename


	internal sealed class ApplicationBarsSDClassThemeStyleThemeStyleCanRenameResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase,
		IDefaultResolver
	{
		/// <summary>
		/// Renaming is allowed by default. Returning true tells the caller a default was supplied.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region Resolver ResponsiveRuleId


	internal sealed class ApplicationBarsSDClassThemeStyleResponsiveRuleIdResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase,
		IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default rule id is the empty string, not null.
			value = "";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region Resolver background_color


	internal sealed class ApplicationBarsSDClassThemeStylebackground_colorResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase,
		IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A new theme style defaults its background color to "Dominant".
			value = "Dominant";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region Resolver background_image


	internal sealed class ApplicationBarsSDClassThemeStylebackground_imageResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase
	{
		
		/// <summary>
		/// This resolver implements no extra interface and declares no dependencies, so it only
		/// supplies the resource manager from the base class. The same holds for the other
		/// resolvers here that return null.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region Resolver title_image


	internal sealed class ApplicationBarsSDClassThemeStyletitle_imageResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase
	{
		
		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region Resolver color


	internal sealed class ApplicationBarsSDClassThemeStylecolorResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase,
		IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The foreground color defaults to "Text".
			value = "Text";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region Resolver application_bar_icon


	internal sealed class ApplicationBarsSDClassThemeStyleapplication_bar_iconResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase
	{
		
		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region Resolver sd_font


	internal sealed class ApplicationBarsSDClassThemeStylesd_fontResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// The dependency list names sd_font itself.
		/// </summary>
		private static string[] m_dependencies = new string[] { "sd_font" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	#endregion

	#region Resolver sd_font_family


	internal sealed class ApplicationBarsSDClassThemeStylesd_font_familyResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase
	{
		
		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region Resolver sd_font_size


	internal sealed class ApplicationBarsSDClassThemeStylesd_font_sizeResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase
	{
		
		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region Resolver sd_font_weight


	internal sealed class ApplicationBarsSDClassThemeStylesd_font_weightResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase,
		IValuesResolver
	{
		/// <summary>
		/// The fixed choices for font weight. The first entry pairs two empty strings, so an empty
		/// choice appears alongside normal and bold.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("", ""),

				new ValuesItem("normal", "normal"),

				new ValuesItem("bold", "bold"),

			};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Returns the shared static array itself, so every caller sees the same instances.
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			// Maps a name to its value through the base helper, using the same table as GetValues.
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			// Reports that values cannot be combined, so only a single choice from the list
			// applies.
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region Resolver sd_font_style


	internal sealed class ApplicationBarsSDClassThemeStylesd_font_styleResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase,
		IValuesResolver
	{
		/// <summary>
		/// The font style choices follow the same layout as font weight: an empty pair, then normal
		/// and italic.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("", ""),

				new ValuesItem("normal", "normal"),

				new ValuesItem("italic", "italic"),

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

		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region Resolver sd_font_category

	internal sealed class ApplicationBarsSDClassThemeStylesd_font_categoryResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase,
		IValuesResolver
	{
		/// <summary>
		/// Seven category choices, starting with an empty pair. The two strings in each entry
		/// differ in case, for example "headline" and "Headline", so lookups in either direction go
		/// through the base helpers with this table.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("", ""),

				new ValuesItem("headline", "Headline"),

				new ValuesItem("subheadline", "Subheadline"),

				new ValuesItem("body", "Body"),

				new ValuesItem("footnote", "Footnote"),

				new ValuesItem("caption1", "Caption1"),

				new ValuesItem("caption2", "Caption2"),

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

		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region Resolver application_bar_default_button_class


	internal sealed class ApplicationBarsSDClassThemeStyleapplication_bar_default_button_classResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase
	{
		
		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region Resolver application_bar_back_button_class


	internal sealed class ApplicationBarsSDClassThemeStyleapplication_bar_back_button_classResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase
	{
		
		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region Resolver application_bar_back_button_image


	internal sealed class ApplicationBarsSDClassThemeStyleapplication_bar_back_button_imageResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase
	{
		
		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region Resolver application_bar_back_button_text


	internal sealed class ApplicationBarsSDClassThemeStyleapplication_bar_back_button_textResolver : ApplicationBarsSDClassThemeStyleResourceResolverBase
	{
		
		/// <summary>
		/// The last resolver, like the other plain ones, reports no dependencies.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion
}
