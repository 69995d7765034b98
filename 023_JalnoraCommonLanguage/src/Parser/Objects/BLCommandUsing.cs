  /*
   * Represents a using command line and adds no checks of its own. Both Validate overloads end in
   * the BLCommandLine validation, and the three constructors hand their argument to the base:
   * empty, from a serialized CommandUsing entity, or from another IParserCommandUsing. The rule
   * that only one using clause may appear per validation context is enforced in BLCondition. It
   * checks for a command line that carries the USING token.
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
  	///Using command
  	///</summary>
  	
  	internal class BLCommandUsing : BLCommandLine, IParserCommandUsing
  	{
  		#region Methods

		public override bool Validate(IParserData validationdata) 
		{
			// Zero means no expected-type bits, the same default every parser object in this set
			// uses for its one-argument overload.
			return Validate(validationdata, 0); 
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype) 
		{
			// The expected type is passed through unchanged, so this class accepts exactly what
			// its base accepts.
			return base.Validate(validationdata, expectedtype); 
		}

		#endregion

		#region Constructors

		///<summary>
		///Constructor.
		///</summary>
		public BLCommandUsing()
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		public BLCommandUsing(CommandUsing commandusing) : base(commandusing) 
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		internal BLCommandUsing(IParserCommandUsing commandusing) : base(commandusing)
		{
		}

		#endregion
  	}
  }
