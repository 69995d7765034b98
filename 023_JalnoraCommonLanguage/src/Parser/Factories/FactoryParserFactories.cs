/*
 * Turns parser data records from the Jalnora.Architecture Parser.Data namespace into the BL parser
 * objects of this library, one factory class for each kind of syntax element, and also creates
 * blank instances of both. In each factory, the ByData method casts a general ObjectBase with `as`
 * and passes it to the typed overload. The typed overload returns null for a null record and
 * otherwise wraps it; the overload that takes a parent also sets Parent. Overloads that assemble
 * an object from parts pass every part through FactoryManager.Factory.CreateObject. No factory has
 * fields, so calls share no state.
 */
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	/// <summary>
	/// Builds punctuated sentences, either around a stored record or assembled from separate
	/// sentence and punctuation records.
	/// </summary>
	internal class PunctuatedSentenceFactory : Jalnora.Architecture.Language.Parser.Factories.IParserPunctuatedSentenceFactory
	{
		public PunctuatedSentenceFactory() { }
		/// <summary>
		/// Returns a new, empty data record rather than a business object; a record like this can
		/// later be wrapped by one of the data-taking overloads below.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Data.PunctuatedSentence CreatePunctuatedSentenceData() { return new Jalnora.Architecture.Language.Parser.Data.PunctuatedSentence(); }
		/// <summary>
		/// The `as` cast gives null when ob is null or is another data type, for example a
		/// Punctuation record. CreatePunctuatedSentence(null) then returns null, so a mismatched
		/// record produces null here instead of an exception.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserPunctuatedSentence CreatePunctuatedSentenceByData(Jalnora.Architecture.Language.Parser.Data.ObjectBase ob) { return CreatePunctuatedSentence(ob as Jalnora.Architecture.Language.Parser.Data.PunctuatedSentence); }
		/// <summary>
		/// Creates a business object with no backing record, unlike the overloads below.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserPunctuatedSentence CreatePunctuatedSentence() { return new Jalnora.Common.Language.Parser.Objects.BLPunctuatedSentence(); }
		/// <summary>
		/// A null record gives null rather than an empty object, so callers of this overload and of
		/// the ByData method must check the result.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserPunctuatedSentence CreatePunctuatedSentence(Jalnora.Architecture.Language.Parser.Data.PunctuatedSentence punctuatedsentence)
		{
			if(punctuatedsentence == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLPunctuatedSentence(punctuatedsentence);
		}
		/// <summary>
		/// Parent is set by the object initializer, which runs after the constructor has finished,
		/// so the constructor cannot see goParent.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserPunctuatedSentence CreatePunctuatedSentence(Jalnora.Architecture.Language.Parser.Data.PunctuatedSentence punctuatedsentence, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if(punctuatedsentence == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLPunctuatedSentence(punctuatedsentence) { Parent = goParent };
		}
		/// <summary>
		/// Unlike the wrapping overloads, this one has no null check and always returns a new
		/// object. Each part is converted on its own through FactoryManager.Factory.CreateObject,
		/// and the result has no Parent set here.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserPunctuatedSentence CreatePunctuatedSentence(Jalnora.Architecture.Language.Parser.Data.ObjectBase sentence, Jalnora.Architecture.Language.Parser.Data.ObjectBase punctuation)
		{
			return new Jalnora.Common.Language.Parser.Objects.BLPunctuatedSentence() {
				Sentence = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.CreateObject(sentence),
				Punctuation = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.CreateObject(punctuation)
			};
		}
	}
	/// <summary>
	/// Creates punctuation objects; it offers only the empty, wrap and wrap-with-parent forms, with
	/// no overload that builds one from parts.
	/// </summary>
	internal class PunctuationFactory : Jalnora.Architecture.Language.Parser.Factories.IParserPunctuationFactory
	{
		public PunctuationFactory() { }
		public Jalnora.Architecture.Language.Parser.Data.Punctuation CreatePunctuationData() { return new Jalnora.Architecture.Language.Parser.Data.Punctuation(); }
		/// <summary>
		/// For example, passing a Symbol record here makes the cast give null, and
		/// CreatePunctuation(null) returns null.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserPunctuation CreatePunctuationByData(Jalnora.Architecture.Language.Parser.Data.ObjectBase ob) { return CreatePunctuation(ob as Jalnora.Architecture.Language.Parser.Data.Punctuation); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserPunctuation CreatePunctuation() { return new Jalnora.Common.Language.Parser.Objects.BLPunctuation(); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserPunctuation CreatePunctuation(Jalnora.Architecture.Language.Parser.Data.Punctuation punctuation)
		{
			if(punctuation == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLPunctuation(punctuation);
		}
		public Jalnora.Architecture.Language.Parser.Objects.IParserPunctuation CreatePunctuation(Jalnora.Architecture.Language.Parser.Data.Punctuation punctuation, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if(punctuation == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLPunctuation(punctuation) { Parent = goParent };
		}
	}
	/// <summary>
	/// Creates rules, either around a stored Rule record or from a collection of conditions.
	/// </summary>
	internal class RuleFactory : Jalnora.Architecture.Language.Parser.Factories.IParserRuleFactory
	{
		public RuleFactory() { }
		public Jalnora.Architecture.Language.Parser.Data.Rule CreateRuleData() { return new Jalnora.Architecture.Language.Parser.Data.Rule(); }
		/// <summary>
		/// Any ObjectBase that is not a Rule, or a type derived from it, comes back as null through
		/// the typed overload.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserRule CreateRuleByData(Jalnora.Architecture.Language.Parser.Data.ObjectBase ob) { return CreateRule(ob as Jalnora.Architecture.Language.Parser.Data.Rule); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserRule CreateRule() { return new Jalnora.Common.Language.Parser.Objects.BLRule(); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserRule CreateRule(Jalnora.Architecture.Language.Parser.Data.Rule rule)
		{
			if(rule == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLRule(rule);
		}
		/// <summary>
		/// The parent is attached only after a non-null record has been wrapped; a null rule
		/// returns null and goParent is not used.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserRule CreateRule(Jalnora.Architecture.Language.Parser.Data.Rule rule, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if(rule == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLRule(rule) { Parent = goParent };
		}
		/// <summary>
		/// The whole conditions collection goes to FactoryManager.Factory.CreateObject in one call,
		/// and the result is stored in Conditions. No null check is made on conditions, and the new
		/// rule gets no Parent.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserRule CreateRule(Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection conditions)
		{
			return new Jalnora.Common.Language.Parser.Objects.BLRule() {
				Conditions = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.CreateObject(conditions)
			};
		}
	}
	/// <summary>
	/// Creates rule conditions; the composite overload combines a command, an expression and an
	/// expression type.
	/// </summary>
	internal class RuleConditionFactory : Jalnora.Architecture.Language.Parser.Factories.IParserRuleConditionFactory
	{
		public RuleConditionFactory() { }
		public Jalnora.Architecture.Language.Parser.Data.RuleCondition CreateRuleConditionData() { return new Jalnora.Architecture.Language.Parser.Data.RuleCondition(); }
		/// <summary>
		/// A record of another type, or null, gives null through the typed overload below.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserRuleCondition CreateRuleConditionByData(Jalnora.Architecture.Language.Parser.Data.ObjectBase ob) { return CreateRuleCondition(ob as Jalnora.Architecture.Language.Parser.Data.RuleCondition); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserRuleCondition CreateRuleCondition() { return new Jalnora.Common.Language.Parser.Objects.BLRuleCondition(); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserRuleCondition CreateRuleCondition(Jalnora.Architecture.Language.Parser.Data.RuleCondition rulecondition)
		{
			if(rulecondition == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLRuleCondition(rulecondition);
		}
		public Jalnora.Architecture.Language.Parser.Objects.IParserRuleCondition CreateRuleCondition(Jalnora.Architecture.Language.Parser.Data.RuleCondition rulecondition, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if(rulecondition == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLRuleCondition(rulecondition) { Parent = goParent };
		}
		/// <summary>
		/// Command and Expression are each converted through FactoryManager.Factory.CreateObject,
		/// while expressiontype is copied as given. A new object is always returned, and its Parent
		/// is left unset here.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserRuleCondition CreateRuleCondition(Jalnora.Architecture.Language.Parser.Data.ObjectBase command, Jalnora.Architecture.Language.Parser.Data.ObjectBase expression, Jalnora.Architecture.Language.ExpressionType expressiontype)
		{
			return new Jalnora.Common.Language.Parser.Objects.BLRuleCondition() {
				Command = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.CreateObject(command),
				Expression = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.CreateObject(expression),
				ExpressionType = expressiontype
			};
		}
	}
	/// <summary>
	/// Creates rule names; only the empty, wrap and wrap-with-parent forms exist.
	/// </summary>
	internal class RuleNameFactory : Jalnora.Architecture.Language.Parser.Factories.IParserRuleNameFactory
	{
		public RuleNameFactory() { }
		public Jalnora.Architecture.Language.Parser.Data.RuleName CreateRuleNameData() { return new Jalnora.Architecture.Language.Parser.Data.RuleName(); }
		/// <summary>
		/// The cast accepts a RuleName or a type derived from it; anything else yields null.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserRuleName CreateRuleNameByData(Jalnora.Architecture.Language.Parser.Data.ObjectBase ob) { return CreateRuleName(ob as Jalnora.Architecture.Language.Parser.Data.RuleName); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserRuleName CreateRuleName() { return new Jalnora.Common.Language.Parser.Objects.BLRuleName(); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserRuleName CreateRuleName(Jalnora.Architecture.Language.Parser.Data.RuleName rulename)
		{
			if(rulename == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLRuleName(rulename);
		}
		public Jalnora.Architecture.Language.Parser.Objects.IParserRuleName CreateRuleName(Jalnora.Architecture.Language.Parser.Data.RuleName rulename, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if(rulename == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLRuleName(rulename) { Parent = goParent };
		}
	}
	/// <summary>
	/// Creates string constants from StringConstant records, with the same null-in, null-out rule
	/// as the other wrapping factories.
	/// </summary>
	internal class StringConstantFactory : Jalnora.Architecture.Language.Parser.Factories.IParserStringConstantFactory
	{
		public StringConstantFactory() { }
		public Jalnora.Architecture.Language.Parser.Data.StringConstant CreateStringConstantData() { return new Jalnora.Architecture.Language.Parser.Data.StringConstant(); }
		/// <summary>
		/// The `as` cast succeeds for a StringConstant or a type derived from it; any other record,
		/// or null, makes this return null.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserStringConstant CreateStringConstantByData(Jalnora.Architecture.Language.Parser.Data.ObjectBase ob) { return CreateStringConstant(ob as Jalnora.Architecture.Language.Parser.Data.StringConstant); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserStringConstant CreateStringConstant() { return new Jalnora.Common.Language.Parser.Objects.BLStringConstant(); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserStringConstant CreateStringConstant(Jalnora.Architecture.Language.Parser.Data.StringConstant stringconstant)
		{
			if(stringconstant == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLStringConstant(stringconstant);
		}
		public Jalnora.Architecture.Language.Parser.Objects.IParserStringConstant CreateStringConstant(Jalnora.Architecture.Language.Parser.Data.StringConstant stringconstant, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if(stringconstant == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLStringConstant(stringconstant) { Parent = goParent };
		}
	}
	/// <summary>
	/// Creates string constant objects of the no-translatable kind, following the same wrap pattern
	/// as StringConstantFactory but with its own record and object types.
	/// </summary>
	internal class StringConstantNoTranslatableFactory : Jalnora.Architecture.Language.Parser.Factories.IParserStringConstantNoTranslatableFactory
	{
		public StringConstantNoTranslatableFactory() { }
		public Jalnora.Architecture.Language.Parser.Data.StringConstantNoTranslatable CreateStringConstantNoTranslatableData() { return new Jalnora.Architecture.Language.Parser.Data.StringConstantNoTranslatable(); }
		/// <summary>
		/// Only a StringConstantNoTranslatable record, or a type derived from it, survives the
		/// cast; anything else gives null.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserStringConstantNoTranslatable CreateStringConstantNoTranslatableByData(Jalnora.Architecture.Language.Parser.Data.ObjectBase ob) { return CreateStringConstantNoTranslatable(ob as Jalnora.Architecture.Language.Parser.Data.StringConstantNoTranslatable); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserStringConstantNoTranslatable CreateStringConstantNoTranslatable() { return new Jalnora.Common.Language.Parser.Objects.BLStringConstantNoTranslatable(); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserStringConstantNoTranslatable CreateStringConstantNoTranslatable(Jalnora.Architecture.Language.Parser.Data.StringConstantNoTranslatable stringconstantnotranslatable)
		{
			if(stringconstantnotranslatable == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLStringConstantNoTranslatable(stringconstantnotranslatable);
		}
		public Jalnora.Architecture.Language.Parser.Objects.IParserStringConstantNoTranslatable CreateStringConstantNoTranslatable(Jalnora.Architecture.Language.Parser.Data.StringConstantNoTranslatable stringconstantnotranslatable, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if(stringconstantnotranslatable == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLStringConstantNoTranslatable(stringconstantnotranslatable) { Parent = goParent };
		}
	}
	/// <summary>
	/// Creates symbol objects; it offers only the empty, wrap and wrap-with-parent forms.
	/// </summary>
	internal class SymbolFactory : Jalnora.Architecture.Language.Parser.Factories.IParserSymbolFactory
	{
		public SymbolFactory() { }
		public Jalnora.Architecture.Language.Parser.Data.Symbol CreateSymbolData() { return new Jalnora.Architecture.Language.Parser.Data.Symbol(); }
		/// <summary>
		/// A record that is not a Symbol, or that is null, gives null.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserSymbol CreateSymbolByData(Jalnora.Architecture.Language.Parser.Data.ObjectBase ob) { return CreateSymbol(ob as Jalnora.Architecture.Language.Parser.Data.Symbol); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserSymbol CreateSymbol() { return new Jalnora.Common.Language.Parser.Objects.BLSymbol(); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserSymbol CreateSymbol(Jalnora.Architecture.Language.Parser.Data.Symbol symbol)
		{
			if(symbol == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLSymbol(symbol);
		}
		public Jalnora.Architecture.Language.Parser.Objects.IParserSymbol CreateSymbol(Jalnora.Architecture.Language.Parser.Data.Symbol symbol, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if(symbol == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLSymbol(symbol) { Parent = goParent };
		}
	}
	/// <summary>
	/// Creates variable name objects; it offers only the empty, wrap and wrap-with-parent forms.
	/// </summary>
	internal class VariableNameFactory : Jalnora.Architecture.Language.Parser.Factories.IParserVariableNameFactory
	{
		public VariableNameFactory() { }
		public Jalnora.Architecture.Language.Parser.Data.VariableName CreateVariableNameData() { return new Jalnora.Architecture.Language.Parser.Data.VariableName(); }
		/// <summary>
		/// A non-VariableName record or null gives null through the typed overload.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserVariableName CreateVariableNameByData(Jalnora.Architecture.Language.Parser.Data.ObjectBase ob) { return CreateVariableName(ob as Jalnora.Architecture.Language.Parser.Data.VariableName); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserVariableName CreateVariableName() { return new Jalnora.Common.Language.Parser.Objects.BLVariableName(); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserVariableName CreateVariableName(Jalnora.Architecture.Language.Parser.Data.VariableName variablename)
		{
			if(variablename == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLVariableName(variablename);
		}
		public Jalnora.Architecture.Language.Parser.Objects.IParserVariableName CreateVariableName(Jalnora.Architecture.Language.Parser.Data.VariableName variablename, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if(variablename == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLVariableName(variablename) { Parent = goParent };
		}
	}
	/// <summary>
	/// Creates words, including a word built straight from text with no data record.
	/// </summary>
	internal class WordFactory : Jalnora.Architecture.Language.Parser.Factories.IParserWordFactory
	{
		public WordFactory() { }
		public Jalnora.Architecture.Language.Parser.Data.Word CreateWordData() { return new Jalnora.Architecture.Language.Parser.Data.Word(); }
		/// <summary>
		/// The cast gives null for any record that is not a Word or derived from one.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserWord CreateWordByData(Jalnora.Architecture.Language.Parser.Data.ObjectBase ob) { return CreateWord(ob as Jalnora.Architecture.Language.Parser.Data.Word); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserWord CreateWord() { return new Jalnora.Common.Language.Parser.Objects.BLWord(); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserWord CreateWord(Jalnora.Architecture.Language.Parser.Data.Word word)
		{
			if(word == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLWord(word);
		}
		public Jalnora.Architecture.Language.Parser.Objects.IParserWord CreateWord(Jalnora.Architecture.Language.Parser.Data.Word word, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if(word == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLWord(word) { Parent = goParent };
		}
		/// <summary>
		/// Only Text is set. No check is made on text, so null or empty text reaches the Text
		/// setter unchanged, and the word has no Parent.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserWord CreateWord(string text)
		{
			return new Jalnora.Common.Language.Parser.Objects.BLWord() {
				Text = text
			};
		}
	}
	/// <summary>
	/// Creates word command objects; it offers only the empty, wrap and wrap-with-parent forms.
	/// </summary>
	internal class WordCommandFactory : Jalnora.Architecture.Language.Parser.Factories.IParserWordCommandFactory
	{
		public WordCommandFactory() { }
		public Jalnora.Architecture.Language.Parser.Data.WordCommand CreateWordCommandData() { return new Jalnora.Architecture.Language.Parser.Data.WordCommand(); }
		/// <summary>
		/// A record of another type, or null, gives null through the typed overload.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserWordCommand CreateWordCommandByData(Jalnora.Architecture.Language.Parser.Data.ObjectBase ob) { return CreateWordCommand(ob as Jalnora.Architecture.Language.Parser.Data.WordCommand); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserWordCommand CreateWordCommand() { return new Jalnora.Common.Language.Parser.Objects.BLWordCommand(); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserWordCommand CreateWordCommand(Jalnora.Architecture.Language.Parser.Data.WordCommand wordcommand)
		{
			if(wordcommand == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLWordCommand(wordcommand);
		}
		public Jalnora.Architecture.Language.Parser.Objects.IParserWordCommand CreateWordCommand(Jalnora.Architecture.Language.Parser.Data.WordCommand wordcommand, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if(wordcommand == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLWordCommand(wordcommand) { Parent = goParent };
		}
	}
	/// <summary>
	/// Creates words with blanks, either around a stored record or from a separate blanks record.
	/// </summary>
	internal class WordWithBlanksFactory : Jalnora.Architecture.Language.Parser.Factories.IParserWordWithBlanksFactory
	{
		public WordWithBlanksFactory() { }
		public Jalnora.Architecture.Language.Parser.Data.WordWithBlanks CreateWordWithBlanksData() { return new Jalnora.Architecture.Language.Parser.Data.WordWithBlanks(); }
		/// <summary>
		/// The cast gives null for any record that is not a WordWithBlanks or derived from one.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserWordWithBlanks CreateWordWithBlanksByData(Jalnora.Architecture.Language.Parser.Data.ObjectBase ob) { return CreateWordWithBlanks(ob as Jalnora.Architecture.Language.Parser.Data.WordWithBlanks); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserWordWithBlanks CreateWordWithBlanks() { return new Jalnora.Common.Language.Parser.Objects.BLWordWithBlanks(); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserWordWithBlanks CreateWordWithBlanks(Jalnora.Architecture.Language.Parser.Data.WordWithBlanks wordwithblanks)
		{
			if(wordwithblanks == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLWordWithBlanks(wordwithblanks);
		}
		public Jalnora.Architecture.Language.Parser.Objects.IParserWordWithBlanks CreateWordWithBlanks(Jalnora.Architecture.Language.Parser.Data.WordWithBlanks wordwithblanks, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if(wordwithblanks == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLWordWithBlanks(wordwithblanks) { Parent = goParent };
		}
		/// <summary>
		/// Blanks holds whatever FactoryManager.Factory.CreateObject returns for the blanks record.
		/// There is no null check on blanks, so a new object is returned in every case, with no
		/// Parent set.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserWordWithBlanks CreateWordWithBlanks(Jalnora.Architecture.Language.Parser.Data.ObjectBase blanks)
		{
			return new Jalnora.Common.Language.Parser.Objects.BLWordWithBlanks() {
				Blanks = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.CreateObject(blanks)
			};
		}
	}
	/// <summary>
	/// Creates words with an id, either around a stored record or from an int id alone.
	/// </summary>
	internal class WordWithIdFactory : Jalnora.Architecture.Language.Parser.Factories.IParserWordWithIdFactory
	{
		public WordWithIdFactory() { }
		public Jalnora.Architecture.Language.Parser.Data.WordWithId CreateWordWithIdData() { return new Jalnora.Architecture.Language.Parser.Data.WordWithId(); }
		/// <summary>
		/// The cast gives null for any record that is not a WordWithId or derived from one.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserWordWithId CreateWordWithIdByData(Jalnora.Architecture.Language.Parser.Data.ObjectBase ob) { return CreateWordWithId(ob as Jalnora.Architecture.Language.Parser.Data.WordWithId); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserWordWithId CreateWordWithId() { return new Jalnora.Common.Language.Parser.Objects.BLWordWithId(); }
		public Jalnora.Architecture.Language.Parser.Objects.IParserWordWithId CreateWordWithId(Jalnora.Architecture.Language.Parser.Data.WordWithId wordwithid)
		{
			if(wordwithid == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLWordWithId(wordwithid);
		}
		public Jalnora.Architecture.Language.Parser.Objects.IParserWordWithId CreateWordWithId(Jalnora.Architecture.Language.Parser.Data.WordWithId wordwithid, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if(wordwithid == null) return null;
			return new Jalnora.Common.Language.Parser.Objects.BLWordWithId(wordwithid) { Parent = goParent };
		}
		/// <summary>
		/// Only Id is set. Any int is accepted, including zero and negative values, since no range
		/// check is made here.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserWordWithId CreateWordWithId(int id)
		{
			return new Jalnora.Common.Language.Parser.Objects.BLWordWithId() {
				Id = id
			};
		}
	}
	/// <summary>
	/// Creates BLObjectBaseCollection lists. Its ByData method takes the collection type directly
	/// instead of casting a general ObjectBase.
	/// </summary>
	internal class ObjectBaseCollectionFactory : Jalnora.Architecture.Language.Parser.Factories.IParserObjectBaseCollectionFactory
	{
		public ObjectBaseCollectionFactory() { }
		public Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection CreateObjectBaseCollectionData() { return new Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection(); }
		/// <summary>
		/// There is no null check here. The BLObjectBaseCollection constructor skips a null
		/// collection, so null input gives an empty list rather than null, unlike the other
		/// factories' ByData methods.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserObjectBaseCollection CreateObjectBaseCollectionByData(Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection ob) { return new Jalnora.Common.Language.Parser.Objects.BLObjectBaseCollection(ob);}
		public Jalnora.Architecture.Language.Parser.Objects.IParserObjectBaseCollection CreateObjectBaseCollection() { return new Jalnora.Common.Language.Parser.Objects.BLObjectBaseCollection(); }
		/// <summary>
		/// Only Token, Code and Parent are kept. BLObjectBaseCollection derives Row and
		/// CharPosition from its first element, ignores Tag, and only writes a trace line when Data
		/// is set. Parent is the parent record converted through
		/// FactoryManager.Factory.CreateObject.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Objects.IParserObjectBaseCollection CreateObjectBaseCollection(int row, int charposition, int token, Jalnora.Architecture.Language.ExpressionType code, Jalnora.Architecture.Language.Parser.Data.ObjectBase data, Jalnora.Architecture.Language.Parser.Data.ObjectBase parent, object tag)
		{
			return new Jalnora.Common.Language.Parser.Objects.BLObjectBaseCollection() {
				Row = row,
				CharPosition = charposition,
				Token = token,
				Code = code,
				Data = data,
				Parent = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.CreateObject(parent),
				Tag = tag
			};
		}
	}
}
