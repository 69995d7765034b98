/*
 * Represents an event definition: a command block whose header adds an event name, an optional
 * parenthesised parameter list and a key. Validation checks the header. It records each event in a
 * dictionary kept in the shared validation context, so later events validated with the same
 * context can be reported as duplicates. It then checks parameters against a standard-event
 * signature or one found in the context. Finally it validates the body with the event name and a
 * standard-event flag placed in the context, and removes them afterwards. Serialization and
 * tokenization walk the header parts before the body and the end.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Helpers;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Language.Resources;
using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Common.Language.Parser.Validators;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLCommandEvent : BLCommandBlock, IParserCommandEvent
	{
		private IParserObjectBase m_EventName;
		private IParserObjectBase m_OpenParametersParenthesis;                             
		private IParserObjectBase m_CloseParametersParenthesis;    
		private IParserObjectBase m_Key;
		
		#region CtxEventInfo Private class
		
		/// <summary>
		/// Records one event already seen in this context: its trimmed name text, row, environment
		/// flags and whether it must be unique. Later events are compared against these records for
		/// duplicates.
		/// </summary>
		private class ContextEventInfo
		{
			public string Name;
			public int Row;
			public ParserEnvironments Environment;
			public bool IsUnique;
			
			public ContextEventInfo(string name, int row, ParserEnvironments env, bool unique)
			{
				Name = name;
				Row = row;
				Environment = env;
				IsUnique = unique;
			}
		}
		#endregion

		#region IParserObjectBase Members

		#region Validations methods

		public override bool Validate(IParserData validationdata)
		{
			return this.Validate(validationdata, ExpressionType.None);
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// Context key for the duplicate-event dictionary. Because the dictionary lives in the
			// context, it outlives this call and collects every event validated with the same
			// context.
			const string CONTEXT_EVENTS_DEFINED = "Context_Defined_Events_List";
			bool result = true;
			ILanguageManager lm = DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager;
			CommandManager cmdMgr = null;
			// The command manager is only taken from the common language manager; with any other
			// manager cmdMgr stays null.
			if (lm is Jalnora.Common.Language.LanguageManager)
				cmdMgr = ((Jalnora.Common.Language.LanguageManager)lm).CommandMgr;
			
			IMethodInfo eventDef = null;
			bool standardEvent = false;
			string eventName = null;

			if (this.Name == null)
			{
				result = false;
				validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0279_ExpectingEventReservedWord);
			}
			if (this.EventName == null)
			{
				result = false;
				validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0253_ExpectingEventName);
			}
			else
			{
				bool unique = true;
				// A reserved word as the event name means a standard event of the current object's
				// type. Any other name node is validated as a property-assign expression instead.
				IParserReservedWord resWord = this.EventName as IParserReservedWord;
				if (resWord != null)
				{
					if (!lm.IsValidStandardEvent(validationdata.Info.CurrentObject.Type, resWord.Text))
					{
						validationdata.WriteError(resWord.Row, resWord.CharPosition, Messages.FormatSRC0241_UnknownStandardEvent(resWord.Text));
						result = false;
					}
					else
					{
						standardEvent = true;
						// When the standard event has a definition, its Unique flag and signature
						// are used; without one, unique stays true and eventDef stays null.
						CommandManager.EventDefinition evDef = cmdMgr.GetEventDefinition(validationdata.Info.CurrentObject.Type, NameHelper.GetName(this.EventName));
						if (evDef != null)
						{
							unique = evDef.Unique;
							eventDef = evDef.Signature;
						}
					}
				}
				else
				{
					result = this.EventName.Validate(validationdata, ExpressionType.PropertyAssign);
				}
#region Duplicated events
				Dictionary<string, List<ContextEventInfo>> definedEventsDict = null;
				// May contain many events with the same name, user defined or standard events   
				if (validationdata.Context.ContainsKey(CONTEXT_EVENTS_DEFINED))
				{
					definedEventsDict = validationdata.Context[CONTEXT_EVENTS_DEFINED] as Dictionary<string, List<ContextEventInfo>>;
				}
				else
				{
					definedEventsDict = new Dictionary<string, List<ContextEventInfo>>();
					validationdata.Context.Add(CONTEXT_EVENTS_DEFINED, definedEventsDict);
				}
				eventName = NameHelper.GetExpressionText(this.EventName);
				// Keys ignore case and surrounding blanks. A double-quoted name is rewritten in
				// single quotes, so "Start" and 'start' map to the same key.
				string eventKey = GetEventKey(eventName);
				List<ContextEventInfo> definedEvents = null;
				if (definedEventsDict.ContainsKey(eventKey))
				{
					definedEvents = definedEventsDict[eventKey];
				}
				else
				{
					definedEvents = new List<ContextEventInfo>();
					definedEventsDict.Add(eventKey, definedEvents);
				}
				// Each earlier entry whose environment overlaps is a conflict when either side is
				// unique. One error is written per conflicting entry, naming that entry's text and
				// row.
				foreach (ContextEventInfo definedEvent in definedEvents)
				{
					// If Environment flags are different, I can have the same event name.
					if ((definedEvent.Environment & validationdata.Info.Environment) != ParserEnvironments.None)						
						if (unique || definedEvent.IsUnique)     
						{                                        
							result = false;                      
							validationdata.WriteError(this.Row, this.CharPosition, Messages.FormatSRC0208_DuplicatedEvent(definedEvent.Name,	 definedEvent.Row));
						}
				}
				// The current event is recorded even when it was reported as a duplicate, so a
				// third definition reports both earlier ones.
				definedEvents.Add(new ContextEventInfo(eventName.Trim(), this.Row, validationdata.Info.Environment, unique));
#endregion
			}
			// Parentheses must come as a pair: a missing open one is reported when parameters or a
			// close one exist, and a missing close one is reported when parameters or an open one
			// exist.
			if (this.OpenParametersParenthesis == null)
			{
				if (this.Parameters != null || this.CloseParametersParenthesis != null)
				{
					result = false;
					validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0284_ExpectingOpenParenthesisForEventDefinition);
				}
			}
			if (this.CloseParametersParenthesis == null)
			{
				if (this.Parameters != null || this.OpenParametersParenthesis != null)
				{
					result = false;
					validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0282_ExpectingCloseParenthesisForEventDefinition);
				}
			}
			// A signature stored in the context under this key takes precedence over the
			// standard-event signature, and it is removed once used.
			bool eventDefFromCtx = validationdata.Context.ContainsKey("Context_Event_Definition");
			if (this.OpenParametersParenthesis != null || this.Parameters != null || this.CloseParametersParenthesis != null)
			{
				// Parameters are rejected unless the event name is an event-definition node or a
				// standard-event signature was found.
				if (!(this.EventName is IParserEventDefinition) && eventDef == null)
				{
					result = false;
					validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0285_ParametersOnlySupportedByControlEvents);
				}
			}
			IMethodInfo eventDef2 = eventDefFromCtx ? validationdata.Context["Context_Event_Definition"] as IMethodInfo : eventDef;
			// A null EventName forces false without calling the validator. Otherwise parameters
			// are validated even when no parentheses were written, possibly against a null
			// signature, and a failure lowers the result.
			result = this.EventName == null || !FunctionParametersValidator.ValidateParameters(this.EventName.ToString(), this.Row, this.CharPosition, this.Parameters, eventDef2, validationdata) ? false : result;
			if (eventDefFromCtx)
			{
				validationdata.Context.Remove("Context_Event_Definition");
			}
			#region "for each" command validation
			// For a 'for each' header, the first body item must carry the FOR token; otherwise an
			// error and two grammar example warnings are written.
			if (this.Name != null && this.Name.Token == ((int)TokensIds.FOREACH))
			{
				if (this.Body == null || this.Body[0] == null || this.Body[0].Token != ((int)TokensIds.FOR))
				{
					result = false;
					validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0280_ExpectingForClause);
					validationdata.WriteWarning(this.Row, this.CharPosition, Messages.SupportedGrammarExample);
					validationdata.WriteWarning(this.Row, this.CharPosition, Messages.CommandSyntax_Subgroup_Example); 
				}
			}
			#endregion
			
			if (this.Body != null)
			{
				// Body statements can read the event name and whether it is a standard event from
				// these context entries, which are removed right after, so they apply only to this
				// body.
				validationdata.Context.Add("Context_Event_Is_Standard", standardEvent);
				validationdata.Context.Add("Context_Event_Name", eventName);
				result = !this.Body.Validate(validationdata) ? false : result;
				validationdata.Context.Remove("Context_Event_Name");
				validationdata.Context.Remove("Context_Event_Is_Standard");
			}
			// A missing end marker is an error even when everything else passed.
			if (this.End == null)
			{
				result = false;
				validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0255_MissingEndEvent);
			}
			return result;
		}
		#endregion
		
		#region Tokenization methods
		
		/// <summary>
		/// The header parts come between the name and the body, in the order they are tokenized.
		/// </summary>
		public override string SerializeToText(IParserData validationdata)
		{
			StringBuilder result = new StringBuilder();
			if (this.Name != null)
				result.Append(this.Name.SerializeToText(validationdata));
			if (this.EventName != null)
				result.Append(this.EventName.SerializeToText(validationdata));
			if (this.OpenParametersParenthesis != null)
				result.Append(this.OpenParametersParenthesis.SerializeToText(validationdata));
			if (this.Parameters != null)
				result.Append(this.Parameters.SerializeToText(validationdata));
			if (this.CloseParametersParenthesis != null)
				result.Append(this.CloseParametersParenthesis.SerializeToText(validationdata));
			if (this.Key != null)
				result.Append(this.Key.SerializeToText(validationdata));
			if (this.Body != null)
				result.Append(this.Body.SerializeToText(validationdata));
			if (this.End != null)
				result.Append(this.End.SerializeToText(validationdata));
			return result.ToString();
		}

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			// Emits tokens for the parts in the same order SerializeToText writes them.
			this.Name.Tokenize(tokenhandler, validationdata);
			if (this.EventName != null)
				this.EventName.Tokenize(tokenhandler, validationdata);
			if (this.OpenParametersParenthesis != null)
				this.OpenParametersParenthesis.Tokenize(tokenhandler, validationdata);
			if (this.Parameters != null)
				this.Parameters.Tokenize(tokenhandler, validationdata);
			if (this.CloseParametersParenthesis != null)
				this.CloseParametersParenthesis.Tokenize(tokenhandler, validationdata);
			if (this.Key != null)
				this.Key.Tokenize(tokenhandler, validationdata);
			if (this.Body != null)
				this.Body.Tokenize(tokenhandler, validationdata);
			if (this.End != null)
				this.End.Tokenize(tokenhandler, validationdata);
		}

		/// <summary>
		/// Normalizes a name for the duplicate dictionary: it trims and lower-cases the name, and a
		/// leading double quote causes the first and last characters to be replaced by single
		/// quotes. For example "OnLoad" with quotes becomes 'onload'. Only the first character is
		/// checked, and the name must not be blank, because the first character is indexed
		/// directly.
		/// </summary>
		private string GetEventKey(string name)
		{
			string eventKey = name.Trim().ToLower();
			if (eventKey[0] == '\"')
			{
				eventKey = string.Format("'{0}'", eventKey.Substring(1, eventKey.Length - 2));
			}
			return eventKey;
		}
		#endregion

		#endregion
		
		#region Constructors

        public BLCommandEvent()
            : base()
        {
        }

		public BLCommandEvent(CommandEvent commandevent)
			: base(commandevent)
		{
            // Header parts are created by the factory from the serialized event, and each non-null
            // part is parented to this node.
            this.EventName = FactoryManager.Factory.CreateObject(commandevent.EventName);
            if (this.EventName != null)
                this.EventName.Parent = this;
            this.OpenParametersParenthesis = FactoryManager.Factory.CreateObject(commandevent.OpenParametersParenthesis);
            if (this.OpenParametersParenthesis != null)
                this.OpenParametersParenthesis.Parent = this;
            this.CloseParametersParenthesis = FactoryManager.Factory.CreateObject(commandevent.CloseParametersParenthesis);
            if (this.CloseParametersParenthesis != null)
                this.CloseParametersParenthesis.Parent = this;
            this.Key = FactoryManager.Factory.CreateObject(commandevent.Key);
            if (this.Key != null)
                this.Key.Parent = this;
		}
		
		internal BLCommandEvent(IParserCommandEvent commandevent)
			: base(commandevent)
		{
            // The copy constructor clones each header part without any cast, so a node of any type
            // is accepted.
            this.EventName = FactoryManager.Factory.Clone(commandevent.EventName);
            if (this.EventName != null)
                this.EventName.Parent = this;
            this.OpenParametersParenthesis = FactoryManager.Factory.Clone(commandevent.OpenParametersParenthesis);
            if (this.OpenParametersParenthesis != null)
                this.OpenParametersParenthesis.Parent = this;
            this.CloseParametersParenthesis = FactoryManager.Factory.Clone(commandevent.CloseParametersParenthesis);
            if (this.CloseParametersParenthesis != null)
                this.CloseParametersParenthesis.Parent = this;
            this.Key = FactoryManager.Factory.Clone(commandevent.Key);
            if (this.Key != null)
                this.Key.Parent = this;
		}
		#endregion

		#region Properties

		public IParserObjectBase EventName
		{
			get 
			{
				return m_EventName;
			}
			set 
			{
				m_EventName = value;
			}
		}
		
		public IParserObjectBase OpenParametersParenthesis
		{
			get 
			{
				return m_OpenParametersParenthesis;
			}
			set 
			{
				m_OpenParametersParenthesis = value;
			}
		}
		
		public IParserObjectBase CloseParametersParenthesis
		{
			get 
			{
				return m_CloseParametersParenthesis;
			}
			set 
			{
				m_CloseParametersParenthesis = value;
			}
		}
		
		public IParserObjectBase Key
		{
			get 
			{
				return m_Key;
			}
			set 
			{
				m_Key = value;
			}
		}
		#endregion
	}
}
