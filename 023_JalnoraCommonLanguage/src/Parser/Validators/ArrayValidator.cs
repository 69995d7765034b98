/*
 * Checks that a parsed word names a defined variable with dimensions, writing errors for an
 * undefined name or a zero-dimension variable. IsValid runs Validate on a new ValidationData built
 * from the caller's data with CompleteUnknownObjects set, and turns any exception into false.
 */
using System;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Language.Parser;
using CaldaTro.Common;
using CaldaTro.Common.Parser.Helpers;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser.Validators;
using Jalnora.Common.Language.Parser.Helpers;

namespace Jalnora.Common.Language.Parser.Validators
{
	internal class ArrayValidator
	{
		#region Public methods
		public static Boolean IsValid(IParserWord array, IParserData valdata, ExpressionType expectedtype)
		{
			ValidationData backup = new ValidationData(valdata);
			backup.Flags |= ParserDataFlags.CompleteUnknownObjects;
			Boolean increment_errorcount = true;
			try
			{
				increment_errorcount = Validate(array, backup, expectedtype);
			}
			catch
			{
				increment_errorcount = false;
			}
			return increment_errorcount;
		}		

		/// <summary>
		/// The result starts from the expected type, so a defined array still gives false when the
		/// type allows neither arrays nor Boolean expressions; no error is written in that case.
		/// </summary>
		public static Boolean Validate(IParserWord array, IParserData valdata, ExpressionType expectedType)
		{
			Boolean result;

			result = expectedType == ExpressionType.ArrayExpression || ((expectedType & ExpressionType.ArrayName) != 0) || ((expectedType & ExpressionType.BooleanExpression) != 0);

			CaldaTro.Common.Variable variable = VariablesHelper.GetDefinitionByName(valdata.Info, array.Text);

			if (variable == null)
			{
				valdata.WriteError(array.Row, array.CharPosition, Common.Language.Resources.Messages.FormatSRC0244_NoDefinedArray(array.Text));
				result = false;
			}
			else
			{
				string dims = variable.GetPropertyValue<string>("AttNumDim");
				// Only the exact text "0" is rejected; a missing or any other dimension value
				// passes.
				if (dims == "0")
				{
					valdata.WriteError(array.Row, array.CharPosition, Common.Language.Resources.Messages.FormatSRC0234_InvalidArray(array.Text));
					result = false;
				}
			}

			return result;
		}
		#endregion
	}
}
