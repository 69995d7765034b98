/*
 * Turns the Type text of a specification attribute into a kind and its argument text, and answers
 * every question about the type from those two. It reports whether the type is a given kind,
 * builds the info object for each kind, and gives its .NET type, its converter name and the typed
 * value of its XML default. Every public method passes the text through Kind first, so matching
 * ignores case and surrounding blanks. The Get...Info methods throw PatternDefinitionException
 * when the kind does not match, so the matching Is... method can be used to test first.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Resources;

namespace Jalnora.Packages.Patterns.Specification
{
	/// <summary>
	/// Maps the Type text of a specification attribute to the .NET type of its property and to
	/// what the editors need. A type is a basic name (string, text, bool, int, numeric, date,
	/// guid, uniqueid) or a kind with its arguments in parentheses: enum(A,B,C) (enumset(...)
	/// lets several be picked), reference(Transaction,WebPanel), themeclass(BaseClass,...),
	/// select(XPath), code(ParserType) and custom(TypeId) for a type of the pattern's custom
	/// type definitions. Names are matched ignoring case; "text" is the translatable string.
	/// </summary>
	public static class SpecTypeMapper
	{
		/// <summary>
		/// These are compared with Kind's lowercased output, so each constant must stay lowercase.
		/// </summary>
		private const string k_Enum = "enum";
		private const string k_EnumSet = "enumset";
		private const string k_Reference = "reference";
		private const string k_ThemeClass = "themeclass";
		private const string k_Select = "select";
		private const string k_Code = "code";
		private const string k_Custom = "custom";
		private const string k_UniqueId = "uniqueid";
		private const string k_Text = "text";

		/// <summary>
		/// For example, "Reference(Transaction, WebPanel)" has '(' at index 9 and its last ')' at
		/// the end, so the arguments are "Transaction, WebPanel" and the kind is "reference". Null
		/// or empty text counts as "string". Without a '(' past the first character and a later
		/// ')', the whole text is lowercased and the arguments stay null, so "enum(A" gives the
		/// kind "enum(a", which matches nothing. Taking the last ')' keeps any inner parentheses
		/// inside the arguments.
		/// </summary>
		private static string Kind(string type, out string arguments)
		{
			arguments = null;
			if (string.IsNullOrEmpty(type))
				return "string";
			type = type.Trim();
			int open = type.IndexOf('(');
			int close = type.LastIndexOf(')');
			if (open > 0 && close > open)
			{
				arguments = type.Substring(open + 1, close - open - 1);
				return type.Substring(0, open).Trim().ToLowerInvariant();
			}
			return type.ToLowerInvariant();
		}

		private static string Kind(string type)
		{
			string arguments;
			return Kind(type, out arguments);
		}

		/// <summary>
		/// "A, ,B " gives ["A", "B"] and null gives an empty list; duplicates are kept.
		/// </summary>
		private static List<string> List(string arguments)
		{
			List<string> items = new List<string>();
			if (!string.IsNullOrEmpty(arguments))
			{
				foreach (string item in arguments.Split(','))
				{
					if (item.Trim().Length > 0)
						items.Add(item.Trim());
				}
			}
			return items;
		}

		public static bool IsEnumeratedType(string type)
		{
			string kind = Kind(type);
			return kind == k_Enum || kind == k_EnumSet;
		}

		public static SpecificationEnumInfo GetEnumeratedInfo(string type)
		{
			string arguments;
			string kind = Kind(type, out arguments);
			if (kind != k_Enum && kind != k_EnumSet)
				throw new PatternDefinitionException(Messages.FormatNotAnEnumeratedType(type));

			// Each listed value is used for both parts of its ValuesItem, and the flag passed
			// after the list is true only for enum, not for enumset.
			List<ValuesItem> values = new List<ValuesItem>();
			foreach (string value in List(arguments))
				values.Add(new ValuesItem(value, value));
			return new SpecificationEnumInfo(values, kind == k_Enum);
		}

		public static bool IsReferenceType(string type)
		{
			return Kind(type) == k_Reference;
		}

		public static SpecificationReferenceInfo GetReferenceInfo(string type)
		{
			string arguments;
			if (Kind(type, out arguments) != k_Reference)
				throw new PatternDefinitionException(Messages.FormatNotAReferenceType(type));

			List<KBObjectDescriptor> types = new List<KBObjectDescriptor>();
			// Names the engine has no descriptor for are skipped without error, so a reference
			// whose names are all unknown yields an empty type list.
			foreach (string name in List(arguments))
			{
				KBObjectDescriptor descriptor = PatternEngine.GetKBObjectDescriptor(name);
				if (descriptor != null)
					types.Add(descriptor);
			}
			return new SpecificationReferenceInfo(types);
		}

		public static bool IsThemeClassType(string type)
		{
			return Kind(type) == k_ThemeClass;
		}

		public static SpecificationThemeClassInfo GetThemeClassInfo(string type)
		{
			string arguments;
			if (Kind(type, out arguments) != k_ThemeClass)
				throw new PatternDefinitionException(Messages.FormatNotAThemeClassType(type));
			return new SpecificationThemeClassInfo(List(arguments));
		}

		public static bool IsSelectType(string type)
		{
			return Kind(type) == k_Select;
		}

		public static SpecificationSelectInfo GetSelectInfo(string type)
		{
			string arguments;
			if (Kind(type, out arguments) != k_Select)
				throw new PatternDefinitionException(Messages.FormatSpecDataTypeNotRecognized(type));
			// The argument text goes through untrimmed, and it is null when the type has no
			// parentheses, as in a plain "select".
			return new SpecificationSelectInfo(arguments);
		}

		public static bool IsCodeType(string type)
		{
			return Kind(type) == k_Code;
		}

		public static SpecificationCodeInfo GetCodeInfo(string type)
		{
			string arguments;
			if (Kind(type, out arguments) != k_Code)
				throw new PatternDefinitionException(Messages.FormatNotACodeType(type));

			// Without arguments the parser type is Any. Otherwise the name is parsed ignoring
			// case, and a name that is not a ParserType member makes Enum.Parse throw.
			ParserType parserType = ParserType.Any;
			if (!string.IsNullOrEmpty(arguments))
				parserType = (ParserType)Enum.Parse(typeof(ParserType), arguments.Trim(), true);
			return new SpecificationCodeInfo(parserType);
		}

		public static bool IsCustomType(string type)
		{
			return Kind(type) == k_Custom;
		}

		public static SpecificationCustomTypeInfo GetCustomTypeInfo(PatternDefinition definition, string type)
		{
			string arguments;
			if (Kind(type, out arguments) != k_Custom)
				throw new PatternDefinitionException(Messages.FormatNotACustomType(type));

			PatternCustomTypeDefinition typeDefinition;
			// The lookup uses the trimmed argument. A "custom" type with no parentheses has null
			// arguments and fails the same way as an unknown id.
			if (arguments == null || !definition.CustomTypes.TryGetValue(arguments.Trim(), out typeDefinition))
				throw new PatternDefinitionException(Messages.FormatMissingCustomTypeInDefinition(arguments, definition.Name));
			return new SpecificationCustomTypeInfo(typeDefinition);
		}

		public static bool IsUniqueId(string type)
		{
			return Kind(type) == k_UniqueId;
		}

		/// <summary>
		/// Text attributes are the ones shown to the user in the generated objects, so they are
		/// translated.
		/// </summary>
		public static bool IsTranslatable(SpecificationAttribute attribute)
		{
			// Only the "text" kind counts, so plain "string" attributes are not translated.
			return Kind(attribute.Type) == k_Text;
		}

		public static Type GetCorrespondingType(PatternDefinition definition, string type)
		{
			// Several kinds share a .NET type: enum, enumset, select and uniqueid values are all
			// held as strings. bool/boolean, int/integer, numeric/decimal and date/datetime are
			// aliases, and an empty Type maps to string through Kind.
			switch (Kind(type))
			{
				case "string":
				case k_Text:
				case k_Enum:
				case k_EnumSet:
				case k_Select:
				case k_UniqueId:
					return typeof(string);
				case "bool":
				case "boolean":
					return typeof(bool);
				case "int":
				case "integer":
					return typeof(int);
				case "numeric":
				case "decimal":
					return typeof(decimal);
				case "date":
				case "datetime":
					return typeof(DateTime);
				case "guid":
					return typeof(Guid);
				case k_Reference:
					return typeof(KBObjectReference);
				case k_ThemeClass:
					return typeof(PatternThemeClassReference);
				case k_Code:
					return typeof(CodeString);
				case k_Custom:
					// A custom type definition that names no .NET type falls back to string, and
					// an unknown custom id throws from GetCustomTypeInfo.
					Type customType = GetCustomTypeInfo(definition, type).TypeDefinition.Type;
					return customType ?? typeof(string);
				default:
					// Unrecognized kinds end here, including malformed text such as "enum(A".
					throw new PatternDefinitionException(Messages.FormatSpecDataTypeNotRecognized(type));
			}
		}

		/// <summary>
		/// The converter of the types whose .NET type names none of its own; null otherwise.
		/// </summary>
		public static string GetTypeConverterName(SpecificationAttribute attribute)
		{
			switch (Kind(attribute.Type))
			{
				case k_ThemeClass:
					return typeof(PatternThemeClassReferenceConverter).AssemblyQualifiedName;
				case k_Code:
					return typeof(CodeStringConverter).AssemblyQualifiedName;
				default:
					return null;
			}
		}

		/// <summary>
		/// The value of the XML text of an attribute (its default value) in the attribute's type;
		/// empty text gives the type's empty value.
		/// </summary>
		public static object FromXmlStrValue(string type, string value)
		{
			switch (Kind(type))
			{
				case "bool":
				case "boolean":
					// bool.Parse accepts "true" or "false" in any letter case; any other text
					// throws FormatException.
					return !string.IsNullOrEmpty(value) && bool.Parse(value);
				case "int":
				case "integer":
					return string.IsNullOrEmpty(value) ? 0 : int.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
				case "numeric":
				case "decimal":
					// Parsed with the invariant culture, so "1.5" means one and a half whatever
					// the machine's culture; the int and date cases do the same.
					return string.IsNullOrEmpty(value) ? 0m : decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
				case "date":
				case "datetime":
					return string.IsNullOrEmpty(value) ? DateTime.MinValue : DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
				case "guid":
					return string.IsNullOrEmpty(value) ? Guid.Empty : new Guid(value);
				case k_Reference:
				case k_ThemeClass:
				case k_Code:
				case k_Custom:
					return string.IsNullOrEmpty(value) ? null : value;
				default:
					// Unlike GetCorrespondingType, an unrecognized kind does not throw here: its
					// text is returned unchanged, with null becoming empty.
					return value ?? string.Empty;
			}
		}
	}
}
