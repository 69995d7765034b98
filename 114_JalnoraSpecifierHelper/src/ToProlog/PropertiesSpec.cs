/*
 * Converts an object's component-model properties into Prolog facts asserted through
 * Global.Prolog. The AssertProperties overloads choose and narrow a PropertyDescriptorCollection
 * by attributes, flag attributes and an optional filter. They hand it to AssertProperties0, which
 * calls AssertProperty for each descriptor inside one try block whose exceptions go to
 * ReportException. AssertProperty skips flagged properties, then gets a value from
 * ConvertValueToProlog, which tries a SpecificationFormat flag, then the CLR type, then the type
 * converter. The caller's format receives the name, value, d or v default marker, type name and y
 * or n translate flag as arguments 0 to 4.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using static Jalnora.Common.Properties.PropertyManager;

using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Layout;
using Jalnora.Common.Language;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Language;
using CaldaTro.Common.CustomTypes;

#endregion

namespace Jalnora.Specifier.Helper.ToProlog
{
	public class PropertiesSpec
	{
		/// <summary>
		/// These flag names are looked up on PropertySpecDescriptor to decide whether and how a
		/// property is asserted.
		/// </summary>
		public const string FlagSpecificationName = "SpecificationName";
		public const string FlagSpecificationOmitDefault = "SpecificationOmitDefault";
		public const string FlagSpecificationFormat = "SpecificationFormat";
		public const string FlagLit_iNameFormat = "SpecificationLit_iNameFormat";
		public const string FlagSpecificable = "Specificable";
		public const string FlagNoSpecify = "NoSpecify";
		public const string FlagNoSpecifyValue = "NoSpecifyValue";
		public const string FlagAssertSDTProperty = "AssertSDTProperty";
		public const string FlagAssertVARProperty = "AssertVARProperty";
        public const string FlagTranslateString = "TranslatableString";

		/// <summary>
		/// Keeps the low byte of an OLE color, which for a system color is its system color index.
		/// </summary>
		public const int OLE_COLOR_INDEX_MASK = 0x000000ff;

		/// <summary>
		/// Each message of a ValidationException is forwarded separately, with errors and warnings
		/// kept apart and other levels dropped. Any other exception reports only its message as an
		/// error.
		/// </summary>
		static void ReportException(Exception ex)
		{
			if (ex is ValidationException)
			{
				//si se trata de una ValidationException, reportamos lo que tenemos en la colectión de
				//mensajes
				foreach (BaseMessage msg in ((ValidationException)ex).Output)
				{
					if (msg.Level == MessageLevel.Error)
						Global.Prolog.SetError(msg.ToString());
					else if (msg.Level == MessageLevel.Warning)
						Global.Prolog.SetWarning(msg.ToString());
				}
			}
			else
			{
				Global.Prolog.SetError(ex.Message);
			}
		}

		public static void AssertProperties(object obj, string format, bool normalizePropNames, bool numericsAreStrings)
		{
			AssertProperties(obj, format, normalizePropNames, numericsAreStrings, true);
		}

		public static void AssertProperties(object obj, string format, bool normalizePropNames, bool numericsAreStrings, bool assertDefaultValues)
		{
			PropertyDescriptorCollection propDescCollection;
			// Custom descriptors are asked only for browsable properties flagged Specificable.
			// Other objects get every property that TypeDescriptor reports.
			if (obj is ICustomTypeDescriptor)
				propDescCollection = ((ICustomTypeDescriptor)obj).GetProperties(new Attribute[] { BrowsableAttribute.Yes, new FlagedAttribute(PropertiesSpec.FlagSpecificable) });
			else
				propDescCollection = TypeDescriptor.GetProperties(obj);
			AssertProperties(obj, propDescCollection, format, normalizePropNames, numericsAreStrings, assertDefaultValues);
		}

		public static void AssertProperties(object obj, Attribute[] metadata, string format, bool normalizePropNames, bool numericsAreStrings)
		{
			AssertProperties(obj, metadata, null, format, normalizePropNames, numericsAreStrings);
		}

		public delegate bool Filter(PropertyDescriptor x);

		/// <summary>
		/// metadata selects properties through TypeDescriptor. For each FlagedAttribute in it, only
		/// descriptors that are not PropertySpecDescriptor or that carry that flag are kept, so
		/// several flags narrow the set in turn. This overload always asserts default values.
		/// </summary>
		public static void AssertProperties(object obj, Attribute[] metadata, Filter propFilter, string format, bool normalizePropNames, bool numericsAreStrings)
		{
			PropertyDescriptorCollection propDescCollection = TypeDescriptor.GetProperties(obj, metadata);

			foreach (Attribute att in metadata)
			{
				FlagedAttribute flag = att as FlagedAttribute;
				if (flag != null)
				{
					string flagName = flag.Flag;

					List<PropertyDescriptor> NewPropDescList = new List<PropertyDescriptor>();

					foreach (PropertyDescriptor propDesc in propDescCollection)
					{
						PropertySpecDescriptor psd = propDesc as PropertySpecDescriptor;
						if (psd == null || psd.HasFlag(flagName))
							NewPropDescList.Add(propDesc);
					}
					propDescCollection = new PropertyDescriptorCollection(NewPropDescList.ToArray());
				}
			}

			if (propFilter != null)
			{
				List<PropertyDescriptor> NewPropDescList = new List<PropertyDescriptor>();
				foreach (PropertyDescriptor propDesc in propDescCollection)
				{
					if (propFilter(propDesc))
						NewPropDescList.Add(propDesc);
				}
				propDescCollection = new PropertyDescriptorCollection(NewPropDescList.ToArray());
			}
			AssertProperties(obj, propDescCollection, format, normalizePropNames, numericsAreStrings, true);
		}

		/// <summary>
		/// The try covers the whole loop, so the first failing property stops the rest of the
		/// collection, and the error is reported instead of thrown.
		/// </summary>
		static void AssertProperties(object obj, PropertyDescriptorCollection properties, string format, bool normalizePropNames, bool numericsAreStrings, bool assertDefaultValues)
		{
			try
			{
				AssertProperties0(obj, properties, format, normalizePropNames, numericsAreStrings, assertDefaultValues);
			}
			catch (Exception ex)
			{
				ReportException(ex);
			}
		}

		static void AssertProperties0(object obj, PropertyDescriptorCollection properties, string format, bool normalizePropNames, bool numericsAreStrings, bool assertDefaultValues)
		{
			foreach (PropertyDescriptor propDescriptor in properties)
			{
				// When assertDefaultValues is false, properties still at their default value are
				// skipped.
				if (assertDefaultValues || !IsDefault(propDescriptor))
					AssertProperty(obj, propDescriptor, format, normalizePropNames, numericsAreStrings);
			}
		}

		/// <summary>
		/// Spec descriptors report their own default state; other descriptors count as default only
		/// when marked IsDefaultAttribute.Yes.
		/// </summary>
		private static bool IsDefault(PropertyDescriptor propDescriptor)
		{
			PropertySpecDescriptor psd = propDescriptor as PropertySpecDescriptor;
			if (psd != null)
				return psd.IsDefaultValue;
			else
				return propDescriptor.Attributes.Contains(IsDefaultAttribute.Yes);
		}

		public static void AssertProperty(object obj, PropertyDescriptor propDescriptor, string format, bool normalizePropNames, bool numericsAreStrings)
		{
			string propToProlog;

			if (normalizePropNames)
				propToProlog = Normalize.PropertyName(propDescriptor.Name);
			else
				propToProlog = propDescriptor.Name;

			bool isdefault = IsDefault(propDescriptor);

			bool translateString = false;

			if (propDescriptor is PropertySpecDescriptor)
			{
				// A property is dropped when it is flagged NoSpecify, when it is default and
				// flagged to omit defaults, or when its Specificable flag value is IfApply and it
				// does not currently apply.
				PropertySpecDescriptor psd = (PropertySpecDescriptor)propDescriptor;
                // hidden property by default
                // if no apply (priority to no apply because maybe the prop follows a pattern)
                // if has empty value 
				if (psd.HasFlag(PropertiesSpec.FlagNoSpecify) ||
                    (isdefault && psd.HasFlag(PropertiesSpec.FlagSpecificationOmitDefault)) ||
                    (psd.HasFlagValue(PropertiesSpec.FlagSpecificable, @"IfApply") && !psd.IsApplicable))
					return;
				string specificationName;
				// A SpecificationName flag replaces the name, even one that was normalized.
				if (psd.HasFlag(PropertiesSpec.FlagSpecificationName, out specificationName))
					propToProlog = specificationName;

                if (psd.HasFlag(PropertiesSpec.FlagTranslateString))
                {
                    translateString = true;
                }
			}

			string valueProlog, propTypeName;
			object value = propDescriptor.GetValue(obj);

			if (value != null)
			{
				// For src and lowsrc, the longer about:blank prefix is checked first; in the other
				// order, about:blank would leave blank. For example, about:blankx becomes x and
				// about:foo becomes foo.
				if (propDescriptor.Name.Equals("src") || propDescriptor.Name.Equals("lowsrc"))
				{
					if (value.ToString().StartsWith("about:blank"))
						value = value.ToString().Substring("about:blank".Length);
					else if (value.ToString().StartsWith("about:"))
						value = value.ToString().Substring("about:".Length);
				}
			}

			// Evaluamos si debemos especificar esta propiedad
			valueProlog = ConvertValueToProlog(propDescriptor, obj, value, numericsAreStrings, out propTypeName);


			if (propDescriptor is PropertySpecDescriptor)
			{
				PropertySpecDescriptor psd = (PropertySpecDescriptor)propDescriptor;
				string value2;
				// NoSpecifyValue suppresses the fact when the converted value equals the flag
				// value converted the same way. For example, flag 0 with numericsAreStrings false
				// matches a false bool written as 0.
				if (psd.HasFlag(PropertiesSpec.FlagNoSpecifyValue, out value2))
				{
					//comparamos con el valor como string porque no sé qué tipo tienen
					if (valueProlog.Equals(PropertiesSpec.ConvertFlagValueToProlog(value2, numericsAreStrings)))
					{
						return;
					}
				}
			}

            // Comment attribute expects a flag that says if the source has to be translated using its es-ES.properties or Toolbox.Genexus.properties
            if (translateString && format.StartsWith("html_comp_i"))
            {
                // The format must end with a closing parenthesis, which is replaced to add the
                // translate argument: html_comp_i({0},{1}) becomes html_comp_i({0},{1},{4}).
                format = format.Substring(0, format.Length - 1) + ",{4})";
            }

            // string.Format ignores arguments the format does not reference, so one call serves
            // templates using two to five placeholders.
            Global.Prolog.Assert(string.Format(format, PrologFormat.ToString(propToProlog), valueProlog, isdefault ? "d" : "v", propTypeName, translateString ? "y" : "n"));
		}

		/// <summary>
		/// Integer flag values stay unquoted unless numerics are strings, matching how
		/// ConvertValueToPrologFromType writes ints.
		/// </summary>
		private static string ConvertFlagValueToProlog(string value, bool numericsAreStrings)
		{
			int intValue;
			if (!numericsAreStrings && int.TryParse(value, out intValue))
				return value;
			else
				return PrologFormat.ToString(value);
		}

		public static string ConvertValueToProlog(PropertyDescriptor objProp, object obj,
			object value, bool numericsAreStrings, out string typeName)
		{
			string valueProlog;
			// The first non-null result wins: the SpecificationFormat flag, then the value's CLR
			// type, and only then the type converter.
			valueProlog = ConvertValueToPrologFromDefinition(objProp, value, out typeName);
			if (valueProlog != null)
				return valueProlog;

			valueProlog = ConvertValueToPrologFromType(value, numericsAreStrings, out typeName);
			if (valueProlog != null)
				return valueProlog;

			// Converter and ToString results default to type str and are quoted at the end. A
			// SpecString may supply another type name, in which case its value is returned
			// unquoted.
			typeName = "str";
			valueProlog = string.Empty;

			TypeConverter converter = objProp == null ? null : objProp.Converter;
			if (converter != null)
			{
				ITypeDescriptorContext context = new TypeDescriptorContext(objProp, obj);
				// SpecString conversion runs even for a null value. If it yields null, the empty
				// string stays and comes out quoted.
				if (converter.CanConvertTo(typeof(SpecString)))
				{
					SpecString specString = converter.ConvertTo(context, CultureInfo.InvariantCulture, value, typeof(SpecString)) as SpecString;
					if (specString != null)
					{
						valueProlog = specString.Value;
						typeName = specString.PropTypeName;
					}
				}
				else if (value != null)
				{
					if (converter.CanConvertTo(typeof(StringRepresentation)))
					{
						valueProlog = ((StringRepresentation)converter.ConvertTo(value, typeof(StringRepresentation))).Data;
					}
					else
					{
						valueProlog = converter.ConvertToInvariantString(context, value);
					}
				}
			}
			else if (value != null)
			{
				valueProlog = value.ToString();
			}

			if (typeName == "str")
				return PrologFormat.ToString(valueProlog);
			else
				return valueProlog;
		}

		/// <summary>
		/// Prepare a system color to prolog
		/// </summary>
		/// <param name="color">Color of reference</param>
		/// <param name="id">Id of object</param>
		/// <param name="propName">Property name</param>
		/// <returns>The original value if the color isn't system </returns>
		public static Color PrepareColorToProlog(Color color, int id, string propName)
		{
			// A system color also asserts std_color_i with its index. The color is returned
			// unchanged in both branches.
			if (color.IsSystemColor)
			{
				int rgb = ColorTranslator.ToOle(color) & OLE_COLOR_INDEX_MASK;
				Global.Prolog.Assert(AssertLines.std_color_i(id, propName, rgb));
				return color;
			}

			return color;
		}

		private static string ConvertValueToPrologFromType(object value, bool numericsAreStrings, out string propTypeName)
		{
			//abstract special cases
			if (value is TextColor)
			{
				// A TextColor is unwrapped so it is written like a plain Color.
				value = ((TextColor)value).Color;
			}

			if (value is Color)
			{
				propTypeName = "color";
				Color colorValue = (Color)value;
				// Only Color.Transparent is written as name_argb with its name and all four
				// channels. Any other color becomes rgb with alpha dropped; for example, pure red
				// gives rgb(255,0,0).
				if (ColorAsNameARGB(colorValue))
				{
					return string.Format("name_argb({0},{1},{2},{3},{4})", PrologFormat.ToString(colorValue.Name), colorValue.A, colorValue.R, colorValue.G, colorValue.B);
				}
				else
				{
					return string.Format("rgb({0},{1},{2})", colorValue.R, colorValue.G, colorValue.B);
				}
			}
			else if (value is bool)
			{
				// True is written as -1 and false as 0, both quoted when numericsAreStrings is
				// set.
				propTypeName = "bool";
				if (numericsAreStrings)
				{
					if ((bool)value == false)
						return "'0'";
					else
						return "'" + (-1) + "'";
				}
				else
				{
					if ((bool)value == false)
						return "0";
					else
						return "-1";
				}
			}
			else if (value is int)
			{
				// Only int is handled here; other numeric types fall through to the converter
				// path.
				propTypeName = "num";
				if (!numericsAreStrings)
					return value.ToString();
				else
					return "'" + value + "'";
			}
			else if (value is Font)
			{
				propTypeName = "font";
				return SpecificationHelper.GetPrologDescriptor((Font)value);
			}

			// A null result tells ConvertValueToProlog to try the next conversion.
			propTypeName = null;
			return null;
		}

		static string ConvertValueToPrologFromDefinition(PropertyDescriptor objProp, object value, out string typeName)
		{
			if (objProp is PropertySpecDescriptor)
			{
				//Si la propiedad tiene especificado un formato, lo usamos
				PropertySpecDescriptor psd = (PropertySpecDescriptor)objProp;
				// typeName receives the flag's value. Formats other than measure and
				// normalizeControlName fall through and return null.
				if (psd.HasFlag(FlagSpecificationFormat, out typeName))
				{
					if (value == null)
						value = "";

					if (typeName.Equals("measure"))
					{
						//el valor es un string en pixeles (Ej: "15px")
						//Sacamos la cantidad y la medida y se lo pasamos a prólog en el formato:
						//measure(Cantidad, 'MEDIDA')
						string valueStr = value.ToString().Trim();
						// Leading digits give the amount and the rest gives the unit: 15px gives
						// 15 and px, 15 alone gets unit px, and auto gives amount 0 and unit auto.
						int i = 0;

						for (; i < valueStr.Length && Char.IsDigit(valueStr, i); i++) ;

						string cant = (i == 0 ? "0" : valueStr.Substring(0, i));
						string unit = (i >= valueStr.Length ? "px" : valueStr.Substring(i));

						return string.Format("measure({0},{1})", cant, PrologFormat.ToProlog(unit));
					}
                    else if (typeName.Equals("normalizeControlName"))
                    {
                        // The normalized name is returned unquoted even though its type is str,
                        // because ConvertValueToProlog returns it before its quoting step.
                        typeName = "str";
                        return Jalnora.Common.Helpers.Normalize.CtrlProlog(value.ToString());
                    }
				}
			}

			typeName = null;
			return null;
		}

		private static bool ColorAsNameARGB(Color color)
		{
			if (Color.Transparent.Equals(color))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Returns defaultValue unless the descriptor exists with a converter, is browsable or
		/// flagged Specificable, and converts to a non-empty SpecString. Exceptions are reported
		/// and also yield defaultValue.
		/// </summary>
		public static string GetPropertyAsProlog(object instance, PropertiesObject propObj, string propName, string defaultValue, bool ignorePosition)
		{
			string value = defaultValue;
			if (propObj != null)
			{
				try
				{
					PropertySpecDescriptor psd = propObj.GetPropertyDescriptor(propName);
					if (psd != null && psd.Converter != null)
					{
						bool browsable = psd.Attributes.Contains(BrowsableAttribute.Yes);
						if (!browsable && !psd.HasFlag(PropertiesSpec.FlagSpecificable))
							return defaultValue;
						TypeConverter converter = psd.Converter;
						if (converter != null && converter.CanConvertTo(typeof(SpecString)))
						{
							// A tokenizing converter is told whether to ignore position before the
							// conversion runs.
							ISpecTokenizer tokenizer = converter as ISpecTokenizer;
							if (tokenizer != null)
								tokenizer.IgnorePosition = ignorePosition;

							TypeDescriptorContext context = new TypeDescriptorContext(psd, instance);
							SpecString spec = converter.ConvertTo(context, CultureInfo.InvariantCulture, propObj.GetPropertyValue(propName), typeof(SpecString)) as SpecString;
							if (spec != null && !string.IsNullOrEmpty(spec.Value))
							{
								value = spec.Value;
							}
						}
					}
				}
				catch (Exception ex)
				{
					ReportException(ex);
				}
			}
			return value;
		}

		#region E2S

		/// <summary>
		/// No maps to 0, Compatibility maps to 2, and any other value, including null, maps to 1.
		/// </summary>
		internal static int GetEmptyAsNullForE2S(string attEmptyAsNull)
		{
			switch (attEmptyAsNull)
			{
				case "No": return 0;
				case "Compatibility": return 2;
				default: return 1;
			}
		}

		#endregion
	}
}
