/*
 * Parses condition text through the base ParseableStringConverter and wraps the parsed result in a
 * ConditionType tagged with the parser type chosen at construction.
 */
using System;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language;
using CaldaTro.Common.Parts;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Variables;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Common.Exceptions;
using CaldaTro.Common.Parts.Providers;
using System.Globalization;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Converters
{
	public class ConditionsConverter : ParseableStringConverter
	{
		/// <summary>
		/// The parameterless form parses as ParserType.CONDITION.
		/// </summary>
		public ConditionsConverter() : this(ParserType.CONDITION)
		{
		}

		public ConditionsConverter(ParserType conditionType) : base()
		{
			Type = conditionType;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// The base class validates the text and builds the ParseableString; when it returns no
			// ParseableString, as for null input, the result is null instead of a ConditionType.
			ParseableString thestring = base.ConvertFrom(context, culture, value) as ParseableString;
			if (thestring != null)
				return new ConditionType(thestring, Type);
			return null;
		}
	}
}
