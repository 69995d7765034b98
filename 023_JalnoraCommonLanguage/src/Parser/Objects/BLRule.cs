/*
 * Validates a rule call in an object's rules by extending function validation with conditions. The
 * rule definition is looked up in the language manager by the current object's type and the rule
 * name, and "call" is the default for program calls. Validate runs the function validation only
 * for parm, or when not just looking for a definition, and marks the context with KEY_IS_RULE
 * while it runs. It also records which environments already contain a parm rule and checks each
 * condition against the condition types the rule supports. A rule's Code is always BOOLEAN_TYPE,
 * and the rule never matches an expected type.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Datatypes;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Constants;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Language.Resources ;
using Jalnora.Common.Language.Datatypes;
using Jalnora.Common.Language.Datatypes.External;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLRule : BLFunction, IParserRule
	{
		private IParserObjectBaseCollection m_Conditions;
		/// <summary>
		/// Context key that holds the ParserEnvironments flags of the sections that already contain
		/// a parm rule.
		/// </summary>
		private const string KeyDefinedParmEnvironment = "DefinedParmEnvironment";
		private const ExpressionType VALID_TYPE = ExpressionType.BOOLEAN_TYPE;		

		/// <summary>
		/// Context info key. During parm validation in a DataProvider it holds the allowed
		/// parameter prefixes, here only "in".
		/// </summary>
		public const string KeyParmValidPrefixes = "RuleParmValidPrefixes";
		public const string KEY_IS_RULE = "ValidatingRule";

		protected override IOverloadMethodInfo GetDefinition(IParserData validationdata)
		{
			return GetDefinition(this.RuleName, validationdata);
		}

		public override string SerializeToText(Jalnora.Architecture.Language.Parser.IParserData validationdata)
		{
			StringBuilder result = new StringBuilder(base.SerializeToText(validationdata));

			if (this.Conditions != null)
			{
				result.Append(this.Conditions.SerializeToText(validationdata));
			}
			return result.ToString();
		}
		
		public override void Tokenize(Jalnora.Architecture.Language.Parser.IParserTokenizer tokenhandler, Jalnora.Architecture.Language.Parser.IParserData validationdata)
		{
			// A name token still at -1 is given FUNC before the base tokenizing emits it.
			if (this.Name.Token==-1)
			{
				this.Name.Token=TokenList.FUNC;
			}

			base.Tokenize(tokenhandler, validationdata);

			if (this.Conditions != null)
			{
				this.Conditions.Tokenize(tokenhandler, validationdata);
			}
		}
		
		public override bool Validate(Jalnora.Architecture.Language.Parser.IParserData validationdata)
		{
			return this.Validate(validationdata, ExpressionType.NONE);
		}

		public override bool Validate(Jalnora.Architecture.Language.Parser.IParserData validationdata, ExpressionType expectedtype)
		{
			// The comparison ignores case, so "PARM" and "Parm" both count as parm.
			bool isParm = string.Compare("parm", this.FunctionName, true) == 0;

			bool result = true;
			// A non-parm rule skips base validation while only looking for a definition.
			if (isParm || !validationdata.Info.Flags.LookForDefinition)
			{
                if (isParm && validationdata.Info.CurrentObject != null && validationdata.Info.CurrentObject.Type == CaldaTro.Common.ObjClass.DataProvider)
				{
					validationdata.Info.SetContextInfo(KeyParmValidPrefixes, new string[] { "in" });
				}
				// Add an entry to the context to identify when we're validating a rule
				validationdata.Context.Add(KEY_IS_RULE, true);
				// The base validation always receives NONE, whatever expectedtype is, and the rule
				// marker is removed straight after it.
				result = (!base.Validate(validationdata, ExpressionType.NONE)) ? false : result;
				validationdata.Context.Remove(KEY_IS_RULE);
				if (isParm && validationdata.Info.CurrentObject != null && validationdata.Info.CurrentObject.Type == CaldaTro.Common.ObjClass.DataProvider)
				{
					// Cleared so that later validations see no prefix restriction.
					validationdata.Info.SetContextInfo(KeyParmValidPrefixes, null);
				}
			}
			this.Code = ExpressionType.BOOLEAN_TYPE;
			if (isParm)
			{
				// An absent key reads as no environments yet. For example, with environment A
				// already recorded, a second parm in A is an error, while a parm in environment B
				// adds B and stores A|B.
				ParserEnvironments definedEnvironment = validationdata.Context.ContainsKey(KeyDefinedParmEnvironment) ? (ParserEnvironments)validationdata.Context[KeyDefinedParmEnvironment] : 0;
				if ((definedEnvironment & validationdata.Info.Environment) != 0)
				{
					result = false;
					validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0291_OnlyOneParmPerSection);
				}
				else
				{
					definedEnvironment |= validationdata.Info.Environment;
					validationdata.Context[KeyDefinedParmEnvironment] = definedEnvironment;
				}
			}

			// Null when Member is not a rule definition. In that case any conditions are rejected
			// below.
			IRuleDefinitionInfo rule = this.Member as IRuleDefinitionInfo;
			if (this.Conditions != null && !validationdata.Info.Flags.LookForDefinition)
			{
				result = (!((IParserObjectBase)this.Conditions).Validate(validationdata)) ? false : result;
				// Also, if any, the condition does not match with the defined condition types of the rule
				if (rule != null && rule.SupportsCondition)
				{
					// Conditions being parsed
					BLObjectBaseCollection cc = this.Conditions as BLObjectBaseCollection;
					// Conditions which can be validated
					List<int> validConditions = new List<int>();
					// Where rules allow WHERE, and For rules allow both FOR and WHERE. For
					// example, a For rule with "for" and "where" passes, while a Where-only rule
					// with "for" reports SRC0266.
					if ((rule.ConditionType & RuleConditionType.Where) != 0L)
					{
						validConditions.Add(TokenList.WHERE);
					}
					if ((rule.ConditionType & RuleConditionType.For) != 0L)
					{
						validConditions.Add(TokenList.FOR);
						validConditions.Add(TokenList.WHERE);
					}

					List<int> definedConditions = new List<int>();
					// Each condition is checked once against WHERE and once against FOR, and only
					// the call for the matching token has any effect. A second condition with the
					// same token is reported as a duplicate.
					foreach (BLObjectBase condition in cc)
					{
						result = (!IsValidCondition(condition, TokenList.WHERE, validationdata, validConditions, definedConditions)) ? false : result;
						result = (!IsValidCondition(condition, TokenList.FOR, validationdata, validConditions, definedConditions)) ? false : result;
					}
				}
				else
				{
					// Not supported
					result = false;
					validationdata.WriteError(this.Row, this.CharPosition, Messages.FormatSRC0239_NoConditionalRule(this.RuleName));
				}
			}			
			return result;
		}

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{	
			return false;
		}
		
		/// <summary>
		/// Any exception from the lookup is logged, and the method returns null instead.
		/// </summary>
		private IOverloadMethodInfo GetDefinition(string name, IParserData validationdata)
		{
			try
			{
				return DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager.GetRule(validationdata.Info.CurrentObject.Type, name);
			} 
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}
			return null;
		}

		/// <summary>
		/// Program calls that lack their own definition resolve to the "call" rule.
		/// </summary>
		protected override IOverloadMethodInfo GetDefaultProgramDefinition(ITypedObjectInfo baseClass, IParserData validationdata)
		{
			return this.GetDefinition("call", validationdata);
		}

		protected string RuleName
		{
            get
            {
                return FunctionName;
            }
		}

		/// <summary>
		/// Does nothing unless the condition's token equals tokenId. Otherwise it rejects a token
		/// the rule does not allow, rejects a repeat of one already seen, and records the first
		/// occurrence in definedConditions.
		/// </summary>
		private bool IsValidCondition(BLObjectBase condition, int tokenId, IParserData validationdata, List<int> validConditions, List<int> definedConditions)
		{
			bool result = true;
			if (condition.Token == tokenId)
			{
				if (!validConditions.Contains(condition.Token))
				{
					result = false;
					validationdata.WriteError(condition.Row, condition.CharPosition, Messages.SRC0266_InvalidConditionInRule);
				}
				else if (definedConditions.Contains(condition.Token))
				{
					result = false;
					validationdata.WriteError(condition.Row, condition.CharPosition, Messages.FormatSRC0238_DuplicateConditionInRule(this.RuleName));
				}
				else
				{
					definedConditions.Add(condition.Token);
				}
			}
			return result;
		}
		
		public BLRule() : base()
		{		
		}

		public BLRule(Rule rule) : base(rule)
		{			
			this.Conditions = FactoryManager.Factory.CreateObject(rule.Conditions);
			if (this.Conditions != null)
			{
				this.Conditions.Parent = this;
			}
		}

		internal BLRule(IParserRule rule) : base(rule)
		{
			// A clone that is not an IParserObjectBaseCollection becomes null through the as cast
			// and is given no parent.
			this.Conditions = FactoryManager.Factory.Clone(rule.Conditions) as IParserObjectBaseCollection;
			if (this.Conditions != null)
			{
				this.Conditions.Parent = this;
			}
		}

		public IParserObjectBaseCollection Conditions
		{
			get 
			{
				return this.m_Conditions;
			}
			set 
			{
				this.m_Conditions = value;
			}
		}
	}
}
