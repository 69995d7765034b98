/*
 * Lets a property grid edit an environment reference by picking a name from a closed list.
 * GetStandardValues builds one reference, by category id, for each model environment that has a
 * category. ConvertTo shows that category's name and falls back to the numeric id. ConvertFrom
 * goes the other way, trying a category name before an integer id. Both directions find the model
 * through the descriptor context, so without a model only ids round-trip.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Jalnora.Architecture.Common.Converters;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Entities
{
	/// <summary>
	/// Shows an environment reference as the name of its environment (the generator category) and
	/// offers the model's environments as the standard values. Text that names no category is
	/// read as a category id; anything else gives null.
	/// </summary>
	public class GxEnvironmentReferenceConverter : TypeConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			KBModel model = ConverterHelper.GetModelFromContext(context);
			// With no model in the context the list is empty rather than null, so the grid offers
			// no choices.
			if (model == null)
				return new StandardValuesCollection(new GxEnvironmentReference[0]);
			GxModel gxModel = model.GetAs<GxModel>();
			return new StandardValuesCollection(gxModel.Environments
				.Where(env => env.EnvironmentCategory != null)
				.Select(env => new GxEnvironmentReference(env.EnvironmentCategory.Id))
				.ToArray());
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || sourceType == typeof(int) || base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// An int is taken as the category id as it is, without checking that such a category
			// exists.
			if (value is int)
				return new GxEnvironmentReference((int)value);
			string text = value as string;
			if (text == null)
				return base.ConvertFrom(context, culture, value);
			text = text.Trim();
			KBModel model = ConverterHelper.GetModelFromContext(context);
			if (model != null)
			{
				// A name match wins over a numeric parse, so a category whose name is all digits
				// resolves to that category, not to the id the digits spell.
				GeneratorCategory category = GeneratorCategory.Get(model, text);
				if (category != null)
					return new GxEnvironmentReference(category.Id);
			}
			int id;
			// This is reached when there is no model or no category has that name, and the text is
			// parsed with the invariant culture: "42" gives a reference to id 42 and "abc" gives
			// null.
			if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
				return new GxEnvironmentReference(id);
			return null;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			GxEnvironmentReference reference = value as GxEnvironmentReference;
			if (destinationType == typeof(string) && reference != null)
			{
				KBModel model = ConverterHelper.GetModelFromContext(context);
				GeneratorCategory category = model != null ? GeneratorCategory.Get(model, reference.Id) : null;
				return category != null ? category.Name : reference.Id.ToString(CultureInfo.InvariantCulture);
			}
			// A null value shows as an empty string instead of being handed to the base converter.
			if (destinationType == typeof(string) && value == null)
				return string.Empty;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
