/*
 * Validates logical operations, with special rules for the DATASELECTOR token; every other token
 * uses the general operation checks. For a data selector, the first operand is validated on its
 * own. The second operand is checked as parameters against the first overload of the DATASELECTOR
 * command definition, and the node must sit somewhere beneath a command list. On either path, Code
 * is then set to LogicalExpression. ValidateType accepts the node when the base check passes, or
 * while Code is still UnDefined and the expected type includes LogicalExpression.
 */
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Common.Language.Parser.Validators;
using Jalnora.Common.Language.Resources;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Parser.Objects
{
	/// <summary>
	/// Descripción breve de LogicOperation.
	/// </summary>
	internal class BLLogicOperation : BLOperation, IParserLogicOperation
	{
		/// <summary>
		/// The expression code assigned to every logic operation after validation, and the flag
		/// ValidateType tests for.
		/// </summary>
		private static ExpressionType VALID_TYPE = ExpressionType.LogicalExpression;

		//################################################

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// Each check is combined with &=, which always evaluates its right side, so every
			// check runs and reports its own errors even after an earlier one fails.
			bool valid = true;
				
			if (Token == (int)TokensIds.DATASELECTOR)
			{
				valid &= FirstOper.Validate(validationdata);
				// Parameter errors are reported at the operator symbol's row and position, under
				// its name.
				string signname = NameHelper.GetName(this.SymOper);
				IOverloadMethodInfo signdef = DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager.GetCommandDefinition((TokensIds)Token);
				// Only overload 0 of the command definition is used to check the second operand.
				valid &= FunctionParametersValidator.ValidateParameters(signname, this.SymOper.Row, this.SymOper.CharPosition, SecondOper, signdef.GetDefinition(0), validationdata);
				IParserObjectBase parent = Parent;
				// Walks up the ancestors until it finds a command container whose token is
				// COMMAND_LIST. A selector nested inside parentheses or list items still finds it,
				// because those nodes set Parent on their children.
				while (parent != null)
				{
					if (parent is IParserCommands && parent.Token == (int)TokensIds.COMMAND_LIST)
						break;
					parent = parent.Parent;
				}
				// The walk reached the root without finding a command list.
				if (parent == null)
				{
					validationdata.WriteError(Row, CharPosition, Messages.SRC0259_InDataselectorScope, null);
					valid = false;
				}
			}
			else
				valid &= base.Validate(validationdata, expectedtype);

			// Set even when validation failed, so after any Validate call the UnDefined branch of
			// ValidateType no longer applies.
			this.Code = BLLogicOperation.VALID_TYPE;

			return valid;
		}

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// For example, with Code still UnDefined and ExpectedType equal to LogicalExpression
			// combined with other flags, the bitwise AND is non-zero and the result is true.
			return base.ValidateType(typeinfo, currentlevel, maxlevel) ||
				(this.Code == ExpressionType.UnDefined && ((typeinfo.ExpectedType & BLLogicOperation.VALID_TYPE) != ExpressionType.UnDefined));
		}

		//################################################

		public BLLogicOperation()
		{}

		//################################################

		public BLLogicOperation(Jalnora.Architecture.Language.Parser.Data.LogicOperation logicoperation) : base(logicoperation)
		{}

		//################################################

		internal BLLogicOperation(IParserLogicOperation logicoperation) : base(logicoperation)
		{}

		//################################################
	}
}
