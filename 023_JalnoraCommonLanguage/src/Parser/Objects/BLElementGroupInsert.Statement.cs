/*
 * Represents an insert into an element group as a parser node wrapping one PEM expression, the
 * group call. Validate works out which form the call takes, validates its target and expression,
 * copies the resolved definition from the target to the expression, and stores a command token.
 * Tokenize then emits that token followed by the call's own tokens, so Validate must run before
 * Tokenize. The data constructor converts the stored call through the shared factory, the other
 * constructor takes it through Factory.Clone, and both attach it to this node as parent.
 */
namespace Jalnora.Common.Language.Parser.Objects
{
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Language;
	using Jalnora.Architecture.Language.Parser;
	using Jalnora.Architecture.Language.Parser.Data;
	using Jalnora.Architecture.Language.Parser.Factories;
	using Jalnora.Architecture.Language.Parser.Objects;
	using Jalnora.Common.Language.Parser.Resolvers;
	using Jalnora.Common.Language.Parser.Resolvers.Objects;
	using Jalnora.Common.Language.Parser.Validators;
	using Jalnora.Common.Language.Properties;
	using Jalnora.Common.Language.Resources;

	internal class BLElementGroupInsert : BLObjectBase, IParserElementGroupInsert
	{
		/// <summary>
		/// Null when the source call is not a PEM expression, since both constructors convert with
		/// 'as'.
		/// </summary>
		private IParserObjectPEM m_GroupCall;

		public BLElementGroupInsert()
			: base()
		{
		}

		public BLElementGroupInsert(ElementGroupInsert elementgroupinsert)
			: base(elementgroupinsert)
		{
			this.GroupCall = FactoryManager.Factory.CreateObject(elementgroupinsert.GroupCall) as IParserObjectPEM;
			if (this.GroupCall != null)
				this.GroupCall.Parent = this;

		}

		internal BLElementGroupInsert(IParserElementGroupInsert elementgroupinsert)
			: base(elementgroupinsert)
		{
			this.GroupCall = FactoryManager.Factory.Clone(elementgroupinsert.GroupCall) as IParserObjectPEM;
			if (this.GroupCall != null)
				this.GroupCall.Parent = this;

		}

		public IParserObjectPEM GroupCall
		{
			get { return this.m_GroupCall; }
			set { this.m_GroupCall = value; }
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			bool bResult = false;
			IParserObjectPEM pem = this.GroupCall;
			// First form: an attribute-name target with a function named insert, compared
			// case-insensitively, so Insert or INSERT also match.
			if (pem != null && pem.Target is IParserAttributeName && pem.PEMExpression is IParserFunction && string.Compare(FunctionValidator.GetName((IParserFunction)pem.PEMExpression), "insert", true) == 0)
			{
				ExpressionType elementType = (ExpressionType)InternalCommonLanguageTypes.Structure;
				if (this.GroupCall.Target is IParserAttributeName)
				{
					IParserAttributeName target = (IParserAttributeName)this.GroupCall.Target;
					// The out parameter replaces the Structure starting value with the type
					// reported for the group; an unknown group gets error SRC0214.
					if (!validationdata.IsValidOutputGroup(target, out elementType))
					{
						validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0214_InvalidGroupName(target.Text), null);
						bResult = false;
					}

					// When the reported type has both the attribute-or-variable bits and the
					// Structure bit, a warning is written and the attribute-or-variable bits are
					// cleared. For example, Structure | AttributeOrVariable becomes just
					// Structure, so the target resolves as an internal name.
					if (((elementType & (ExpressionType)ExpressionTypeFor.AttributeOrVariable) != 0) && ((elementType & (ExpressionType)InternalCommonLanguageTypes.Structure) != 0))
					{
						validationdata.WriteWarning(Row, CharPosition, Messages.FormatSRC0230_AmbiguityResolvedAsInternalName(((IParserAttributeName)this.GroupCall.Target).Text));
						elementType &= ~(ExpressionType)ExpressionTypeFor.AttributeOrVariable;
					}
				}

				bResult = pem.Target.Validate(validationdata, elementType);

				// The definition is looked up only after the target validates, and always as a
				// Structure.
				if ((bResult) && (pem.Target is IPEMInfo))
				{
					((IPEMInfo)pem.Target).Base = PEMResolver.GetDefinition(validationdata.Info.Model, (ExpressionType)InternalCommonLanguageTypes.Structure, this.GroupCall.Target as IParserWord, validationdata, null);
				}

				// Copying Base lets the function expression validate against the same definition
				// as its target. This step runs even if the target failed, passing on whatever
				// Base already held.
				if (pem.Target is IPEMInfo && pem.PEMExpression is IPEMInfo)
				{
					((IPEMInfo)pem.PEMExpression).Base = ((IPEMInfo)pem.Target).Base;
				}

				// The expression is still validated after a target failure so its errors get
				// reported too, but the result stays false.
				bResult = (pem.PEMExpression.Validate(validationdata)) ? (bResult) : false;

				// Computed from pem before the target token is rewritten below.
				this.Token = AssignmentValidator.GetCommandId(pem, 107);

				//Se cambio el valor por defecto de la variable LocalGroup.
				if (pem.Target.Token == 65)
					pem.Target.Token = 3;
			}
			else if (pem != null && pem.Target is IParserVariableName)
			{
				// Second form: a variable-name target, where the whole PEM is validated as an
				// ElementGroup instead of splitting target and expression.
				bResult = pem.Validate(validationdata, (ExpressionType)InternalCommonLanguageTypes.ElementGroup);

				this.Token = AssignmentValidator.GetCommandId(pem, 107);
			}
			else
			{
				// Any other shape, including a null group call, reports SRC0051 and returns false;
				// the token is still set, with pem possibly null.
				validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0051_UnexpectedExpression, null);
				this.Token = AssignmentValidator.GetCommandId(pem, 107);
			}

			return bResult;
		}

		/// <summary>
		/// Emits this node's Token at its own row and column, then the group call's tokens;
		/// GroupCall must be non-null here.
		/// </summary>
		public override void Tokenize(Jalnora.Architecture.Language.Parser.IParserTokenizer tokenhandler, Jalnora.Architecture.Language.Parser.IParserData validationdata)
		{
			tokenhandler.SetToken(this.Token, Row, CharPosition, null, 0);
			this.GroupCall.Tokenize(tokenhandler, validationdata);
		}

		public override bool Validate(Jalnora.Architecture.Language.Parser.IParserData validationdata)
		{
			// None: no expected type is imposed.
			return this.Validate(validationdata, ExpressionType.None);
		}

		/// <summary>
		/// Always null at this level; being virtual, it lets a derived class supply a definition.
		/// </summary>
		protected virtual Jalnora.Architecture.Datatypes.IOverloadMethodInfo GetDefinition(IParserData validationdata)
		{
			return null;
		}
	}
}
