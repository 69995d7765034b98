/*
 * Holds a rule condition as a command node followed by an expression node, and takes its row,
 * position and token from the command. Serializing and tokenizing visit the command and then the
 * expression. Validation uses the stored ExpressionType and the command token: an ON command must
 * carry the expression kind its enclosing rule calls for, untyped commands with a known definition
 * have the expression checked as their parameters, and all others validate the expression
 * directly.
 */
using System.Text;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Common.Language.Parser.Validators;
using Jalnora.Common.Language.Resources;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLRuleCondition : BLObjectBase, IParserRuleCondition
	{
		private IParserObjectBase m_Command;
		private IParserObjectBase m_Expression;
		private ExpressionType m_ExpressionType;

		/// <summary>
		/// The result is the command's text directly followed by the expression's, with nothing
		/// between them; a missing part adds nothing.
		/// </summary>
		public override string SerializeToText(IParserData validationdata)
		{
			StringBuilder result = new StringBuilder();

			if (this.Command != null)
			{
				result.Append(this.Command.SerializeToText(validationdata));
			}

			if (this.Expression != null)
			{
				result.Append(this.Expression.SerializeToText(validationdata));
			}

			return result.ToString();
		}

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			if (this.Command != null)
			{
				this.Command.Tokenize(tokenhandler, validationdata);
			}


			if (this.Expression != null)
			{
				this.Expression.Tokenize(tokenhandler, validationdata);
			}
		}

		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, ExpressionType.None);
		}

		/// <summary>
		/// The expectedtype argument is not read; every check below uses this node's own
		/// ExpressionType and Token. A missing expression is reported and nothing else is checked.
		/// </summary>
		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			bool isvalid = true;

			if (this.Expression == null)
			{
				validationdata.WriteError(Messages.SRC0283_ExpectingConditionInRule);
				isvalid = false;
			}
			else
			{
				bool iscommandvalidated = false;

				ExpressionType conditionType = ExpressionType.None;

				// Si es un ON, el parametro debe ser del tipo ExpressionCondition
				if (this.Token == (int)TokensIds.ON)
				{
					conditionType = ExpressionType.ExpressionCondition;
					// Only a grandparent that is a rule can change the requirement, and its name
					// is compared ignoring case, so a rule named Prompt or PROMPT expects
					// EventCondition.
					if (this.Parent.Parent is IParserRule)
					{
						string sRuleName = Jalnora.Architecture.Language.Helpers.NameHelper.GetName(((IParserRule)this.Parent.Parent).Name);
						if (string.Compare(sRuleName, "prompt", true) == 0)
						{
							conditionType = ExpressionType.EventCondition;
						}
					}
                    // A mismatch is reported, but iscommandvalidated stays false, so the
                    // expression is still validated below. Example: ON in a prompt rule whose
                    // ExpressionType is ExpressionCondition gets SRC0293 and is then checked as
                    // ExpressionCondition.
                    if (ExpressionType != conditionType)
                    {
                        isvalid = false;
                        validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0293_InvalidExpressionAfterOn, null);
                    }
				}
				else if (this.ExpressionType == ExpressionType.None)
				{
					// Only an untyped condition is checked as a command call, and the expression
					// is matched against the first definition of that command only.
					IOverloadMethodInfo overloadFunctionInfo = DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager.GetCommandDefinition((TokensIds)this.Token);
					if (overloadFunctionInfo != null)
					{
						iscommandvalidated = true;
						// The validator is called to the left of && so it still runs, and reports
						// its errors, when isvalid is already false.
						isvalid = (FunctionParametersValidator.ValidateParameters(overloadFunctionInfo.Name, this.Row, this.CharPosition, this.Expression, overloadFunctionInfo.GetDefinition(0), validationdata)) && isvalid;
					}
				}

				// This block runs for ON commands and for untyped commands that have no
				// definition; a typed condition passes its type on as the expected type.
				if (!iscommandvalidated)
				{
					if (this.ExpressionType != ExpressionType.None)
					{
						isvalid = (Expression.Validate(validationdata, this.ExpressionType)) && isvalid;
					}
					else
					{
						isvalid = (Expression.Validate(validationdata)) && isvalid;
					}
				}
			}

			return isvalid;
		}

		/// <summary>
		/// A rule condition never matches a type expectation.
		/// </summary>
		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			return false;
		}

		public BLRuleCondition()
		{
		}

		public BLRuleCondition(RuleCondition rulecondition) : base(rulecondition)
		{
			// Both constructors point the new children's Parent back to this node, so that lookups
			// from a child through its parents pass through this node.
			this.Command = FactoryManager.Factory.CreateObject(rulecondition.Command);
			if (this.Command != null)
			{
				this.Command.Parent = this;
			}

			this.Expression = FactoryManager.Factory.CreateObject(rulecondition.Expression);
			if (this.Expression != null)
			{
				this.Expression.Parent = this;
			}

			this.ExpressionType = rulecondition.ExpressionType;
		}

		internal BLRuleCondition(IParserRuleCondition rulecondition) : base(rulecondition)
		{
			this.Command = FactoryManager.Factory.Clone(rulecondition.Command);
			if (this.Command != null)
			{
				this.Command.Parent = this;
			}

			this.Expression = FactoryManager.Factory.Clone(rulecondition.Expression);
			if (this.Expression != null)
			{
				this.Expression.Parent = this;
			}

			this.ExpressionType = rulecondition.ExpressionType;
		}

		#region IExpressionStatement Members

		public IParserObjectBase Command
		{
			get
			{
				return this.m_Command;
			}
			set
			{
				this.m_Command = value;
			}
		}
		public IParserObjectBase Expression
		{
			get
			{
				return this.m_Expression;
			}
			set
			{
				this.m_Expression = value;
			}
		}
		public ExpressionType ExpressionType
		{
			get
			{
				return this.m_ExpressionType;
			}
			set
			{
				this.m_ExpressionType = value;
			}
		}

		/// <summary>
		/// Row, CharPosition and Token are stored on the command, so reading or setting them
		/// requires a non-null Command; the Token test in Validate relies on this.
		/// </summary>
		public override int Row
		{
			get
			{
				return this.Command.Row;
			}
			set
			{
				this.Command.Row = value;
			}
		}

		public override int CharPosition
		{
			get
			{
				return this.Command.CharPosition;
			}
			set
			{
				this.Command.CharPosition = value;
			}
		}

		public override int Token
		{
			get
			{
				return this.Command.Token;
			}
			set
			{
				this.Command.Token = value;
			}
		}
		#endregion
	}
}
