/*
 * Tokenizes a for block by running the inherited block tokenization first. Only when the token
 * handler reports that it supports redundancy does it then append a closing ENDFOR token followed
 * by the loop's Parameters. All three constructors just forward to BLCommandBlock.
 */
#region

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

#endregion

namespace Jalnora.Common.Language.Parser.Objects
{
	///<summary>
	///For command
	///</summary>

	internal class BLCommandFor : BLCommandBlock, IParserCommandFor
	{
		#region Methods

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			base.Tokenize(tokenhandler, validationdata);
			// Without redundancy support, the output is exactly what BLCommandBlock produces.
			if (tokenhandler.SupportsRedundancy)
			{
				// The ENDFOR marker carries row 0, position 0, no text and a zero value, so it is
				// not tied to a source location.
				tokenhandler.SetToken((int)TokensIds.ENDFOR, 0, 0, null, 0); 
				// Parameters may be null, in which case only the ENDFOR marker is added after the
				// block.
				if (Parameters != null)
				{
					Parameters.Tokenize(tokenhandler, validationdata); 
				}
			}
		}

		#endregion

		#region Constructors

		///<summary>
		///Constructor.
		///</summary>
		public BLCommandFor()
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		public BLCommandFor(CommandFor commandfor) : base(commandfor) 
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		internal BLCommandFor(IParserCommandFor commandfor) : base(commandfor)
		{
		}

		#endregion
	}
}
