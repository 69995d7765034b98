/*
 * Defines parser nodes for words that carry an integer id, variable names, indexed array
 * references and assignment statements. Each node tokenizes by passing its own text and id to the
 * tokenizer and then its children in source order, and serializes by joining its children's text.
 * Validation works out which kind of expression a name is (plain variable, array or restricted
 * control), writes errors into the shared validation data, and keeps going after an error so that
 * later problems are still reported. Constructors build children through the factory, either from
 * a source node or by cloning, and set each child's Parent to the new node; the Parent checks made
 * during validation depend on this.
 */
using System;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Common.Helpers;
using Jalnora.Common.Language.Parser.Validators;
using Jalnora.Architecture.Language.Helpers;
using System.Text;
using Jalnora.Common.Language.Parser.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parser.Helpers;
using Jalnora.Common.Language.Parser.Helpers;
using CaldaTro.Common.Controls;
using Jalnora.Common.Language.Resources;
using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Properties;
using OutputHelper = Jalnora.Common.Language.Parser.Helpers.OutputHelper;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLWordWithId : BLWordWithBlanks, IParserWordWithId
	{
		/// <summary>
		/// Sent to the tokenizer together with the token; BLVariableName resolves it from a
		/// variable or control definition during validation.
		/// </summary>
		private int m_Id;
		public override string SerializeToText(IParserData validationdata)
		{
			return base.SerializeToText(validationdata);
		}
		public override void Tokenize(Jalnora.Architecture.Language.Parser.IParserTokenizer tokenhandler, IParserData validationdata)
		{
			// Text is normalized unless the parent is a BLObjectPEM with normalization turned off,
			// so a node with no parent is also normalized.
			bool normalize = (!((this.Parent is BLObjectPEM) && !((BLObjectPEM)this.Parent).NormalizeExpression));
			tokenhandler.SetToken(this.Token, this.Row, this.CharPosition, (normalize ? TokenNormalizer.Normalize(tokenhandler, this.Text, this.Token, Code) : this.Text), this.Id);
			// Blanks are tokenized after the word so that tokens follow source order.
			if (this.Blanks != null)
			{
				this.Blanks.Tokenize(tokenhandler, validationdata);
			}
		}
		public override bool Validate(IParserData validationdata)
		{
			// An expected type of 0 sets no ExpressionType bits, so the expression kind is
			// resolved from context alone.
			return Validate(validationdata, 0);
		}
		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			return base.Validate(validationdata, expectedtype);
		}
		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			return base.ValidateType(typeinfo, currentlevel, maxlevel);
		}
		public BLWordWithId() { }
		public BLWordWithId(WordWithId wordwithid)
			: base(wordwithid)
		{
			Id = wordwithid.Id;
		}
		internal BLWordWithId(IParserWordWithId wordwithid)
			: base(wordwithid)
		{
			Id = wordwithid.Id;
		}
		public int Id { get { return m_Id; } set { m_Id = value; } }
	}
	internal class BLVariableName : BLWordWithId, IParserVariableName, IPEMInfo
	{
		private ITypedObjectInfo m_BaseDef;
		private IMemberInfo m_MemberDef;
		/// <summary>
		/// These are the only codes a variable name can resolve to; the set is used as a mask in
		/// IsValidType and ValidateType.
		/// </summary>
		private static ExpressionType VALID_TYPES = ExpressionType.Id | ExpressionType.Array | ExpressionType.RestrictedControl;
		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			int id = Id;
			// The word is emitted with id 0 and the resolved Id is put back afterwards. The
			// context property tells the tokenizer whether the parent is a PEM, and the finally
			// block clears it even if tokenizing throws.
			Id = 0;
			try
			{
				tokenhandler.SetContextProperty("TOKEN_CTXT_PARENT_IS_PEM", Parent is IParserObjectPEM);
				base.Tokenize(tokenhandler, validationdata);
			}
			finally
			{
				tokenhandler.SetContextProperty("TOKEN_CTXT_PARENT_IS_PEM", null);
			}
			Id = id;
		}
		public override bool Validate(IParserData validationdata)
		{
			// Id|Array is a combination, which IsValidType never returns, so the plain overload
			// always goes through ResolveConflict's probing.
			ExpressionType expectedtype = ExpressionType.Id | ExpressionType.Array;
			return Validate(validationdata, expectedtype);
		}
		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			bool valid = base.Validate(validationdata, expectedtype);
			// Variables are not allowed in formula parts. The error is recorded and validation
			// carries on, so naming errors are still found.
			if (validationdata.Info.PartType == FormulaTypes.ExpressionFormula || validationdata.Info.PartType == FormulaTypes.AggregateSelectFormula || validationdata.Info.PartType == FormulaTypes.VerticalFormula)
			{
				validationdata.WriteError(Messages.SRC0297_CannotUseVarInFormula);
				valid = false;
			}
			// The first character of Text is skipped before the name check, so Text must hold at
			// least one character or Substring throws.
			if (!Variable.IsValidName(Text.Substring(1)))
			{
				// The writer is called before && so it always runs; valid stays true only if it
				// returns true and was already true.
				valid = OutputHelper.WriteConversionErrorOrWarning(validationdata, Row, CharPosition, CaldaTro.Common.Resources.Messages.FormatVariableInvalidName(Text)) && valid;
			}

			// After these lines Tag holds the matching Variable, or null when none is defined.
			// ValidateType reads it later.
			Tag = null;
			Variable var = VariablesHelper.GetDefinitionByName(validationdata.Info, Text);
			Tag = var;

			Token = 23;
			Code = ResolveConflict(validationdata, expectedtype);
			switch (Code)
			{
				case ExpressionType.Id:
					// When no definition is found, Id keeps its previous value.
					if (Parent is IParserObjectPEM) Token = 29;
					if (var != null) Id = var.Id;
					break;
				case ExpressionType.Array:
					Token = 24;
					valid = ArrayValidator.Validate(this, validationdata, expectedtype) && valid;
					break;
				case ExpressionType.RestrictedControl:
					Token = 29;
					Id = GxControlResolver.GetControlId(validationdata, Text);
					// A control reached with no expected type is out of scope unless the parent is
					// a PEM.
					if (expectedtype == 0 && !(Parent is IParserObjectPEM))
					{
						validationdata.WriteError(Row, CharPosition, Messages.SRC0273_FormControlOutOfScope);
						valid = false;
					}
					break;
				// Reached for 0 and for combined codes. A combination gets the ambiguity message
				// listing the conflicting type names; otherwise the name is reported as an invalid
				// attribute.
				default:
					Token = 23;
					string conflictingtypenames;
					if ((conflictingtypenames = MessageResolver.ConflictTypeNames(Code)) != null)
						validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0229_AmbiguosExpressions(Text, conflictingtypenames));
					else
						validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0210_InvalidAttribute(Text));
					valid = false;
					break;
			}
			// Base is resolved even when validation has failed.
			Base = PEMResolver.GetDefinition(validationdata.Info.Model, this, validationdata, null);

			if (Blanks != null)
				Blanks.Validate(validationdata);
			return valid;
		}
		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// Where a reserved object is expected, an array variable or a collection variable is
			// accepted before any other check.
			if ((typeinfo.ExpectedType == ExpressionType.ReservedGXObject) && Tag is Variable && ((Code == ExpressionType.Array) || ((Variable)Tag).IsCollection))
				return true;
			
			if (!base.ValidateType(typeinfo, currentlevel, maxlevel))
			{
				// A name that is not yet resolved (Code 0) passes if the expected type allows any
				// of the three valid kinds.
				if (Code == 0 && (typeinfo.ExpectedType & VALID_TYPES) != 0)
					return true;
				return false;
			}
			return true;
		}
		public ITypedObjectInfo Base { get { return m_BaseDef; } set { m_BaseDef = value; } }
		public IMemberInfo Member { get { return m_MemberDef; } set { m_MemberDef = value; } }
		/// <summary>
		/// Returns the expected type only when it reduces to exactly one of Id, Array or
		/// RestrictedControl; any other value gives 0.
		/// </summary>
		private ExpressionType IsValidType(ExpressionType expectedtype)
		{
			ExpressionType validtype = (expectedtype & VALID_TYPES);
			// When the expected type hits the fixed mask and the parent is a PEM,
			// RestrictedControl is added. For example, Id becomes Id|RestrictedControl, which is
			// not a single kind, so the method returns 0 and the caller must resolve by probing.
			if (validtype != 0 && (validtype & ExpressionType.RestrictedControl) == 0 && ((long)expectedtype & 12352L) != 0 && Parent is IParserObjectPEM)
				validtype |= ExpressionType.RestrictedControl;
			switch (validtype)
			{
				case ExpressionType.Id:
				case ExpressionType.Array:
				case ExpressionType.RestrictedControl:
					return validtype;
				default: return 0;
			}
		}
		/// <summary>
		/// Uses the expected type when it names one kind; otherwise probes for a control and an
		/// array. A name that is not an array also counts as Id, so a detected control always comes
		/// out combined, for example RestrictedControl|Id, and is returned as an ambiguity. Without
		/// a control, the result is Array or Id.
		/// </summary>
		private ExpressionType ResolveConflict(IParserData validationdata, ExpressionType expectedtype)
		{
			ExpressionType validtype = IsValidType(expectedtype);
			if (validtype != 0) return validtype;

			ExpressionType code = 0;

			// The control probe is skipped for this one parser type.
			if (validationdata.Info.Type != (ParserType)1 && GxControlResolver.IsValidControl(this, validationdata, expectedtype))
			{
				code |= ExpressionType.RestrictedControl;
			}

			if (ArrayValidator.IsValid(this, validationdata, expectedtype))
			{
				code |= ExpressionType.Array;
			}
			if ((code & ExpressionType.Array) == 0)
			{
				code |= ExpressionType.Id;
			}

			validtype = IsValidType(code);
			if (validtype != 0) return validtype;
			return code;
		}
		public BLVariableName()
		{
		}
		public BLVariableName(VariableName variablename)
			: base(variablename)
		{
		}
		internal BLVariableName(IParserVariableName variablename)
			: base(variablename)
		{
		}
	}
	internal class BLArrayName : BLVariableName, IParserArrayName
	{
		private IParserObjectBase m_OpenParenthesis;
		private IParserObjectBaseCollection m_Parameters;
		private IParserObjectBase m_CloseParenthesis;
		private static ExpressionType VALID_TYPE = ExpressionType.Array;
		/// <summary>
		/// What an array index may be: a numeric expression.
		/// </summary>
		private static ExpressionType VALID_EXPRESSION_TYPE_FOR_DIMENSIONS = ExpressionType.Numeric;
		/// <summary>
		/// Missing parts are left out, so a bare name serializes as the variable text alone.
		/// </summary>
		public override string SerializeToText(IParserData validationdata)
		{
			StringBuilder stringbuilder = new StringBuilder(base.SerializeToText(validationdata));
			if (OpenParenthesis != null)
				stringbuilder.Append(OpenParenthesis.SerializeToText(validationdata));
			if (Parameters != null)
				stringbuilder.Append(Parameters.SerializeToText(validationdata));
			if (CloseParenthesis != null)
				stringbuilder.Append(CloseParenthesis.SerializeToText(validationdata));
			return stringbuilder.ToString();
		}
		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			base.Tokenize(tokenhandler, validationdata);
			if (OpenParenthesis != null)
				OpenParenthesis.Tokenize(tokenhandler, validationdata);
			if (Parameters != null)
				Parameters.Tokenize(tokenhandler, validationdata);
			if (CloseParenthesis != null)
				CloseParenthesis.Tokenize(tokenhandler, validationdata);
		}
		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, 0);
		}
		/// <summary>
		/// The base validation is not called here. Code is always Array, and expectedtype is
		/// ignored.
		/// </summary>
		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			bool valid = true;

			Token = 23;
			Code = VALID_TYPE;
			if (validationdata.Info.PartType == FormulaTypes.ExpressionFormula || validationdata.Info.PartType == FormulaTypes.AggregateSelectFormula || validationdata.Info.PartType == FormulaTypes.VerticalFormula)
			{
				validationdata.WriteError(Row, CharPosition, Messages.SRC0245_CannotUseArrayInFormula);
				valid = false;
			}
			// The dimension count comes from the AttNumDim property. A missing variable, a missing
			// property or "0" makes the array invalid. The cast of a null var yields null.
			Variable var = VariablesHelper.GetDefinitionByName(validationdata.Info, Text);
			PropertiesObject varprops = (PropertiesObject)var;
			object dims = null;
			if (varprops != null)
				dims = varprops.GetPropertyValue("AttNumDim");
			if (varprops == null || dims == null || string.Compare(dims.ToString(), "0") == 0)
			{
				validationdata.WriteError(Messages.FormatSRC0234_InvalidArray(Text));
				valid = false;
			}
			else
			{
				// "1" allows one index and any other nonzero value allows two; for example "3"
				// still gives 2.
				int maxparams = (string.Compare(dims.ToString(), "1") == 0 ? 1 : 2);
				int count = 0;
				if (Parameters != null)
				{
					foreach (IParserObjectBase param in Parameters)
					{
						count++;
						if (count <= maxparams)
						{
							// Each allowed index must validate as a numeric expression.
							valid = param.Validate(validationdata, VALID_EXPRESSION_TYPE_FOR_DIMENSIONS) && valid;
						}
						else
						{
							// Extra indexes are flagged, then validated with no expected type so
							// that their own errors are also reported. For example, dims "1" with
							// (i, j) reports j.
							valid = false;
							validationdata.WriteError(Messages.SRC0268_InvalidExpressionInArray);
							param.Validate(validationdata);
						}
					}
				}
			}
			return valid;
		}
		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			if (!base.ValidateType(typeinfo, currentlevel, maxlevel))
			{
				// When the base type check fails, an indexed element passes where Id is expected.
				// Otherwise only an unresolved Code that allows Array passes.
				if (((typeinfo.ExpectedType & ExpressionType.Id) == 0) || Parameters == null || Parameters.Count <= 0)
				{
					if (Code == 0 && (typeinfo.ExpectedType & VALID_TYPE) != 0)
						return true;
					return false;
				}
			}
			return true;
		}
		public BLArrayName() { }
		public BLArrayName(ArrayName arrayname)
			: base(arrayname)
		{
			// Builds the children from source nodes. The internal constructor clones them from an
			// existing node instead.
			OpenParenthesis = FactoryManager.Factory.CreateObject(arrayname.OpenParenthesis);
			if (OpenParenthesis != null) OpenParenthesis.Parent = this;
			Parameters = FactoryManager.Factory.CreateObject(arrayname.Parameters);
			if (Parameters != null) Parameters.Parent = this;
			CloseParenthesis = FactoryManager.Factory.CreateObject(arrayname.CloseParenthesis);
			if (CloseParenthesis != null) CloseParenthesis.Parent = this;
		}
		internal BLArrayName(IParserArrayName arrayname)
			: base(arrayname)
		{
			OpenParenthesis = FactoryManager.Factory.Clone(arrayname.OpenParenthesis);
			if (OpenParenthesis != null) OpenParenthesis.Parent = this;
			Parameters = FactoryManager.Factory.Clone(arrayname.Parameters) as IParserObjectBaseCollection;
			if (Parameters != null) Parameters.Parent = this;
			CloseParenthesis = FactoryManager.Factory.Clone(arrayname.CloseParenthesis);
			if (CloseParenthesis != null) CloseParenthesis.Parent = this;
		}
		public IParserObjectBase OpenParenthesis { get { return m_OpenParenthesis; } set { m_OpenParenthesis = value; } }
		public IParserObjectBaseCollection Parameters { get { return m_Parameters; } set { m_Parameters = value; } }
		public IParserObjectBase CloseParenthesis { get { return m_CloseParenthesis; } set { m_CloseParenthesis = value; } }
	}
	internal class BLAssignment : BLObjectBase, IPEMInfo, IParserAssignment
	{
		private IParserObjectBase m_Target;
		private IParserObjectBase m_OperatorSymbol;
		private IParserObjectBase m_Expression;
		public override string SerializeToText(IParserData validationdata)
		{
			StringBuilder stringbuilder = new StringBuilder();
			if (Target != null)
				stringbuilder.Append(Target.SerializeToText(validationdata));
			if (OperatorSymbol != null)
				stringbuilder.Append(OperatorSymbol.SerializeToText(validationdata));
			if (Expression != null)
				stringbuilder.Append(Expression.SerializeToText(validationdata));
			return stringbuilder.ToString();
		}
		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			// For these three parser types the assignment emits its own token, with null text,
			// ahead of its parts.
			if (validationdata.Info.Type == ParserType.FormulaTextValue ||
				validationdata.Info.Type == ParserType.TextValueFormula ||
				validationdata.Info.Type == ParserType.FormulaStructure)
			{
				tokenhandler.SetToken(Token, Row, CharPosition, null);
			}
			if (Target != null)
				Target.Tokenize(tokenhandler, validationdata);
			if (OperatorSymbol != null)
				OperatorSymbol.Tokenize(tokenhandler, validationdata);
			if (Expression != null)
				Expression.Tokenize(tokenhandler, validationdata);
		}
		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, 0);
		}
		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// The cache is disposed when validation ends, including on early exit.
			using (KBObject.CompositeCache compositeCache = new KBObject.CompositeCache())
			{
				bool valid = true;

				// When LookForDefinition is set, nothing is validated and true is returned.
				if (!validationdata.Info.Flags.LookForDefinition)
				{
					// The assignment's position is taken from its first part that is present.
					if (Target != null)
					{
						Row = Target.Row;
						CharPosition = Target.CharPosition;
					}
					else if (OperatorSymbol != null)
					{
						Row = OperatorSymbol.Row;
						CharPosition = OperatorSymbol.CharPosition;
					}
					else if (Expression != null)
					{
						Row = Expression.Row;
						CharPosition = Expression.CharPosition;
					}
					// Missing operator or value errors are reported only when a target exists.
					if (Target != null)
					{
						if (OperatorSymbol != null && Expression == null)
						{
							validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0258_ExpectingAssignmentValue(OutputHelper.FormatStringNoLine(Target), OutputHelper.FormatStringNoLine(OperatorSymbol)));
							valid = false;
						}
						else if (OperatorSymbol == null && Expression != null)
						{
							validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0257_ExpectingAssignmentOperator(OutputHelper.FormatStringNoLine(Target), OutputHelper.FormatStringNoLine(Expression)));
							valid = false;
						}
						else if (OperatorSymbol == null && Expression == null)
						{
							validationdata.WriteError(Row, CharPosition, Messages.FormatSRC0256_ExpectingAssignmentExpression(OutputHelper.FormatStringNoLine(Target)));
							valid = false;
						}
					}

					// With bypass set, the target and the expression are checked against the
					// assignment-target types, and no context flags are set.
					bool bypass_validation = ((validationdata.Flags & ParserDataFlags.ByPassValidation) != 0);

					if (Target != null)
					{
						if (bypass_validation)
							valid = Target.Validate(validationdata, ExpressionType.VALID_ASSIGNMENT_TARGETS) && valid;
						else
						{
							// The flag is set only while the target validates, so the child knows
							// it is the assigned target. It is cleared right after so that the
							// operator and the expression do not see it.
							validationdata.Flags |= ParserDataFlags.FromTargetAssignment;
							valid = Target.Validate(validationdata) && valid;
							validationdata.Flags &= ~ParserDataFlags.FromTargetAssignment;
						}
					}
					if (OperatorSymbol != null)
					{
						valid = OperatorSymbol.Validate(validationdata) && valid;
					}
					if (Expression != null)
					{
						if (bypass_validation)
							valid = Expression.Validate(validationdata, ExpressionType.VALID_ASSIGNMENT_TARGETS) && valid;
						else
						{
							validationdata.Flags |= ParserDataFlags.FromExpressionAssignment;
							// A lone expression with no target or operator is also marked as a
							// target while it validates.
							if (Target == null && OperatorSymbol == null)
							{
								validationdata.Flags |= ParserDataFlags.FromTargetAssignment;
							}
							valid = Expression.Validate(validationdata) && valid;
							if (Target == null && OperatorSymbol == null)
							{
								validationdata.Flags &= ~ParserDataFlags.FromTargetAssignment;
							}
							validationdata.Flags &= ~ParserDataFlags.FromExpressionAssignment;
						}
					}

					// For a lone expression, the command id is taken from the PEM itself or from a
					// prefix's first parameter when that parameter is a PEM.
					if (Target == null && OperatorSymbol == null)
					{
						if (Expression is IParserObjectPEM)
						{
							Token = AssignmentValidator.GetCommandId(Expression as IParserObjectPEM, Token);
						}
						else if (Expression is IParserPrefix
							&& ((IParserPrefix)Expression).Parameters != null
							&& ((IParserPrefix)Expression).Parameters.Count > 0
							&& ((IParserPrefix)Expression).Parameters[0] is IParserObjectPEM)
						{
							Token = AssignmentValidator.GetCommandId(((IParserPrefix)Expression).Parameters[0] as IParserObjectPEM, Token);
						}
					}
				}
				return valid;
			}
		}
		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// An assignment never satisfies an expected expression type.
			return false;
		}
		/// <summary>
		/// Reads and writes are forwarded to the single part found by GetPemInfo. With no such
		/// part, the getter returns null and the setter discards the value.
		/// </summary>
		public ITypedObjectInfo Base { get { IPEMInfo pem = GetPemInfo(); return pem != null ? pem.Base : null; } set { IPEMInfo pem = GetPemInfo(); if (pem != null) pem.Base = value; } }
		public IMemberInfo Member { get { IPEMInfo pem = GetPemInfo(); return pem != null ? pem.Member : null; } set { IPEMInfo pem = GetPemInfo(); if (pem != null) pem.Member = value; } }

		/// <summary>
		/// Only a target on its own or an expression on its own qualifies; when both are present,
		/// or neither is, the result is null.
		/// </summary>
		private IPEMInfo GetPemInfo()
		{
			if (Expression == null && Target is IPEMInfo) return Target as IPEMInfo;
			if (Target == null && Expression is IPEMInfo) return Expression as IPEMInfo;
			return null;
		}
		public BLAssignment()
		{
		}
		public BLAssignment(Assignment assignment)
			: base(assignment)
		{
			Target = FactoryManager.Factory.CreateObject(assignment.Target);
			if (Target != null) Target.Parent = this;
			OperatorSymbol = FactoryManager.Factory.CreateObject(assignment.OperatorSymbol);
			if (OperatorSymbol != null) OperatorSymbol.Parent = this;
			Expression = FactoryManager.Factory.CreateObject(assignment.Expression);
			if (Expression != null) Expression.Parent = this;
		}
		internal BLAssignment(IParserAssignment assignment)
			: base(assignment)
		{
			Target = FactoryManager.Factory.Clone(assignment.Target);
			if (Target != null) Target.Parent = this;
			OperatorSymbol = FactoryManager.Factory.Clone(assignment.OperatorSymbol);
			if (OperatorSymbol != null) OperatorSymbol.Parent = this;
			Expression = FactoryManager.Factory.Clone(assignment.Expression);
			if (Expression != null) Expression.Parent = this;
		}
		public IParserObjectBase Target { get { return m_Target; } set { m_Target = value; } }
		public IParserObjectBase OperatorSymbol { get { return m_OperatorSymbol; } set { m_OperatorSymbol = value; } }
		public IParserObjectBase Expression { get { return m_Expression; } set { m_Expression = value; } }
	}
}
