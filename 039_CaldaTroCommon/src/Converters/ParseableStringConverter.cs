/*
 * Converts expression text to and from ParseableString values tied to the KB object found through
 * the descriptor context. Text coming in is validated with parser settings for the converter's
 * ParserType before it is accepted. Stored text is passed through the language engine between its
 * source form and editable text when the language service is available. ConvertTo produces trimmed
 * text, the stored form, or a Prolog SpecString; the SpecString path first recurses to
 * StringToParse text and then asks the engine for Prolog. GetParserInfo prefers parser info
 * supplied by the edited instance.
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
using Jalnora.Specifier.Helper.ToProlog;

namespace CaldaTro.Common.Converters
{
	public class ParseableStringConverter : TypeConverter, ISpecTokenizer
	{
		private ParserType m_Type;
		/// <summary>
		/// Passed to ConvertSourceToProlog when a SpecString is produced.
		/// </summary>
		private bool m_IgnorePosition = false;

		public ParseableStringConverter()
		{
		}

		public ParseableStringConverter(ParserType type)
		{
			this.Type = type;
		}

		protected ParserType Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}

		public bool IgnorePosition
		{
			get { return m_IgnorePosition; }
			set { m_IgnorePosition = value; }
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return (sourceType == typeof(string) || sourceType == typeof(StringStorage) || sourceType == typeof(KMString) ||
					sourceType == typeof(StringToParse));
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return (destinationType == typeof(string) ||
					destinationType == typeof(StringStorage) ||
					destinationType == typeof(SpecString) ||
					destinationType == typeof(KMString) ||
					destinationType == typeof(StringToParse));
		}

		/// <summary>
		/// Text tagged as StringToParse is validated on the way in like a plain string, and it
		/// carries trimmed text on the SpecString path.
		/// </summary>
		protected class StringToParse : StringStorage
		{
			public StringToParse(string data) : base(data)
			{
			}
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value == null)
				return null;

			KBObject parent = GetParentFromContext(context);
			object result;

			if (value.GetType() == typeof(string) || value.GetType() == typeof(KMString) || value.GetType() == typeof(StringToParse))
			{
				OutputMessages errors = new OutputMessages();

				// An invalid expression throws a ValidationException that carries the parser's
				// messages, and no value is built.
				if (!SourceHelper.Validate(value.ToString(), GetParserInfo(context, parent), errors))
					throw new ValidationException(Messages.FormatECannotValidateExpression(value), errors);

				result = new CaldaTro.Common.CustomTypes.ParseableString(parent, value.ToString());
			}
			else
				if (value.GetType() == typeof(StringStorage))
				{
					// Without the language service, the stored value is wrapped through its
					// ToString() with no engine conversion.
					if (CalroRaServices.IsLanguageAvailable)
					{
						string str = ((StringStorage)value).Data;
						ParserInfo info = GetParserInfo(context, parent);
						string s = CalroRaServices.Language.CreateEngine().ConvertSourceToString(info, str);
						result = new ParseableString(parent, s);
					}
					else
					{
						result = new ParseableString(parent, value.ToString());
					}
				}
				else
					throw new GxException(Messages.FormatECannotConvertExpressionToParseableString(value.GetType().Name));

			return result;
		}

		/// <summary>
		/// An IVariablesPartProvider instance can supply its own parser info for Type. When it
		/// returns null, or the instance is of any other kind, a ParserInfo is built from the
		/// parent object and Type.
		/// </summary>
		private ParserInfo GetParserInfo(ITypeDescriptorContext context, KBObject parent)
		{
			if (context != null)
			{
				IVariablesPartProvider provider = context.Instance as IVariablesPartProvider;

				if (provider != null)
				{
					ParserInfo result = provider.GetParserInfo(Type);

					if (result != null)
						return result;
				}
			}

			return new ParserInfo(parent, Type);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// Null converts to null for every destination except SpecString, which gets
			// SpecString.Default.
			if (value == null && destinationType != typeof(SpecString))
				return null;

			KBObject parent = GetParentFromContext(context);

			object result = null;
			ParseableString parseableString = value as ParseableString;

			if (destinationType == typeof(string) || destinationType == typeof(KMString) || destinationType == typeof(StringToParse))
			{
				// A ParseableString whose Data is null gives null text.
				if (parseableString.Data != null)
				{
					if (destinationType == typeof(KMString))
						result = new KMString(parseableString.Data.Trim());
					else if (destinationType == typeof(StringToParse))
						result = new StringToParse(parseableString.Data.Trim());
					else
						result = parseableString.Data.Trim();
				}
			}
			else if (destinationType == typeof(StringStorage))
			{
				ParserInfo info = GetParserInfo(context, parent);

				if (CalroRaServices.IsLanguageAvailable)
				{
					try
					{
						string newString = CalroRaServices.Language.CreateEngine().ConvertStringToSource(info, parseableString.Data);
						result = new StringStorage(newString);
					}
					catch (ValidationException)
					{
						result = new StringStorage(parseableString.Data);
					}
				}
				else
				{
					result = new StringStorage(parseableString.Data);
				}
			}
			else if (destinationType == typeof(SpecString))
			{
				if (value == null)
				{
					result = SpecString.Default;
				}
				else
				{
					// The recursion returns the trimmed text, or null when Data is null, in which
					// case result stays null.
					object convertedToString = this.ConvertTo(context, culture, value, typeof(StringToParse));
					if (convertedToString != null)
                    {
						// Convierto a Prolog, necesito la ParserInfo para saber el tipo de Expresion que es para parsearla
						ParserInfo info = GetParserInfo(context, parent); 
						string prologExpression = CalroRaServices.Language.CreateEngine().ConvertSourceToProlog(info, convertedToString.ToString(), this.IgnorePosition);
						result = new SpecString(prologExpression);
					}
				}
			}
			else
				throw new GxException(Messages.FormatECannotConvertTypeToType(value.GetType().Name, destinationType.Name));

			return result;
		}

		/// <summary>
		/// Tries ContextWebProp first, logging and discarding any exception it throws. It then
		/// falls back to the context instance itself, the owner of a PropertyManager, or the KB
		/// object of a Variable, and may return null.
		/// </summary>
		protected static KBObject GetParentFromContext(ITypeDescriptorContext context)
		{
			KBObject parent = null;
			try
			{
				parent = ContextWebProp.GetKBObject(context);
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
			}

			if (parent == null && context != null && context.Instance != null)
			{
				parent = context.Instance as KBObject;

				if (parent == null && context.Instance is PropertyManager)
					parent = ((PropertyManager)context.Instance).Owner as KBObject;

				if (parent == null && context.Instance is Variable)
					parent = ((Variable)context.Instance).KBObject;
			}

			return parent;
		}
	}
}
