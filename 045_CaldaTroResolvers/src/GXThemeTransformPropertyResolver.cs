/*
 * Supplies per-property behaviour for the theme transform properties, and the factory registers
 * each resolver under one property name. The two relative-to resolvers give a fixed three-entry
 * list with "current" as the default. The translation-type resolver decides visibility and
 * validity from the current gxtranslation_relative_to value, and filters its own list through that
 * validity check. The value resolvers add nothing beyond an empty dependency list on top of
 * GXThemeTransformResourceResolverBase.
 */
namespace CaldaTro.Resolvers
{
	using System.Collections.Generic;
	using System.Resources;
	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	#region class GXThemeTransformgxscale_relative_toResolver
	internal sealed class GXThemeTransformgxscale_relative_toResolver : GXThemeTransformResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			 value =  "current"; return true;
		}
		#endregion

		#region IValuesResolver Members
		/// <summary>
		/// A shared static list; "current", the default, is its first entry. GetValueFromName and
		/// GetNameFromValue both map through this same array with the base helpers.
		/// </summary>
		static ValuesItem[] m_values = { new ValuesItem("current", "Current Control"),
				 			 new ValuesItem("parent", "Parent Control"),
				 			 new ValuesItem("form", "Form"),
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

		/// <summary>
		/// Returns null. Nothing in this class reads another property, unlike the translation-type
		/// resolver.
		/// </summary>
		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GXThemeTransformgxresize_relative_toResolver
	internal sealed class GXThemeTransformgxresize_relative_toResolver : GXThemeTransformResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value =  "current"; return true;
		}
		#endregion

		#region IValuesResolver Members
		/// <summary>
		/// Same entries and default as the scale version, but held in its own class and its own
		/// static array.
		/// </summary>
		static ValuesItem[] m_values = { new ValuesItem("current", "Current Control"),
				 			 new ValuesItem("parent", "Parent Control"),
				 			 new ValuesItem("form", "Form"),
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

	#region class GXThemeTransformgxrotate_valueResolver
	/// <summary>
	/// Adds only an empty dependency list. Checks on the angle come from the validator and handler
	/// the factory registers under gxrotate_value.
	/// </summary>
	internal sealed class GXThemeTransformgxrotate_valueResolver : GXThemeTransformResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GXThemeTransformgxscale_value_xResolver
	internal sealed class GXThemeTransformgxscale_value_xResolver : GXThemeTransformResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GXThemeTransformgxscale_value_yResolver
	internal sealed class GXThemeTransformgxscale_value_yResolver : GXThemeTransformResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GXThemeTransformgxresize_value_xResolver
	internal sealed class GXThemeTransformgxresize_value_xResolver : GXThemeTransformResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GXThemeTransformgxresize_value_yResolver
	internal sealed class GXThemeTransformgxresize_value_yResolver : GXThemeTransformResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}
	#endregion

	#region class GXThemeTransformgxtransform_translation_typeResolver
	/// <summary>
	/// The only resolver here whose answers depend on another property's current value in the bag.
	/// </summary>
	internal sealed class GXThemeTransformgxtransform_translation_typeResolver : GXThemeTransformResourceResolverBase, IDefaultResolver, IVisibleResolver, IValidResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			 value =  "translate_to"; return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden while translation is relative to the current control; shown for "parent" or
			// "form".
			if (TypedCompare(propertyBag, "gxtranslation_relative_to", "current") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Rejects only the pair translate_by with relative-to "current". For example,
			// relative-to "form" accepts both choices, while "current" accepts only translate_to,
			// which is also the default.
			if ((TypedCompare(propertyBag, value, "translate_by") == 0) && (TypedCompare(propertyBag, "gxtranslation_relative_to", "current") == 0))
			{
				return false;
			}
			return true;
		}

		static ValuesItem[] m_values = { new ValuesItem("translate_to", "Translate To"),
				 			 new ValuesItem("translate_by", "Translate By"),
				 			 };

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Runs each fixed entry through IsValid with the bag passed in, so the offered list is
			// rebuilt per call. With relative-to "current" only Translate To remains.
			return Where(m_values, v => IsValid(propertyBag, v.Value));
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

		/// <summary>
		/// Names the single property that IsVisible and IsValid read. Keep it in step with those
		/// checks.
		/// </summary>
		static string[] m_dependencies = { "gxtranslation_relative_to", };

		public string[] GetDependencies() { return m_dependencies; }

	}
	#endregion

}
