/*
 * Wraps a token collection as a property value and converts it through
 * TextExpressionTypeConverter, which calls TextExpressionParser in each direction. Plain or
 * KMString text is parsed, and StringStorage is read as token XML; the reverse conversions produce
 * display text or XML. The KB object taken from the context lets names and ids be resolved either
 * way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Common.UI;
using Jalnora.Udm.Framework.References;
using Jalnora.Common.Helpers;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Helpers;

namespace CaldaTro.Common.CustomTypes
{
	[TypeConverter( typeof( TextExpressionTypeConverter ) )]
	public class TextExpressionType : IHasEntityReferences
	{
		/// <summary>
		/// Each instance holds its own converter. ToString runs it with a context built from
		/// m_parent, so the result is the display text produced by the converter's string
		/// conversion.
		/// </summary>
		private TypeConverter m_converter = new TextExpressionTypeConverter();
		private object m_parent;
		private TokenCollection m_data;

		public TextExpressionType()
		{
		}

		public TextExpressionType(object parent, TokenCollection data)
		{
			m_data = data;
			m_parent = parent;
		}

		/// <summary>
		/// Builds a one-token constant expression, the same shape Parse returns for text that does
		/// not start with '='.
		/// </summary>
		public TextExpressionType(object parent, string constant)
		{
			TokenCollection collection = new TokenCollection();
			TextExpressionParser.Token token = new TextExpressionParser.Token();
			token.Type = TextExpressionParser.TokenType.Constant;
			token.Data = constant;
			collection.Add(token);

			m_data = collection;
			m_parent = parent;
		}

		public TokenCollection Data
		{
			get{return m_data;}
			set{m_data = value;}
		}

		public override string ToString()
		{
			TypeDescriptorContext context = new TypeDescriptorContext( null, m_parent );
			return m_converter.ConvertToInvariantString( context, this );
		}

		/// <summary>
		/// No entity references are reported, even when tokens point to attributes or variables by
		/// id.
		/// </summary>
		public IEnumerable<EntityReferenceTo> GetReferences(ITypeDescriptorContext context)
		{
			yield break;
		}
	}

    public class TextExpressionTypeConverter : TypeConverter
	{
		/// <summary>
		/// Parses value invariantly with a context built from parent. The result is null when the
		/// conversion does not return a TextExpressionType.
		/// </summary>
		public static TextExpressionType Create(object parent, string value)
		{
			TextExpressionTypeConverter converter = new TextExpressionTypeConverter();
			ITypeDescriptorContext context = new TypeDescriptorContext( null, parent );
			return converter.ConvertFromInvariantString( context, value ) as TextExpressionType;
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(KMString) || sourceType == typeof(StringStorage) || sourceType == typeof(string))
				return true;

			return false;
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(KMString) || destinationType == typeof(StringStorage) || destinationType == typeof(string))
				return true;

			return false;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			// Null or empty input gives an empty expression tied to the context's instance, not
			// null.
			if( value == null || string.IsNullOrEmpty(value.ToString()))
				return new TextExpressionType(context.Instance, TokenCollection.None);

			KBObject kbObject = ContextWebProp.GetKBObject(context);
			if (value is string || value is KMString)
			{
				TokenCollection tokens = TextExpressionParser.Instance.Parse( value.ToString(), kbObject	);
				return new TextExpressionType(context.Instance, tokens);
			}
			else if (value is StringStorage)
			{
				return new TextExpressionType(context.Instance, TextExpressionParser.Instance.FromXml(value.ToString()));
			}

			return null;
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			KBObject parent = ContextWebProp.GetKBObject(context);
			// A plain string is first wrapped as a constant expression. For example, converting
			// "abc" to string returns "abc" unchanged through the single-token path of ToString.
			if (value is string)
			{
				value = new TextExpressionType(parent, value.ToString());
			}

			TextExpressionType textExpression = value as TextExpressionType;
			if (textExpression == null)
				return null;

			if (destinationType == typeof(string))
			{
				return TextExpressionParser.Instance.ToString(textExpression.Data, parent);
			}
			else if (destinationType == typeof(KMString))
			{
				return new KMString(TextExpressionParser.Instance.ToString(textExpression.Data, parent));
			}
			else if (destinationType == typeof(StringStorage))
			{
				return new StringStorage(TextExpressionParser.Instance.ToXml(textExpression.Data, parent));
			}

			return null;
		}
	}
}
