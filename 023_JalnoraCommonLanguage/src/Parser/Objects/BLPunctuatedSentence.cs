/*
 * Pairs a sentence with the punctuation that ends it. Both children are built through the factory
 * and their Parent is pointed back at this object. Serializing, tokenizing and validating all
 * visit the sentence first and the punctuation second, which matches source order. Only the
 * sentence takes part in type checks.
 */
using System.Text;
using Jalnora.Architecture.Language;
using Jalnora.Common.Language.Resources ;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLPunctuatedSentence : BLObjectBase, IParserPunctuatedSentence
	{
		public BLPunctuatedSentence() : base()
		{
		}

		public BLPunctuatedSentence(PunctuatedSentence punctuatedsentence) : base(punctuatedsentence)
		{			
			// Created from the raw PunctuatedSentence. A null result is left null and is not given
			// a parent.
			this.Sentence = FactoryManager.Factory.CreateObject(punctuatedsentence.Sentence);
			if (this.Sentence != null)
			{
				this.Sentence.Parent = this;
			}

			this.Punctuation = FactoryManager.Factory.CreateObject(punctuatedsentence.Punctuation);
			if (this.Punctuation != null)
			{
				this.Punctuation.Parent = this;
			}
		}

		internal BLPunctuatedSentence(IParserPunctuatedSentence punctuatedsentence) : base(punctuatedsentence)
		{			
			// The copy constructor clones each child through the factory and makes the new object
			// the parent of each clone.
			this.Sentence = FactoryManager.Factory.Clone(punctuatedsentence.Sentence);
			if (this.Sentence != null)
			{
				this.Sentence.Parent = this;
			}

			this.Punctuation = FactoryManager.Factory.Clone(punctuatedsentence.Punctuation);
			if (this.Punctuation != null)
			{
				this.Punctuation.Parent = this;
			}
		}	

		private IParserObjectBase m_Sentence;
		private IParserObjectBase m_Punctuation;

		public override string SerializeToText(Jalnora.Architecture.Language.Parser.IParserData validationdata)
		{
			// The text is the sentence followed by the punctuation, each skipped when null. If
			// both are null the result is an empty string.
			StringBuilder result = new StringBuilder();
			if (this.Sentence != null)
			{
				result.Append(this.Sentence.SerializeToText(validationdata));
			}
			if (this.Punctuation != null)
			{
				result.Append(this.Punctuation.SerializeToText(validationdata));
			}
			return result.ToString();
		}
		
		public override void Tokenize(Jalnora.Architecture.Language.Parser.IParserTokenizer tokenhandler, Jalnora.Architecture.Language.Parser.IParserData validationdata)
		{
			if (this.Sentence != null)
			{
				this.Sentence.Tokenize(tokenhandler, validationdata);
			}
			this.Punctuation.Tokenize(tokenhandler, validationdata);
		}
		
		public override bool Validate(Jalnora.Architecture.Language.Parser.IParserData validationdata)
		{
			return this.Validate(validationdata, ExpressionType.NONE);
		}

		/// <summary>
		/// expectedtype is not passed on, so each child validates with its own defaults. Both
		/// children are validated even after a failure, so every error gets written.
		/// </summary>
		public override bool Validate(Jalnora.Architecture.Language.Parser.IParserData validationdata, ExpressionType expectedtype)
		{	
			bool result = true;
			if (this.Sentence != null)
			{
				result = (!this.Sentence.Validate(validationdata)) ? false : result;
			}
			result = (!this.Punctuation.Validate(validationdata)) ? false : result;
			
			return result;
		}

		public override bool ValidateType(Jalnora.Architecture.Language.TypeInfo.IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// A missing sentence never matches a type, and the punctuation is ignored either way.
			return this.Sentence != null && this.Sentence.ValidateType(typeinfo, currentlevel, maxlevel);
		}

		public IParserObjectBase Sentence
		{
			get 
			{
				return this.m_Sentence;
			}
			set 
			{
				this.m_Sentence = value;
			}
		}

		public IParserObjectBase Punctuation
		{
			get 
			{
				return this.m_Punctuation;
			}
			set 
			{
				this.m_Punctuation = value;
			}
		}
	}
}
