/*
 * Restricts theme references to themes whose ThemeType is "idWeb", and converts such references.
 * The converter lists each applicable theme of the design model once per name as standard values.
 * It rebuilds converted values as ThemeWebReference and marks SpecString output with "object".
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Converters;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Framework.UI;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.CustomTypes
{
	[TypeConverter(typeof(ThemeWebReferenceConverter))]
	public class ThemeWebReference : KBObjectReference
	{
		public ThemeWebReference(EntityKey key)
			: base(key)
		{
		}

		public ThemeWebReference(KBObject kbObject)
			: base(kbObject)
		{
		}
	}

	public class ThemeWebReferenceConverter : KBObjectReferenceConverter
	{
		public static bool IsApplicable(IKBObject theme)
		{
			return theme != null && theme.GetPropertyValue<string>("ThemeType") == "idWeb";
		}

		/// <summary>
		/// Null or empty keys and keys of any other class give false. A theme with no stored
		/// ThemeType value counts as applicable; otherwise the value must be "idWeb".
		/// </summary>
		public static bool IsApplicable(KBModel model, EntityKey key)
		{
			if (EntityKey.IsNullOrEmpty(key) || key.Type != ObjClass.Theme)
				return false;

			string themeType;
			return !model.InternalObjectProperties.GetStoredObjectValue(key, "ThemeType", out themeType) ||
				   themeType == "idWeb";
		}

		/// <summary>
		/// Names already listed in the current GetStandardValues call. When two themes share a
		/// name, only the first one enumerated is kept.
		/// </summary>
		private readonly HashSet<string> m_LastValues = new HashSet<string>();
		private static void Add(IList<ThemeWebReference> values, HashSet<string> lastValues, Theme theme)
		{
			if (IsApplicable(theme) && !lastValues.Contains(theme.Name))
			{
				values.Add(new ThemeWebReference(theme));
				lastValues.Add(theme.Name);
			}		
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// Cleared so that each listing starts with no names seen.
			m_LastValues.Clear();
			
			List<ThemeWebReference> values = new List<ThemeWebReference>();
			KBModel model = ContextWebProp.GetModel(context).GetDesignModel();
			foreach (Theme theme in Theme.GetAll(model))
				Add(values, m_LastValues, theme);
			
			return new StandardValuesCollection(values);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			// The base result is rewrapped from its entity key alone, so callers get the
			// theme-specific type.
			KBObjectReference kbOref = base.ConvertFrom(context, culture, value) as KBObjectReference;
			if (kbOref == null)
				return null;

			return new ThemeWebReference(kbOref.EntityKey);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			object result = base.ConvertTo(context, culture, value, destinationType);
			// Only a SpecString result is replaced, keeping its value with the "object" marker;
			// other destinations pass through unchanged.
			if (result != null && destinationType == typeof(SpecString))
				result = new SpecString(((SpecString)result).Value, "object");
			
			return result;
		}
	}
}
