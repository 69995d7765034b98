/*
 * Parser node for a subroutine, built on the shared command-block behavior. Serialization and
 * tokenizing pass straight to the base class. Validate adds a check that the subroutine has a name
 * and, after base validation, tags the first parameter with the subroutine-argument code.
 */
namespace Jalnora.Common.Language.Parser.Objects
{
	using Jalnora.Architecture.Language.Parser;
	using Jalnora.Architecture.Language.Parser.Data;
	using Jalnora.Architecture.Language.Parser.Factories;
	using Jalnora.Architecture.Language.Parser.Objects;
	using Jalnora.Common.Language.Datatypes.Serialization;
	using Jalnora.Common.Language.Resources;

	internal class BLSubroutine : BLCommandBlock, IParserSubroutine
	{
		#region Constructors

		public BLSubroutine()
			: base()
		{
		}

		public BLSubroutine(Subroutine subroutine)
			: base(subroutine)
		{
		}

		internal BLSubroutine(IParserSubroutine subroutine)
			: base(subroutine)
		{
		}

		#endregion

		#region Serialize Methods

		public override string SerializeToText(IParserData validationdata)
		{
			return base.SerializeToText(validationdata);
		}

		#endregion

		#region Tokenize Methods

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			base.Tokenize(tokenhandler, validationdata);
		}

		#endregion

		public override bool Validate(IParserData validationdata, Jalnora.Architecture.Language.ExpressionType expectedtype)
		{
			bool bResult = true;

			// A missing name writes SRC0281, but validation continues so that base errors are
			// still reported.
			if (this.Name == null)
			{
				bResult = false;
				validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0281_ExpectingSubReservedWord, null);
			}

			// Combines with the name check: false from either side makes the result false.
			bResult = (base.Validate(validationdata, expectedtype)) ? (bResult) : false;

			//Encuentro los argumentos del SUB y les asigno el cod - SUB Argument cod
			if ((this.Parameters != null) && (this.Parameters.Count > 0))
			{
				// Only element 0 receives the code, and it gets it even when validation failed.
				this.Parameters[0].Code = SerializeData.SerializeBase.COD_SUB_ARGUMENTS;
			}
			return bResult;
		}
	}
}
