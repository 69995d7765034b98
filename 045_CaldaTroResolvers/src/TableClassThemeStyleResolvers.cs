/*
 * Resolvers for the properties of a table class theme style, each class handling one property by
 * validating it, giving it a default, offering a fixed list of named values, or naming other
 * properties it depends on. Every resolver derives from one base that lazily creates a
 * ResourceManager and hands the same instance to every subclass. The value-list resolvers keep
 * their choices in a static array and pass lookups between names and values to helpers on
 * ResolverBase. Resolvers that only return null from GetDependencies add nothing beyond the shared
 * resource access.
 */
using System.Collections.Generic;
using System.Resources;
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Helpers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Base for every resolver in this file, giving them all the same resource lookup through
	/// IResourceManagerResolver.
	/// </summary>
	internal class TableClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// The field is static on a non-generic base, so one instance is shared by every derived
		/// resolver, not one per subclass.
		/// </summary>
		static ResourceManager m_ResourceManager = null;
		public ResourceManager GetResourceManager()
		{
			// Created on the first call and reused after that; every later call returns the same
			// object.
			if (m_ResourceManager == null)
			{
				// The assembly comes from the runtime subclass, and all the subclasses here sit in
				// the same assembly, so any of them finds the same resources.
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}


	#region Theme Properties
	/// <summary>
	/// Checks the theme style name and declares that it depends on ThemeStyleCanRename.
	/// </summary>
	internal sealed class TableClassThemeStyleThemeStyleNameResolver : TableClassThemeStyleResourceResolverBase, IValidResolver
	{
		private static string[] m_dependencies = new string[] {"ThemeStyleCanRename"};

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			
					// A value that the base comparison finds equal to null is rejected before the
					// string check runs.
					if (this.Compare(propertyBag, value, null) == 0)
						return false;
			
					// A value that the typed comparison finds equal to "" is also rejected, so a
					// name must be both present and non-empty to pass.
					if (this.TypedCompare(propertyBag, value, "") == 0)
						return false;

			
	
			
			return true;
		}

		public string[] GetDependencies() {return m_dependencies;}
	}

	internal sealed class TableClassThemeStyleThemeStyleDescriptionResolver : TableClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Names ThemeStyleName as its dependency but adds no validation, default or value list.
		/// </summary>
		private static string[] m_dependencies = new string[] {"ThemeStyleName"};

		public string[] GetDependencies() {return m_dependencies;}
	}

	internal sealed class TableClassThemeStyleThemeStyleCanRenameResolver : TableClassThemeStyleResourceResolverBase, IDefaultResolver
	{

		#region IDefaultResolver Members

		/// <summary>
		/// Supplies true as the default for CanRename and returns true together with that value.
		/// </summary>
		public bool GetDefaultValue (IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		#endregion //IDefaultResolver Members
		
		public string[] GetDependencies() {return null;}

	}

	internal sealed class TableClassThemeStyleResponsiveRuleIdResolver : TableClassThemeStyleResourceResolverBase, IDefaultResolver
	{

		#region IDefaultResolver Members

		public bool GetDefaultValue (IPropertyBag propertyBag, out object value)
		{
			// The default rule id is the empty string, not null.
			value = "";
			return true;
		}

		#endregion //IDefaultResolver Members
		
		public string[] GetDependencies() {return null;}

	}

	internal sealed class TableClassThemeStyleThemeStyleExternalClassResolver : TableClassThemeStyleResourceResolverBase, IDefaultResolver
	{

		#region IDefaultResolver Members

		public bool GetDefaultValue (IPropertyBag propertyBag, out object value)
		{
			// By default a style is not marked as an external class.
			value = false;
			return true;
		}

		#endregion //IDefaultResolver Members
		
		public string[] GetDependencies() {return null;}

	}
	#endregion //Theme Properties

	#region SD Properties
		internal sealed class TableClassThemeStylebackground_attachmentResolver : TableClassThemeStyleResourceResolverBase, IValuesResolver
		{
			/// <summary>
			/// The leading empty pair lets the property stay unset; the other entries use the same
			/// text for name and value.
			/// </summary>
			private static ValuesItem[] m_values = new ValuesItem[]
				{
					new ValuesItem("", ""),
					new ValuesItem("scroll",  "scroll"),
					new ValuesItem("fixed",  "fixed"),
				};

			#region IValuesResolver Members

			public IEnumerable<ValuesItem> GetValues (IPropertyBag propertyBag)
			{
				return m_values;
			}

			public object GetValueFromName (string name)
			{
				// Both lookups search the same array that GetValues returns, so the names offered
				// and the names accepted always match.
				return GetValue(m_values, name);
			}

			public string GetNameFromValue (object value)
			{
				return GetName(m_values, value);
			}

			/// <summary>
			/// Returns false for non-exclusive values, so a caller reading this flag sees single
			/// choices only.
			/// </summary>
			public bool GetNonExclusiveValuesSupported()
			{
				return false;
			}
			#endregion //IValuesResolver Members

			public string[] GetDependencies() {return null;}

		}

		/// <summary>
		/// Resolvers with only GetDependencies take free-form values, with no list, default or
		/// validation.
		/// </summary>
		internal sealed class TableClassThemeStylebackground_positionResolver : TableClassThemeStyleResourceResolverBase
		{
			
			public string[] GetDependencies() {return null;}
		}
		internal sealed class TableClassThemeStylebackground_repeatResolver : TableClassThemeStyleResourceResolverBase, IValuesResolver
		{
			/// <summary>
			/// The same pattern as background_attachment: an empty entry first, then each repeat
			/// keyword with a matching name and value.
			/// </summary>
			private static ValuesItem[] m_values = new ValuesItem[]
				{
					new ValuesItem("", ""),
					new ValuesItem("repeat",  "repeat"),
					new ValuesItem("repeat-x",  "repeat-x"),
					new ValuesItem("repeat-y",  "repeat-y"),
					new ValuesItem("no-repeat",  "no-repeat"),
				};

			#region IValuesResolver Members

			public IEnumerable<ValuesItem> GetValues (IPropertyBag propertyBag)
			{
				return m_values;
			}

			public object GetValueFromName (string name)
			{
				return GetValue(m_values, name);
			}

			public string GetNameFromValue (object value)
			{
				return GetName(m_values, value);
			}

			public bool GetNonExclusiveValuesSupported()
			{
				return false;
			}
			#endregion //IValuesResolver Members

			public string[] GetDependencies() {return null;}

		}
		internal sealed class TableClassThemeStyleborder_bottomResolver : TableClassThemeStyleResourceResolverBase
		{
			
			public string[] GetDependencies() {return null;}
		}
		internal sealed class TableClassThemeStyleborder_leftResolver : TableClassThemeStyleResourceResolverBase
		{
			
			public string[] GetDependencies() {return null;}
		}
		internal sealed class TableClassThemeStyleborder_rightResolver : TableClassThemeStyleResourceResolverBase
		{
			
			public string[] GetDependencies() {return null;}
		}
		internal sealed class TableClassThemeStyleborder_topResolver : TableClassThemeStyleResourceResolverBase
		{
			
			public string[] GetDependencies() {return null;}
		}
		internal sealed class TableClassThemeStylebottomResolver : TableClassThemeStyleResourceResolverBase
		{
			
			public string[] GetDependencies() {return null;}
		}
		internal sealed class TableClassThemeStylebox_sizingResolver : TableClassThemeStyleResourceResolverBase, IValuesResolver
		{
			/// <summary>
			/// Besides the empty entry, the list offers inherit, border-box and content-box.
			/// </summary>
			private static ValuesItem[] m_values = new ValuesItem[]
				{
					new ValuesItem("", ""),
					new ValuesItem("inherit",  "inherit"),
					new ValuesItem("border-box",  "border-box"),
					new ValuesItem("content-box",  "content-box"),
				};

			#region IValuesResolver Members

			public IEnumerable<ValuesItem> GetValues (IPropertyBag propertyBag)
			{
				return m_values;
			}

			public object GetValueFromName (string name)
			{
				return GetValue(m_values, name);
			}

			public string GetNameFromValue (object value)
			{
				return GetName(m_values, value);
			}

			public bool GetNonExclusiveValuesSupported()
			{
				return false;
			}
			#endregion //IValuesResolver Members

			public string[] GetDependencies() {return null;}

		}
		/// <summary>
		/// The box shadow and each of its parts (horizontal, vertical, blur, spread) has its own
		/// resolver, and none of them gets a value list.
		/// </summary>
		internal sealed class TableClassThemeStylebox_shadowResolver : TableClassThemeStyleResourceResolverBase
		{
			
			public string[] GetDependencies() {return null;}
		}
		internal sealed class TableClassThemeStyleh_boxshadowResolver : TableClassThemeStyleResourceResolverBase
		{
			
			public string[] GetDependencies() {return null;}
		}
		internal sealed class TableClassThemeStylev_boxshadowResolver : TableClassThemeStyleResourceResolverBase
		{
			
			public string[] GetDependencies() {return null;}
		}
		internal sealed class TableClassThemeStyleboxblurResolver : TableClassThemeStyleResourceResolverBase
		{
			
			public string[] GetDependencies() {return null;}
		}
		internal sealed class TableClassThemeStyleboxspreadResolver : TableClassThemeStyleResourceResolverBase
		{
			
			/// <summary>
			/// Like the other shadow parts, spread names no dependencies.
			/// </summary>
			public string[] GetDependencies() {return null;}
		}
	#endregion //SD Properties
}
