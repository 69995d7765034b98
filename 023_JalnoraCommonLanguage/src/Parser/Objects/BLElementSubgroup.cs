/*
 * Models an element subgroup as a command block with a start keyword and optional parentheses
 * around its parameters. The data constructor converts each part through the shared factory, the
 * other constructor takes them through Factory.Clone, and both make this node the parent of each
 * part. Validate checks the start, parameters, body and end. Tokenize emits the parts in source
 * order: start, name, open parenthesis, parameters, close parenthesis, body, end.
 */
namespace Jalnora.Common.Language.Parser.Objects
{
	using Jalnora.Architecture.Language.Parser;
	using Jalnora.Architecture.Language.Parser.Data;
	using Jalnora.Architecture.Language.Parser.Factories;
	using Jalnora.Architecture.Language.Parser.Objects;
	using Jalnora.Common.Language.Parser.Validators;

	internal class BLElementSubgroup : BLCommandBlock, IParserElementSubgroup
	{
		#region Constructors

		public BLElementSubgroup()
			: base()
		{
		}

		/// <summary>
		/// A part the factory returns as null stays null, and the guards skip its Parent
		/// assignment.
		/// </summary>
		public BLElementSubgroup(ElementSubgroup elementsubgroup)
			: base(elementsubgroup)
		{
			this.Start = FactoryManager.Factory.CreateObject(elementsubgroup.Start);
			if (this.Start != null)
				this.Start.Parent = this;

			this.OpenParenthesis = FactoryManager.Factory.CreateObject(elementsubgroup.OpenParenthesis);
			if (this.OpenParenthesis != null)
				this.OpenParenthesis.Parent = this;

			this.CloseParenthesis = FactoryManager.Factory.CreateObject(elementsubgroup.CloseParenthesis);
			if (this.CloseParenthesis != null)
				this.CloseParenthesis.Parent = this;
		}

		/// <summary>
		/// Takes each part through Factory.Clone and sets this node as the parent of whatever comes
		/// back.
		/// </summary>
		internal BLElementSubgroup(IParserElementSubgroup elementsubgroup)
			: base(elementsubgroup)
		{
			this.Start = FactoryManager.Factory.Clone(elementsubgroup.Start);
			if (this.Start != null)
				this.Start.Parent = this;

			this.OpenParenthesis = FactoryManager.Factory.Clone(elementsubgroup.OpenParenthesis);
			if (this.OpenParenthesis != null)
				this.OpenParenthesis.Parent = this;

			this.CloseParenthesis = FactoryManager.Factory.Clone(elementsubgroup.CloseParenthesis);
			if (this.CloseParenthesis != null)
				this.CloseParenthesis.Parent = this;
		}

		#endregion

		#region Property Accessors

		/// <summary>
		/// Keyword that opens the subgroup; Validate and Tokenize both call it without a null
		/// check, so it must be set.
		/// </summary>
		private IParserObjectBase m_Start;
		public IParserObjectBase Start
		{
			get { return m_Start; }
			set { m_Start = value; }
		}

		private IParserObjectBase m_OpenParenthesis;
		public IParserObjectBase OpenParenthesis
		{
			get { return m_OpenParenthesis; }
			set { m_OpenParenthesis = value; }
		}

		private IParserObjectBase m_CloseParenthesis;
		public IParserObjectBase CloseParenthesis
		{
			get { return m_CloseParenthesis; }
			set { m_CloseParenthesis = value; }
		}

		#endregion

		#region Validate Methods

		/// <summary>
		/// Each part is validated even after an earlier failure, so all errors are written, and the
		/// result is true only if all pass. Name and the parentheses are not validated here.
		/// </summary>
		public override bool Validate(IParserData validationdata, Jalnora.Architecture.Language.ExpressionType expectedtype)
		{

			bool bResult = Start.Validate(validationdata);
			if (this.Parameters != null)
				bResult = (this.Parameters.Validate(validationdata)) ? (bResult) : false;

			if (this.Body != null)
				bResult = (this.Body.Validate(validationdata)) ? (bResult) : false;

			// End is used here without a null check, so it must be present at validation, although
			// Tokenize treats it as optional.
			bResult = (this.End.Validate(validationdata)) ? (bResult) : false;

			return bResult;
		}

		public override void Tokenize(Jalnora.Architecture.Language.Parser.IParserTokenizer tokenhandler, Jalnora.Architecture.Language.Parser.IParserData validationdata)
		{
			this.Start.Tokenize(tokenhandler, validationdata);

			// Name is tokenized without a null check, so it must be non-null; the parentheses,
			// parameters, body and end are each optional here.
			this.Name.Tokenize(tokenhandler, validationdata);

			if (this.OpenParenthesis != null)
				this.OpenParenthesis.Tokenize(tokenhandler, validationdata);

			if (this.Parameters != null)
				this.Parameters.Tokenize(tokenhandler, validationdata);

			if (this.CloseParenthesis != null)
				this.CloseParenthesis.Tokenize(tokenhandler, validationdata);

			if (this.Body != null)
				this.Body.Tokenize(tokenhandler, validationdata);

			if (this.End != null)
				this.End.Tokenize(tokenhandler, validationdata);
		}

		#endregion
	}
}
