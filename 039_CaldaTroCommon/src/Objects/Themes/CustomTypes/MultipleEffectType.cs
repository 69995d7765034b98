using System;
using System.ComponentModel;
using System.Globalization;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// A form's loading effect shown as one composite property: the effect, its length, duration
	/// and opacity, written as their values in that order (no value collapses into another).
	/// </summary>
	public abstract class MultipleEffectType : StringDimensionCompositeTypeBase
	{
		protected MultipleEffectType(PropertiesObject style, string[] props)
			: base(style, props, false)
		{
		}
	}

	/// <summary>
	/// The effect played when a form opens.
	/// </summary>
	[TypeConverter(typeof(MultipleEnterEffectTypeConverter))]
	public class MultipleEnterEffectType : MultipleEffectType
	{
		static readonly string[] s_Props = { "enter_effect", "enter_effect_length", "enter_effect_duration", "enter_effect_opacity" };

		public MultipleEnterEffectType(PropertiesObject style)
			: base(style, s_Props)
		{
		}
	}

	/// <summary>
	/// The effect played when a form closes.
	/// </summary>
	[TypeConverter(typeof(MultipleCloseEffectTypeConverter))]
	public class MultipleCloseEffectType : MultipleEffectType
	{
		static readonly string[] s_Props = { "close_effect", "close_effect_length", "close_effect_duration", "close_effect_opacity" };

		public MultipleCloseEffectType(PropertiesObject style)
			: base(style, s_Props)
		{
		}
	}

	/// <summary>
	/// Shows an effect's parts as child rows and writes it as text; text read back is kept as is,
	/// bound to the style being edited.
	/// </summary>
	public abstract class MultipleEffectTypeConverter : StringConverter
	{
		protected abstract MultipleEffectType Create(PropertiesObject style);

		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, System.Attribute[] attributes)
		{
			return TypeDescriptor.GetProperties(value, false);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			MultipleEffectType instance = Create(PropertiesObject.GetFrom(context.Instance));
			instance.StringValue = value.ToString();
			return instance;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				if (value is string)
					return value;
				MultipleEffectType effect = value as MultipleEffectType;
				if (effect != null)
					return effect.Serialize();
			}
			return null;
		}
	}

	public class MultipleEnterEffectTypeConverter : MultipleEffectTypeConverter
	{
		protected override MultipleEffectType Create(PropertiesObject style)
		{
			return new MultipleEnterEffectType(style);
		}
	}

	public class MultipleCloseEffectTypeConverter : MultipleEffectTypeConverter
	{
		protected override MultipleEffectType Create(PropertiesObject style)
		{
			return new MultipleCloseEffectType(style);
		}
	}
}
