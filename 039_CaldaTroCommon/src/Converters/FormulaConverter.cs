using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Converters
{
	/// <summary>
	/// Converts a formula between its text and its tokens. Text is split into tokens by the
	/// language engine with the formula grammar, in the model of the formula's parent (taken from
	/// a FormulaTypeDescriptorContext, or the context instance when it is a typed object). Tokens
	/// are written back as their texts separated by single spaces, so the spacing of the original
	/// text is not kept. Empty text gives null (no formula).
	/// </summary>
	public class FormulaConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string text = value as string;
			if (text == null)
				return base.ConvertFrom(context, culture, value);
			if (text.Trim().Length == 0)
				return null;

			ITypedObject parent = GetParent(context);
			Formula formula = new Formula(parent);
			TokenCollector collector = new TokenCollector(formula);
			ParserInfo info = parent != null && parent.Model != null
				? new ParserInfo(parent.Model, ParserType.Formula)
				: new ParserInfo(ParserType.Formula);
			if (!CalroRaServices.Language.CreateEngine().Tokenize(collector, true, info, text))
				throw new FormatException(text);
			return formula;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				Formula formula = value as Formula;
				if (formula == null)
					return value == null ? string.Empty : value.ToString();
				StringBuilder sb = new StringBuilder();
				foreach (Token token in formula)
				{
					if (token == null || string.IsNullOrEmpty(token.Text))
						continue;
					if (sb.Length > 0)
						sb.Append(' ');
					sb.Append(token.Text);
				}
				return sb.ToString();
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		static ITypedObject GetParent(ITypeDescriptorContext context)
		{
			if (context == null)
				return null;
			FormulaConverterContext formulaContext = context.Instance as FormulaConverterContext;
			if (formulaContext != null)
				return formulaContext.Parent;
			return context.Instance as ITypedObject;
		}

		/// <summary>
		/// Keeps each token the engine reports, in order, with its id and text.
		/// </summary>
		class TokenCollector : IParserTokenizer
		{
			readonly Formula m_Formula;

			public TokenCollector(Formula formula)
			{
				m_Formula = formula;
			}

			public void SetContextProperty(string name, object value)
			{
			}

			public bool NormalizeText
			{
				get { return false; }
			}

			public bool SupportsRedundancy
			{
				get { return false; }
			}

			public bool SetToken(int nToken, int nRow, int nCol, string sText = null, int nId = 0)
			{
				m_Formula.Add(new Token((TokensIds)nToken, sText, nId));
				return true;
			}
		}
	}
}
