/*
 * Represents a parenthesised group: an opening object, an optional collection of content items,
 * and a closing object. Serialization and tokenization walk the three parts in source order and
 * need both parenthesis objects to be set, while the content may be absent. Validation has two
 * modes, chosen by the expected type. For MultiContent, each content item is validated with that
 * same type, unless this group is itself an item of a collection held directly inside another
 * parenthesis, which is reported as an extra parenthesis. Otherwise the content is validated as a
 * whole, with an error when its token is one of the listed EQUAL_* forms. ValidateType forwards to
 * the content only for boolean, operation, logical or exact multi-content expectations, or when
 * maxlevel is -2.
 */
using System;
using System.Text;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Common.Language.Resources;

namespace Jalnora.Common.Language.Parser.Objects
{
	/// <summary>
	/// Summary description for BLParenthesis.
	/// </summary>
	internal class BLParenthesis : BLObjectBase, IParserParenthesis
	{
		//################################################

		private IParserObjectBase m_OpenParenthesis;
		/// <summary>
		/// The items between the parentheses; null for an empty group.
		/// </summary>
		private IParserObjectBaseCollection m_Content;
		/// <summary>
		/// Required by SerializeToText and Tokenize, which call it without a null check.
		/// </summary>
		private IParserObjectBase m_CloseParenthesis;

		//################################################
		// Public Methods
		//################################################

		public override string SerializeToText(IParserData validationdata)
		{
			// The builder starts with the opening text, so OpenParenthesis must be non-null.
			StringBuilder serializedobject = new StringBuilder(OpenParenthesis.SerializeToText(validationdata));

			if (Content != null)
				serializedobject.Append(Content.SerializeToText(validationdata));
			serializedobject.Append(CloseParenthesis.SerializeToText(validationdata));

			return serializedobject.ToString();
		}

		//################################################

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			OpenParenthesis.Tokenize(tokenhandler, validationdata);

			if (Content != null)
				Content.Tokenize(tokenhandler, validationdata);

			CloseParenthesis.Tokenize(tokenhandler, validationdata);
		}

		//################################################

		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, ExpressionType.UnDefined);
		}

		//################################################

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// Starts true; each later check can only clear it.
			bool valid = true;

			//Si el padre es un multicontent y el abuelo es un parentesis, no puedo
			//permitir dicho uso.
			if (expectedtype == ExpressionType.MultiContent)
			{
				if ((Parent is IParserObjectBaseCollection) &&
					(Parent.Parent is IParserParenthesis))
				{
					// In this case the content items are not validated, and the error is placed at
					// the enclosing collection's position rather than this group's.
					valid = false;
					validationdata.WriteError(Parent.Row, Parent.CharPosition, Messages.SRC0260_ExtraParenthesis, null);
				}
				else
				{
					if (Content != null)
					{
						// Combining with &= validates every item even after a failure, so each
						// item reports its own errors.
						foreach (IParserObjectBase item in Content)
							valid &= item.Validate(validationdata, expectedtype);
					}
				}
			}
			else
			{
				if (Content != null)
				{
					// The error is placed on this parenthesis, and the content is still validated
					// below so that its own errors are reported too.
					if (Content.Token == (int)TokensIds.EQUAL_BLANK 
						|| Content.Token == (int)TokensIds.EQUAL_BLANK_COMMA 
						|| Content.Token == (int)TokensIds.EQUAL_COMMA  
						|| Content.Token == (int)TokensIds.EQUAL_COMMA_BLANK
						|| Content.Token == (int)TokensIds.EQUAL_BLANK_BLANK)
					{
						validationdata.WriteError(Row, CharPosition, Messages.SRC0267_RemoveParenthesisFromAssignment, null);
						valid = false;
					}

					// The content is validated without an expected type.
					valid &= Content.Validate(validationdata);
				}
			}

			return valid;
		}

		//################################################

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// MultiContent is compared for equality, so it only counts when it is the whole
			// expectation. An expectation sharing no flag with Boolean, Operation or
			// LogicalExpression, and not equal to MultiContent, returns false without consulting
			// the content unless maxlevel is -2.
			if (maxlevel == -2
				|| (typeinfo.ExpectedType & (ExpressionType.Boolean|ExpressionType.Operation|ExpressionType.LogicalExpression)) != ExpressionType.UnDefined
				|| typeinfo.ExpectedType == ExpressionType.MultiContent)
			{
				if (Content != null)
					return Content.ValidateType(typeinfo, currentlevel, maxlevel);
			}
			// Also reached when an accepted expectation finds no content.
			return false;
		}

		//################################################
		// Constructors
		//################################################

		public BLParenthesis()
		{}

		//################################################

		public BLParenthesis(Jalnora.Architecture.Language.Parser.Data.Parenthesis parenthesis) : base(parenthesis)
		{
			// Each part is parented to this group only when the factory produced it.
			OpenParenthesis = FactoryManager.Factory.CreateObject(parenthesis.OpenParenthesis);
			if (OpenParenthesis != null)
				OpenParenthesis.Parent = this;
			Content = FactoryManager.Factory.CreateObject(parenthesis.Content);
			if (Content != null)
				Content.Parent = this;
			CloseParenthesis = FactoryManager.Factory.CreateObject(parenthesis.CloseParenthesis);
			if (CloseParenthesis != null)
				CloseParenthesis.Parent = this;
		}

		//################################################

		internal BLParenthesis(IParserParenthesis parenthesis) : base(parenthesis)
		{
			OpenParenthesis = FactoryManager.Factory.Clone(parenthesis.OpenParenthesis);
			if (OpenParenthesis != null)
				OpenParenthesis.Parent = this;
			// The as-cast leaves Content null if the clone is not a collection.
			Content = FactoryManager.Factory.Clone(parenthesis.Content) as IParserObjectBaseCollection;
			if (Content != null)
				Content.Parent = this;
			CloseParenthesis = FactoryManager.Factory.Clone(parenthesis.CloseParenthesis);
			if (CloseParenthesis != null)
				CloseParenthesis.Parent = this;
		}

		//################################################
		// Public Properties 
		//################################################

		/// <summary>
		/// Returns or sets the open parenthesis.
		/// </summary>
		public IParserObjectBase OpenParenthesis
		{
			get { return m_OpenParenthesis; }
			set { m_OpenParenthesis = value; }
		}

		//################################################

		/// <summary>
		/// Returns or sets the content.
		/// </summary>
		public IParserObjectBaseCollection Content
		{
			get { return m_Content; }
			set { m_Content = value; }
		}

		//################################################

		/// <summary>
		/// Returns or sets the close parenthesis.
		/// </summary>
		public IParserObjectBase CloseParenthesis
		{
			get { return m_CloseParenthesis; }
			set { m_CloseParenthesis = value; }
		}

		/// <summary>
		/// Has an empty body; calling it leaves the group unchanged.
		/// </summary>
		public void AppendParameter()
		{
		}
	}
}
