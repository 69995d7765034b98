   /*
    * Validates an exit command by deciding which kind of exit applies where it stands. Validate
    * first asks the model's language manager whether a scan-exit command is in scope relative to
    * the parent node. If so, that token is used; if not, it falls back to the plain exit token and
    * checks that one instead. Only when one of them is in scope does the generic BLWordCommand
    * validation run; otherwise an out-of-loop error is written at the command's row and column.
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
   using Jalnora.Common.Language.Resources;
   using Jalnora.Common.Language.Serialization;
  using Jalnora.Common.Language.TypeInfo;
  using CaldaTro.Common;
  using CaldaTro.Common.Packages;
  using CaldaTro.Common.Types;

  namespace Jalnora.Common.Language.Parser.Objects
  {
  	///<summary>
  	///Exit command
  	///</summary>
  	
  	internal class BLCommandExit : BLWordCommand, IParserCommandExit
  	{
  		#region Methods

		public override bool Validate(IParserData validationdata) 
		{
			// Zero is passed as the expected type, so no type bits are requested.
			return Validate(validationdata, 0); 
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype) 
		{
			bool success = false; 

			TokensIds command;
			// The scan-exit check comes first, so when both kinds of exit would be in scope the
			// scan token wins.
			if (DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager.IsCommandInScope(TokensIds.EXITSCANCMD, this.Parent, validationdata, out command))
			{
				this.Token = (int) TokensIds.EXITSCANCMD;  
				success = true;  
			}
			else
			{
				// The token is assigned before the scope check, so it stays EXITCMD even when that
				// check fails.
				this.Token = (int) TokensIds.EXITCMD;  
				success = DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager.IsCommandInScope(TokensIds.EXITCMD, this.Parent, validationdata, out command);
			}

			if (success)
			{
				// base.Validate runs another scope check on this node with the token just chosen,
				// and it also fails if Token is -1.
				success = base.Validate(validationdata, expectedtype); 
			}
			else
			{
				// This single error covers both cases: neither a scan exit nor a plain exit is
				// allowed here.
				validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0254_ExitCmdOutOfLoop); 
			}
 
			return success;
		}

		#endregion

		#region Constructors

		///<summary>
		///Constructor.
		///</summary>
		public BLCommandExit()
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		public BLCommandExit(CommandExit commandexit) : base(commandexit) 
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		internal BLCommandExit(IParserCommandExit commandexit) : base(commandexit)
		{
		}

		#endregion

  	}
  }
