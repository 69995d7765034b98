  /*
   * Handles string literals in the parse tree. Validate uses the expected type to decide whether
   * the literal is plain text, a character value, an enumeration string or a transaction name; it
   * always succeeds and only sets Token and Code. When the token is TRANSACTION and the name
   * resolves, Tokenize emits an object-class token followed by the literal carrying the object's
   * Id. Every other case falls back to the inherited tokenization. GetValueToCompare returns the
   * text without delimiters.
   */
  using System;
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
  using Jalnora.Common.Language.Parser.Resolvers;
  using Jalnora.Architecture.Language.Parser.Utilities;
  using Jalnora.Architecture.Language.Properties;
  using Jalnora.Architecture.Language.TypeInfo;
  using Jalnora.Architecture.UI.Framework.Services.WizardNTab;
  using Jalnora.Common.Helpers.Collections;
   using Jalnora.Common.Language.Resources;
  using Jalnora.Common.Language.Serialization;
  using Jalnora.Common.Language.TypeInfo;
  using CaldaTro.Common;
  using CaldaTro.Common.Packages;
  using CaldaTro.Common.Types;

  namespace Jalnora.Common.Language.Parser.Objects
  {
  	///<summary>
  	///StringConstant
  	///</summary>
   	
  	internal class BLStringConstant : BLConstant, IParserStringConstant
  	{
    #region Methods

		public override object GetValueToCompare()
		{
			string str = this.Text;
			// Delimiters are removed only when the first character is one; the strip drops the
			// first and last characters, so a five-character text yields its middle three.
			if (!string.IsNullOrEmpty(str) && str.Length > 0 && Helpers.StringHelper.IsDelimiterChar(str[0]))
			{
				str = str.Substring(1, str.Length - 2);
			}
			return str;
		}

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			if (this.Token == (int) TokensIds.TRANSACTION)
			{
				// The first and last characters are the delimiters around the name.
				string transactionname = this.Text.Substring(1, this.Text.Length - 2);
				if (!string.IsNullOrEmpty(transactionname))
				{
					ResolveResult result = ProgramResolver.GetAccessibleObjectByName(validationdata, transactionname, ParserGetObject.TransactionRule);
					if (result.IsMatch)
					{
						KBObject kbObject = result.Match;

						int kbobjectclass;
						// When the object class has a numeric id, it goes in the value slot;
						// otherwise the object type's name goes in the text slot with value 0.
						if (validationdata.TryGetObjectClass(kbObject, out kbobjectclass))
						{
							tokenhandler.SetToken((int) TokensIds.KBOBJECTCLASS, this.Row, this.CharPosition, null, kbobjectclass);
						}
						else
						{
							tokenhandler.SetToken((int) TokensIds.KBOBJECTCLASS, this.Row, this.CharPosition, kbObject.Type.ToString(), 0);
						}
						// The return skips base.Tokenize, so the literal is emitted only once, now
						// carrying the object's Id.
						tokenhandler.SetToken((int) this.Token, this.Row, this.CharPosition, this.Text, kbObject.Id);
						return;
					}
				}
			}

			// Reached for non-transaction tokens, an empty name, or a name that resolves to
			// nothing.
			base.Tokenize(tokenhandler, validationdata);
		}

		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, 0); 
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// Only expected types that include the transaction flag or CHARACTER try to resolve
			// the text as an object name.
			if ((expectedtype & ((ExpressionType)TryTransactionConstant.FlagConstant | ExpressionType.CHARACTER)) != 0)
			{
				ResolveResult result = null; 
				try 
				{
					// A resolver exception is swallowed, leaving result null, which counts as no
					// match.
					result = ProgramResolver.GetAccessibleObjectByName(validationdata, this.Text.Substring(1, this.Text.Length - 2));
				}
				catch {}
				KBObject refobject = result != null && result.IsMatch ? result.Match : null; 
				// TEXT is chosen only when nothing matched and the flag bit is set; every other
				// case in this branch gets TRANSACTION.
				if (refobject == null && (expectedtype & (ExpressionType)TryTransactionConstant.FlagConstant) != 0)
				{
					Token = (int) TokensIds.TEXT; 
				}
				else
				{
					Token = (int)TokensIds.TRANSACTION;
				}
				Code = ExpressionType.CHARACTER; 
			}
			else
			{
				// ENUMERATIONSTRINGVALUE is chosen only when it is the whole expected type;
				// anything else gives a character literal.
				if(expectedtype == ExpressionType.ENUMERATIONSTRINGVALUE)
				{
					Code = ExpressionType.ENUMERATIONSTRINGVALUE;
				}
				else
				{
					Code = ExpressionType.CHARACTERLITERAL;
				}

				Token = (int) TokensIds.TEXT; 
			}

			// Resolution failures never fail validation; they only affect Token.
			return true; 
		}

		public override bool ValidateType(Jalnora.Architecture.Language.TypeInfo.IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// Before validation sets Code, the literal accepts any expected type that overlaps the
			// character or enumeration-string types.
			return base.ValidateType(typeinfo, currentlevel, maxlevel) ||
				(Code == ExpressionType.NOTDEFINED && (typeinfo.ExpectedType & VALID_TYPES) != 0); 
		}

		#endregion

		#region Constructors

		///<summary>
		///Constructor.
		///</summary>
		public BLStringConstant()
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		public BLStringConstant(StringConstant stringconstant) : base(stringconstant) 
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		internal BLStringConstant(IParserStringConstant stringconstant) : base(stringconstant)
		{
		}

		#endregion

		/// <summary>
		/// Types a not-yet-validated string literal accepts in ValidateType.
		/// </summary>
		private static ExpressionType VALID_TYPES = ExpressionType.CHARACTERLITERAL | ExpressionType.CHARACTER | ExpressionType.ENUMERATIONSTRINGVALUE;
  	}
  }
