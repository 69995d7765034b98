/*
 * An operation node with an optional first operand, an operator node and a second operand, each
 * parented to the operation. It is built either from parser data through the factory or from
 * factory clones of another operation's children, and it serializes and tokenizes its children in
 * source order. Validation requires numeric operands, and the type check accepts numeric
 * expectations or, when maxlevel is -2, defers to the operands.
 */
using System;
using System.Text;
using Jalnora.Architecture.Language;
using Jalnora.Common.Language.Parser;
using Jalnora.Architecture.Language.Messages;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Common.Language.Parser.Validators;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLOperation : BLObjectBase, IParserOperation
	{
		public BLOperation()
		{
		}

		/// <summary>
		/// Each child comes from the factory; a null child stays null and gets no parent.
		/// </summary>
		public BLOperation(Operation operation)
			: base(operation)
		{
            this.FirstOper = FactoryManager.Factory.CreateObject(operation.FirstOper);
            if (this.FirstOper != null)
                this.FirstOper.Parent = this;

            this.SymOper = FactoryManager.Factory.CreateObject(operation.SymOper);
            if (this.SymOper != null)
                this.SymOper.Parent = this;

            this.SecondOper = FactoryManager.Factory.CreateObject(operation.SecondOper);
            if (this.SecondOper != null)
                this.SecondOper.Parent = this;

		}

        /// <summary>
        /// Copy constructor: children are factory clones of the source's children, re-parented to
        /// the new node.
        /// </summary>
        internal BLOperation(IParserOperation operation)
            : base(operation)
        {
            this.FirstOper = Architecture.Language.Parser.Factories.FactoryManager.Factory.Clone(operation.FirstOper);
            if (this.FirstOper != null)
                this.FirstOper.Parent = this;

            this.SymOper = Architecture.Language.Parser.Factories.FactoryManager.Factory.Clone(operation.SymOper);
            if (this.SymOper != null)
                this.SymOper.Parent = this;

            this.SecondOper = Architecture.Language.Parser.Factories.FactoryManager.Factory.Clone(operation.SecondOper);
            if (this.SecondOper != null)
                this.SecondOper.Parent = this;

        }
		#region IParserSerializable Members

		/// <summary>
		/// Concatenates the child texts with no separators, leaving out the first operand when it
		/// is absent.
		/// </summary>
		public override String SerializeToText(IParserData validationdata)
		{
            StringBuilder lStringBuilder = new StringBuilder();

            if (this.FirstOper != null)
                lStringBuilder.Append(this.FirstOper.SerializeToText(validationdata));

            lStringBuilder.Append(this.SymOper.SerializeToText(validationdata));
            lStringBuilder.Append(this.SecondOper.SerializeToText(validationdata));

			return lStringBuilder.ToString();
		}

		#endregion

		#region IParserTokenizable Members

		/// <summary>
		/// Emits tokens in source order: first operand, operator, second operand.
		/// </summary>
		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
            if (this.FirstOper != null)
                this.FirstOper.Tokenize(tokenhandler, validationdata);
            this.SymOper.Tokenize(tokenhandler, validationdata);
            this.SecondOper.Tokenize(tokenhandler, validationdata);
		}

		#endregion

		#region IParserValidable Members

		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, ExpressionType.Unknown);
		}

		/// <summary>
		/// Both operands are checked against Numeric; each call comes before &amp;&amp; lResult, so
		/// the second is still validated after the first fails and each reports its own errors. The
		/// operator isn't validated. Any exception is logged as a general error naming the concrete
		/// type and yields false.
		/// </summary>
		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			bool lResult = true;
			try
			{
                if (this.FirstOper != null)
				    lResult = ((this.FirstOper.Validate(validationdata, ExpressionType.Numeric)) && lResult);
                lResult = ((this.SecondOper.Validate(validationdata, ExpressionType.Numeric)) && lResult);
			}
			catch (Exception e)
			{
				validationdata.WriteError(Common.Language.Resources.Messages.FormatSRC0001_GeneralException(this.GetType().Name), e);
				lResult = false;
			}

			return lResult;
		}

		#endregion

		#region IParserTypable Members

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// A numeric expectation passes without looking at the operands; otherwise the node's
			// own Code is tried.
			if ((typeinfo.ExpectedType & ExpressionType.Numeric) != ExpressionType.Unknown || base.ValidateType(typeinfo, currentlevel, maxlevel))
				return true;

			// When maxlevel is -2 the check falls to the operands, and passes if either one
			// passes.
			if (maxlevel == -2)
			{
				return ((this.FirstOper != null && this.FirstOper.ValidateType(typeinfo, currentlevel, maxlevel))
					|| (this.SecondOper != null && this.SecondOper.ValidateType(typeinfo, currentlevel, maxlevel)));
			}
			return false;
		}

		#endregion

		/// <summary>
		/// Uses the first operand's tip object; with neither a first operand nor an operator, it
		/// uses the second operand's; otherwise it returns null.
		/// </summary>
		public override IParserObjectBase GetTipInfoObject()
		{
            if (this.FirstOper != null)
                return this.FirstOper.GetTipInfoObject();

            if (this.SymOper == null && this.SecondOper != null)
                return this.SecondOper.GetTipInfoObject();

			return null;
		}	

		/// <summary>
		/// May be null; the members here check it before use.
		/// </summary>
		private IParserObjectBase m_FirstOper;
		public IParserObjectBase FirstOper
		{
			get { return this.m_FirstOper; }
			set { this.m_FirstOper = value; }
		}

		private IParserObjectBase m_SymOper;
		public IParserObjectBase SymOper
		{
			get { return this.m_SymOper; }
			set { this.m_SymOper = value; }
		}

		private IParserObjectBase m_SecondOper;
		public IParserObjectBase SecondOper
		{
			get { return this.m_SecondOper; }
			set { this.m_SecondOper = value; }
		}

	}
}
