/*
 * Base node for commands, holding the name node that stands for the command's keyword.
 * Serialization returns the name's text, or null when there is no name, and tokenization delegates
 * to the name. Validation only asks the language manager whether the command is allowed in the
 * current scope, and writes an out-of-scope error otherwise.
 */
using CaldaTro.Common.Types;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Helpers;
using Jalnora.Common.Language.Resources;
using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLCommands : BLObjectBase, IParserCommands
	{
		private IParserObjectBase m_Name;
        
		#region IParserObjectBase Members

		#region Tokenization methods
		
		public override string SerializeToText(IParserData validationdata)
		{
			string result = (this.Name != null ?  this.Name.SerializeToText(validationdata) : null);
            return result;
		}
		
		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			if (this.Name == null)
			{
				// With no name node, a single token is emitted from this node's own Token, row and
				// position, so the command still appears in the token stream.
				tokenhandler.SetToken(this.Token, this.Row, this.CharPosition, null, 0);
			}
			else 
			{
				Name.Tokenize(tokenhandler, validationdata);
			}
		}
		#endregion

		#region Validations methods

		public override bool Validate(IParserData validationdata)
		{
			return this.Validate(validationdata, ExpressionType.None);
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// Scope is decided entirely by the language manager; subclasses start from this result
			// and add their own checks.
			bool result = DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager.IsCommandInScope(this, validationdata);
			if (!result)
			{
                // This error is written without a row or position, unlike the errors written by
                // the derived command nodes.
                validationdata.WriteError(Messages.FormatSRC0206_CommandOutOfScope(this.Name));
			}
			return result;
		}
		#endregion

		#endregion

		#region Constructors

        public BLCommands()
            : base()
        {
        }

		public BLCommands(Commands commands)
			: base(commands)
		{
            // The name is created by the factory from serialized data and parented here; the copy
            // constructor clones it instead.
            this.Name = FactoryManager.Factory.CreateObject(commands.Name);
            if (this.Name != null)
                this.Name.Parent = this;
		}
		
		internal BLCommands(IParserCommands commands)
			: base(commands)
		{
            this.Name = FactoryManager.Factory.Clone(commands.Name);
            if (this.Name != null)
                this.Name.Parent = this;
		}
		#endregion

		#region Properties

		public IParserObjectBase Name
		{
			get 
			{
				return m_Name;
			}
			set 
			{
				m_Name = value;
			}
		}
		#endregion
	}
}
