  /*
   * Validates a date literal. Validate sets the constant's type to DATE and its token to the
   * date-constant token, then strips the surrounding delimiters. It converts the text to year,
   * month and day using the model, checks that the day is valid, and checks any text left after
   * the date as a time. Any failure, thrown or returned, produces one invalid-date error naming
   * the literal.
   */
  using Jalnora.Architecture.Common;
  using Jalnora.Architecture.Common.Entities;
  using Jalnora.Architecture.Common.Objects;
  using Jalnora.Architecture.Common.Properties;
  using Jalnora.Architecture.Language;
  using Jalnora.Architecture.Language.Analysis;
  using Jalnora.Architecture.Language.Parser;
  using Jalnora.Architecture.Language.Parser.Data;
  using Jalnora.Architecture.Language.Parser.Factories;
  using Jalnora.Architecture.Language.Parser.Objects;
  using Jalnora.Architecture.Language.Parser.Outputs;
  using Jalnora.Architecture.Language.Parser.Resolvers;
  using Jalnora.Architecture.Language.Parser.Utilities;
  using Jalnora.Architecture.Language.Properties;
  using Jalnora.Architecture.Language.Providers;
  using Jalnora.Architecture.Language.TypeInfo;
  using Jalnora.Architecture.UI.Framework.Services.WizardNTab;
  using Jalnora.Common.Helpers.Collections;
  using Jalnora.Common.Language.Helpers.Dates;
   using Jalnora.Common.Language.Properties;
   using Jalnora.Common.Language.Resources;
  using Jalnora.Common.Language.Serialization;
  using Jalnora.Common.Language.TypeInfo;
  using CaldaTro.Common;
  using CaldaTro.Common.Packages;
  using CaldaTro.Common.Types;
  using Jalnora.Common.Helpers.Dates;

  namespace Jalnora.Common.Language.Parser.Objects
  {
  	///<summary>
  	///DateConstant
  	///</summary>
   	
  	internal class BLDateConstant : BLConstant, IParserDateConstant
  	{
		#region Methods

		public override bool Validate(IParserData validationdata) 
		{
			return Validate(validationdata, 0); 
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype) 
		{
			bool success = true; 
			// Code and Token are set before any check, so they hold the date values even when the
			// literal is rejected.
			Code = VALID_TYPE; 
			Token = (int) TokensIds.DATECTE;

			//Extraigo '2003-03-04'
			string datetext = Text.Substring(1, Text.Length - 2);

			try 
			{
				//Verifico q sea una fecha correcta
				//La fecha viene con el año en 4-dígitos: yyyy-mm-dd
				//tb verifica la configuracion de decenio de GX	
				short year, month, day;


				// ToYMD hands back what is left of the text after the date, and datetext is
				// reassigned to that remainder for the time check below.
				datetext = Helpers.DateHelper.ToYMD(datetext, validationdata.Info.Model.GetAs<GxModel>(), out year, out month, out day); 

		        // The day check decides success; the time check below can only turn it false.
		        success = ParserDateHelper.ValidateDay(year, month, day); 

				//Verifico q sea un time válido
				short hh, mi, ss;
				// A leftover time part fails only when ToTime returns -1; an empty remainder means
				// a date with no time part.
				if (!(string.IsNullOrEmpty(datetext) || (ParserDateHelper.ToTime(datetext, out hh, out mi, out ss) != -1)))
				{
					success = false;
				}
			}
			catch 
			{
				// Exceptions from parsing produce the same invalid-date error as a failed check.
				success = false; 
			}

			if (!success)
			{
				validationdata.WriteError(this.Row, this.CharPosition, Messages.FormatSRC0213_InvalidDateConstant(this.Text)); 
			}

			return success; 
		}

		/// <summary>
		/// Type shared by Validate, which assigns it to Code, and ValidateType, which tests the
		/// expected type against it.
		/// </summary>
		private static ExpressionType VALID_TYPE = ExpressionType.DATE; 

		public override bool ValidateType(Jalnora.Architecture.Language.TypeInfo.IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// The second clause applies only while Code is still NOTDEFINED, that is, before
			// Validate has set it to DATE.
			return base.ValidateType(typeinfo, currentlevel, maxlevel) ||
				(Code == ExpressionType.NOTDEFINED && (typeinfo.ExpectedType & VALID_TYPE) != 0); 
		}

		#endregion

		#region Constructors

		///<summary>
		///Constructor.
		///</summary>
		public BLDateConstant()
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		public BLDateConstant(DateConstant dateconstant) : base(dateconstant) 
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		internal BLDateConstant(IParserDateConstant dateconstant) : base(dateconstant)
		{
		}

		#endregion
  	}
  }
