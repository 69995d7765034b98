/*
 * A word node followed by a Blanks child node, whose text and tokens come right after the word's;
 * validity depends only on that child.
 */
using System;
using System.Text;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Messages;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.TypeInfo;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLWordWithBlanks : BLWord, IParserWordWithBlanks
	{
		public BLWordWithBlanks()
		{
		}

		/// <summary>
		/// Blanks comes from the factory and is parented to this node when present.
		/// </summary>
		public BLWordWithBlanks(WordWithBlanks wordwithblanks)
			: base(wordwithblanks)
		{
            this.Blanks = FactoryManager.Factory.CreateObject(wordwithblanks.Blanks);
            if (this.Blanks != null)
                this.Blanks.Parent = this;
		}

        /// <summary>
        /// Copy constructor: Blanks is a factory clone of the source's Blanks, re-parented to the
        /// new node.
        /// </summary>
        internal BLWordWithBlanks(IParserWordWithBlanks wordwithblanks)
            : base(wordwithblanks)
        {
            this.Blanks = FactoryManager.Factory.Clone(wordwithblanks.Blanks);
            if (this.Blanks != null)
                this.Blanks.Parent = this;
        }

		#region IParserTokenizable Members

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			// Word token first, then the Blanks tokens, matching the serialization order.
			base.Tokenize(tokenhandler, validationdata);
            if (this.Blanks != null)
                this.Blanks.Tokenize(tokenhandler, validationdata);
		}

		#endregion

		#region IParserSerializable Members

		public override String SerializeToText(IParserData validationdata)
		{
			StringBuilder lSB = new StringBuilder(base.SerializeToText(validationdata));
            if (this.Blanks != null)
                lSB.Append(this.Blanks.SerializeToText(validationdata));
			return lSB.ToString();
		}

		#endregion

		#region IParserValidable Members

		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, ExpressionType.Unknown);
		}

		/// <summary>
		/// Skips BLWord's check and validates only Blanks, with no expected type; without Blanks
		/// the word is valid.
		/// </summary>
		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			bool Valid = true;
            if (this.Blanks != null)
			    Valid = ((this.Blanks.Validate(validationdata)) && Valid);
			return Valid;
		}

		#endregion

		#region IParserTypable Members

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// Same rule as BLWord: any numeric expectation passes; otherwise Code must share a
			// flag with it.
			return base.ValidateType(typeinfo, currentlevel, maxlevel);
		}

		#endregion

		/// <summary>
		/// Optional trailing child; null when absent, which every member that uses it checks.
		/// </summary>
		private IParserObjectBase m_Blanks;
		public IParserObjectBase Blanks
		{
			get { return this.m_Blanks; }
			set { this.m_Blanks = value; }
		}

	}
}
