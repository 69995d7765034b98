/*
 * Supplies resolvers for theme transform properties: the name, the x and y anchor points, the x
 * and y translation values, and what a translation is relative to. Each anchor resolver gives a
 * default, a validity rule and a value list. Its list is filtered through its own IsValid, so the
 * list and the validity check agree. The relative-to resolver gives a default and an unfiltered
 * list. All derive from a base holding one lazily created ResourceManager.
 */
using System.Collections.Generic;
using System.Resources;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Exceptions;

namespace CaldaTro.Resolvers
{
	internal class GXThemeTransformResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static on this base, so it is shared by the transform resolvers only.
		/// </summary>
		private static ResourceManager m_ResourceManager = null;
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	sealed internal class GXThemeTransformgxtransform_nameResolver : GXThemeTransformResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	sealed internal class GXThemeTransformgxtransform_anchor_point_xResolver : GXThemeTransformResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		/// <summary>
		/// Always succeeds and sets center, which is in m_values and passes IsValid.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "center";
			return true;
		}

		/// <summary>
		/// Rejects only the vertical words top, middle and bottom; any value that compares unequal
		/// to all three through TypedCompare is valid, even one outside m_values.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (this.TypedCompare(propertyBag, value, "top") == 0) 
				return false;
			if (this.TypedCompare(propertyBag, value, "middle") == 0) 
				return false;
			if (this.TypedCompare(propertyBag, value, "bottom") == 0) 
				return false;
			return true;
		}

		/// <summary>
		/// Keeps the m_values entries whose Value passes IsValid for this bag. With left, center
		/// and right none are removed, but an entry added later that IsValid rejects would be
		/// hidden.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			IEnumerable<ValuesItem> filter = ResolverBase.Where(m_values, delegate(ValuesItem v)
			{
				return IsValid(propertyBag, v.Value);
			});
			
			return filter;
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

		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem ("left", "left"),
			new ValuesItem ("center", "center"),
			new ValuesItem ("right", "right"),
		};
	}

	sealed internal class GXThemeTransformgxtransform_anchor_point_yResolver : GXThemeTransformResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		/// <summary>
		/// Always succeeds and sets middle, the y counterpart of center.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "middle";
			return true;
		}

		/// <summary>
		/// Mirrors the x resolver: it rejects the horizontal words left, right and center.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (this.TypedCompare(propertyBag, value, "left") == 0) 
				return false;
			if (this.TypedCompare(propertyBag, value, "right") == 0) 
				return false;
			if (this.TypedCompare(propertyBag, value, "center") == 0) 
				return false;
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			IEnumerable<ValuesItem> filter = ResolverBase.Where(m_values, delegate(ValuesItem v)
			{
				return IsValid(propertyBag, v.Value);
			});
			
			return filter;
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

		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem ("top", "top"),
			new ValuesItem ("middle", "middle"),
			new ValuesItem ("bottom", "bottom"),
		};
	}

	/// <summary>
	/// Only a null dependency list: no default, validity rule or value list.
	/// </summary>
	sealed internal class GXThemeTransformgxtranslation_value_xResolver : GXThemeTransformResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	sealed internal class GXThemeTransformgxtranslation_value_yResolver : GXThemeTransformResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	sealed internal class GXThemeTransformgxtranslation_relative_toResolver : GXThemeTransformResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Always succeeds and sets current, the first entry of m_values.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "current";
			return true;
		}

		/// <summary>
		/// Unfiltered: every entry is offered whatever the bag holds.
		/// </summary>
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

		/// <summary>
		/// Unlike the anchor lists, the two strings of each entry differ, such as current and
		/// Current Control.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem ("current", "Current Control"),
			new ValuesItem ("parent", "Parent Control"),
			new ValuesItem ("form", "Form"),
		};
	}

}
