/*
 * Base for constant literals in the parse tree. A bare constant never validates, so each concrete
 * kind overrides Validate with its own rules, as the date and string constants do. Constructors
 * forward to BLWordWithBlanks.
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

#endregion

namespace Jalnora.Common.Language.Parser.Objects
{
	///<summary>
	///Constant
	///</summary>
	
	internal class BLConstant : BLWordWithBlanks, IParserConstant
	{
		#region Methods

		public override bool Validate(IParserData validationdata)
		{
			// Because the two-argument overload is virtual, a subclass that overrides it is also
			// reached through this call.
			return Validate(validationdata, 0); 
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// A plain constant is always rejected; only subclasses accept input.
			return false; 
		}

		#endregion

		#region Constructors

		///<summary>
		///Constructor.
		///</summary>
		public BLConstant()
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		public BLConstant(Constant constant) : base(constant) 
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		internal BLConstant(IParserConstant constant) : base(constant)
		{
		}

		#endregion
	}
}
