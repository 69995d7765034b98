/*
 * Adds a body collection and an end marker to a command line's name and parameters. Serialization
 * and tokenization handle the base parts first, then the body, then the end. Validation checks the
 * base command and then the body, except when the parse is only looking for definitions. The data
 * and copy constructors build the body and end either through the factory from serialized data or
 * by cloning another block, and set this node as the parent of each non-null child.
 */
using System;
using System.Text;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLCommandBlock : BLCommandLine, IParserCommandBlock
	{
		private IParserObjectBaseCollection m_Body;
        private IParserObjectBase m_End;

		#region IParserObjectBase Members
		
		#region Tokenization methods

        public override string SerializeToText(IParserData validationdata)
        {
            StringBuilder result = new StringBuilder(base.SerializeToText(validationdata));
            if (this.Body != null)
                result.Append(this.Body.SerializeToText(validationdata));
            if (this.End != null)
                result.Append(this.End.SerializeToText(validationdata));
            return result.ToString();
        }
		
		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			base.Tokenize(tokenhandler, validationdata);
			if (this.Body != null)
				this.Body.Tokenize(tokenhandler, validationdata);
			if (this.End != null)
				this.End.Tokenize(tokenhandler, validationdata);
		}
		#endregion
		
		#region Validations methods

		public override bool Validate(IParserData validationdata)
		{
			return this.Validate(validationdata, ExpressionType.None);
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// A failing body turns the result false, but a passing body never clears an earlier
			// failure. The body is skipped entirely while the Info flags say only definitions are
			// being looked for.
			bool result = base.Validate(validationdata, expectedtype);
			if (this.Body != null && !validationdata.Info.Flags.LookForDefinition)
			{
				result = !this.Body.Validate(validationdata) ? false : result;
			}
			return result;
		}
		#endregion

		#endregion

		#region Constructors

        public BLCommandBlock()
            : base()
        {
        }

		public BLCommandBlock(CommandBlock commandblock)
			: base(commandblock)
		{
            // Setting the parent lets body statements reach this block; a command line inside the
            // body reaches its event through Parent.Parent.
            this.Body = FactoryManager.Factory.CreateObject(commandblock.Body);
			if (this.Body != null)
				this.Body.Parent = this;
            this.End = FactoryManager.Factory.CreateObject(commandblock.End);
			if (this.End != null)
				this.End.Parent = this;
		}
		
		internal BLCommandBlock(IParserCommandBlock commandblock)
			: base(commandblock)
		{
            // The clone is cast with 'as', so a clone that is not a collection leaves Body null
            // and sets no parent.
            this.Body = FactoryManager.Factory.Clone(commandblock.Body) as IParserObjectBaseCollection;
			if (this.Body != null)
				this.Body.Parent = this;
            this.End = FactoryManager.Factory.Clone(commandblock.End);
			if (this.End != null)
				this.End.Parent = this;
		}
		#endregion

		#region Properties

		public IParserObjectBaseCollection Body
		{
			get 
			{
				return m_Body;
			}
			set 
			{
				m_Body = value;
			}
		}
		
		public IParserObjectBase End
		{
			get 
			{
				return m_End;
			}
			set 
			{
				m_End = value;
			}
		}
		#endregion
	}
}
