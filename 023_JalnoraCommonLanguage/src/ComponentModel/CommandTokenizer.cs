/*
 * Turns a stream of parser tokens into a Prolog-style list term built through
 * IReftypeStructureWrapper. SetToken filters and remaps each token, then PutToken appends a
 * t(Value, TokenId[, Row, Char]) cell at the current tail, and EndStructure closes the list with
 * []. The inner Context class carries state shared across tokens: the current object class, a
 * pending domain for enum lookups, and a stack that decides whether token text is normalized.
 * After a TRN token, a BaseTableResolver buffers object and part tokens and may replace them with
 * tokens naming the associated table; the buffered tokens are replayed through PutToken once the
 * resolver stops accepting input. Calls must follow source order, because LastToken, LastCommand,
 * the object class and the normalization stack all depend on earlier tokens.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Helpers;
using CaldaTro.Common.Interop;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Parser.Resolvers;
using CaldaTro.Common.Controls;
using Jalnora.Architecture.Common;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Parts;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Diagram;
using Jalnora.Common.Location;
using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Common.Language.Helpers;
using CaldaTro.Common.CustomTypes;
using System.Collections;
using Jalnora.Common.Language.Resources;
using CaldaTro.Common.Types;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Common.Language.Parser.v2.Helpers.Scopes;
using Jalnora.Common.Helpers.Dates;
using Jalnora.Common.Helpers.Cache;
using DateHelper = Jalnora.Common.Language.Parser.Helpers.DateHelper;

namespace Jalnora.Common.Language.ComponentModel
{
	/// <summary>
	/// Builds the list one token at a time; one instance serves one structure, since the tail
	/// pointer, the token history and Context carry over between calls.
	/// </summary>
	public class CommandTokenizer : IParserTokenizer
	{
		/// <summary>
		/// Initial value of the normalization flag in Context and the fixed answer of
		/// NormalizeText.
		/// </summary>
		private const bool DEFAULT_NORMALIZATION = true;
		/// <summary>
		/// Key read from Ctxt.TokenContext; when it maps to true under Vallevan, a TABLEIDX token
		/// is stored as BTN.
		/// </summary>
		internal const string TOKEN_CTXT_PARENT_IS_PEM	= "TOKEN_CTXT_PARENT_IS_PEM";

		#region constructors y propiedades

		public CommandTokenizer(ParserInfo info, IReftypeStructureWrapper startTkn)
			: this(info, startTkn, false)
		{
		}

		/// <summary>
		/// Per-tokenizer state used by SetToken, PutToken and GetNormalizedText; created once and
		/// never replaced.
		/// </summary>
		private Context m_Context = new Context();

		/// <summary>
		/// Unbound tail of the list being built; each accepted token binds it to a new cell and
		/// then moves to that cell's tail.
		/// </summary>
		private IReftypeStructureWrapper m_LocStr;
		private IReftypeStructureWrapper m_LocStr2;
		/// <summary>
		/// Outer tail and IgnorePosition, saved while a TABLEIDX value starting with '&lt;' sends
		/// writing into a nested list; both are restored when a token with negative charPos closes
		/// that list.
		/// </summary>
		private IReftypeStructureWrapper m_SaveLS;
		private bool m_SaveT2;

		/// <summary>
		/// PrologStructure and the initial tail both point at startTkn, so the list is written
		/// straight into the caller's structure. With ignorePosition true, every cell gets the
		/// two-argument t term without row and column.
		/// </summary>
		public CommandTokenizer(ParserInfo info, IReftypeStructureWrapper startTkn, bool ignorePosition)
		{
			Info = info;
			PrologStructure = startTkn;
			LocStr = startTkn;
			// UNKNOWN, so no history-based rule in SetToken matches before the first real token.
			LastToken = TokensIds.UNKNOWN;
			LastCommand = TokensIds.UNKNOWN;
			IgnorePosition = ignorePosition;
		}

		public ParserInfo Info { get; private set; }
		public IReftypeStructureWrapper PrologStructure { get; private set; }

		protected int ValTkn { get; set; }

		protected IReftypeStructureWrapper LocStr
		{
			get { return m_LocStr; }
			set { m_LocStr = value; }
		}

		protected bool IgnorePosition { get; set; }

		protected TokensIds LastCommand { get; set; }

		protected TokensIds LastToken { get; set; }

		/// <summary>
		/// Row and column of the token whose write failed; set at every failing return of PutToken.
		/// </summary>
		protected TextPosition ErrorPosition { get; set; }

		protected Context Ctxt
		{
			get { return m_Context; }
		}


		#endregion
		#region IParserTokenizer Members

		public virtual void SetContextProperty(string name, object value)
		{
		}

		public bool NormalizeText
		{
			get { return DEFAULT_NORMALIZATION; }
		}

		public bool SupportsRedundancy
		{
			get { return true; }
		}

		/// <summary>
		/// Per-token entry point: applies rules that depend on the previous token and command,
		/// updates the history, then hands off to PutToken. Tokens judged ignorable are passed on
		/// as NON_KEY, which PutToken drops without writing a cell.
		/// </summary>
		public virtual bool SetToken(int tokenId, int rowPos, int charPos, string text, int id)
		{
			TokensIds token	= (TokensIds)tokenId;

			// Inside a design prompt, a BTN that names a button control makes that control
			// generate its specification lines at this row.
			if (LastCommand == TokensIds.DESIGN_PROMPT && token == TokensIds.BTN)
			{
				IGxControl control = GxControlResolver.GetFirstControl(Info, text);

				if (control != null && control.Type == CaldaTro.Common.Types.RuntimeControlType.Button && control is ISpecifiableControl)
				{
					((ISpecifiableControl)control).GenerateSpecificationLines(rowPos);
				}
			}

			// A SCRIPT token right after one of these tokens switches normalization on, saving the
			// prior state, and is itself dropped.
			bool pushNormalization = token == TokensIds.SCRIPT && (LastToken == TokensIds.VAR_SPEC || LastToken == TokensIds.FAA_FUN ||
				LastToken == TokensIds.PAREN_OPEN || LastToken == TokensIds.PAREN_CLOSE || LastToken == TokensIds.OBJPRF ||
				LastToken == TokensIds.ELEM || LastToken == TokensIds.IF || LastToken == TokensIds.REL ||
				LastToken == TokensIds.PAREN_OPENM || LastToken == TokensIds.OR);

			if (pushNormalization)
				Ctxt.PushNormalizationRequirement();

			// Besides NON_KEY, these are dropped: SEL after SDT or OPT, VRB inside a REL command,
			// TEXT_BLOCK, a normalization-pushing SCRIPT, and IFON right after a parameter of
			// INSERT.
			bool ignore	= token == TokensIds.NON_KEY ||
				(token == TokensIds.SEL && (LastToken == TokensIds.SDT || LastToken == TokensIds.OPT)) ||
				(token == TokensIds.VRB && LastCommand == TokensIds.REL) ||
				pushNormalization || token == TokensIds.TEXT_BLOCK ||
				(token == TokensIds.IFON && LastCommand == TokensIds.INSERT && LastToken == TokensIds.PARM);
			
			// History uses the original token id, taken before the ignore remap, so a dropped
			// SCRIPT or SEL still counts as the last token; NON_KEY and TEXTO leave it unchanged.
			if (token != TokensIds.NON_KEY && token != TokensIds.TEXTO)
				LastToken = token;

			// An ignored token never becomes LastCommand, even when it is a command id.
			if (ignore)
				tokenId	= (int)TokensIds.NON_KEY;
			else if (TokensIdsManager.IsCommandId(token))
				LastCommand = token;

			// SCRIPT reports success even when PutToken fails.
			return PutToken(tokenId, rowPos, charPos, text, id) || token == TokensIds.SCRIPT;

		}

		private TokenResolver Resolver { get; set; } 

		/// <summary>
		/// Writes one token. It first offers the token to an active resolver, then runs a switch
		/// that may drop the token, start a resolver or rewrite it, then appends a list cell and
		/// fills its value according to the final token id. It returns false after setting
		/// ErrorPosition when a lookup or a structure write fails. FinishResolver also calls it to
		/// replay buffered tokens.
		/// </summary>
		protected virtual bool PutToken(int token, int rowPos, int charPos, string text, int id)
		{

			TokensIds tok	= (TokensIds)token;

			// A resolver that declines the token is replayed first, so its buffered tokens, or
			// their replacements, are written before the current one.
			if (Resolver != null)
			{
				if (Resolver.PutToken(token, id, rowPos, charPos, text))
					return true;

				if (!FinishResolver())
					return false;
			}


			switch (tok)
			{
				// These tokens are accepted and produce no list cell.
				case TokensIds.BMP:
				case TokensIds.TEXTO:
				case TokensIds.DESIGN_PROMPT:
				case TokensIds.NON_KEY:
				case TokensIds.PARM_ELS_PARAMETERS:
					return true;
				// Only sets the object class that later OBJ_SPEC, MODULE and DFT_GEN tokens use;
				// no cell is written.
				case TokensIds.OBJ_GUID_SPEC:
					Ctxt.SetClass(text, id);
					return true;
				case TokensIds.OBJ_SPEC:
				case TokensIds.BASETABLE:
					// Module references are dropped; a dropped BASETABLE also clears the class, so
					// the next reference starts without one.
					if (Ctxt.ObjClassGuid == KBObjectClasses.Module)
					{
						if (tok == TokensIds.BASETABLE)
							Ctxt.SetClass(Guid.Empty, 0);

						return true;
					}
					break;
				// A parameter without an id whose first colon is its last character is a prefix:
				// an in/out prefix keeps its text minus the colon, and another valid prefix is
				// dropped. Otherwise the text becomes an event name after ON and is dropped after
				// INSERT.
				case TokensIds.PARM:
					if (id == 0)
					{
						int idx = text.IndexOf(':');

						if (idx > 0 && idx == text.Length - 1)
						{
							if (ReservedWordManager.IsInoutPrefix(text))
							{
								text = text.Substring(0, (text.Length - 1));
							}
							else if (ReservedWordManager.IsValidPrefix(Info, text))
							{ 
								return true;
							}
						}
						else 
						{
							if (LastCommand == TokensIds.ON) //EVENT
							{
								text = TokenNormalizer.EventNameForSpec(text);
							}
							else if (LastCommand == TokensIds.INSERT) //IF ON Ignore the On
							{
								return true;
							}
						}
					}
					break;
				// Starts buffering base table references. The TRN token itself is still written
				// unless a procedure part is being parsed. Any earlier resolver was already
				// flushed above, because TRN is not among the tokens it accepts.
				case TokensIds.TRN:
					Resolver = new BaseTableResolver(Info.Model);
					if (Info.Type == ParserType.Procedure_Part)
						return true; //Proc part baseTable
					break;
				case TokensIds.MODULE:

					// For theme classes, the module is written as a string constant holding the
					// object's name in double quotes; an unknown id is an error.
					if(Ctxt.ObjClassGuid == ObjClass.ThemeClass)
					{
						KBObject obj = KBObject.Get(Info.Model, new EntityKey(Ctxt.ObjClassGuid, id));

						if (obj != null)
						{
							tok = TokensIds.STRING_CONST;
							text = string.Format("\"{0}\"", obj.Name);
						}
						else
						{
							ErrorPosition = new TextPosition(rowPos, charPos);
							return false;
						}
					}
					break;
				default:
					break;
			}

			// A negative charPos ends the nested list opened by a TABLEIDX value starting with
			// '<'. The nested tail gets [], and writing resumes at the saved outer tail with the
			// saved position setting.
			if (charPos < 0)
			{ //We dont support forward reference for definitions
				m_LocStr.PutAtom("[]");
				IgnorePosition = m_SaveT2;
				m_LocStr = m_SaveLS;
				return true;
			}

			ValTkn = 1;

			bool succeed = true;

			IReftypeStructureWrapper tokenIdArg, valueArg, rowArg, charArg, term;
			tokenIdArg	= valueArg = rowArg = charArg = term = null;

			// Each accepted token appends one list cell '.'(t(...), Tail) at the current tail and
			// moves m_LocStr to the new Tail. The term is t(Value, TokenId), or t(Value, TokenId,
			// Row, Char) unless IgnorePosition is set. valueArg is the Value slot and tokenIdArg the
			// token id.
			if (!((m_LocStr.PutFunction(".", 2) == false) || ((term = m_LocStr.GetFunctionArgument(1)) == null) || (m_LocStr = m_LocStr.GetFunctionArgument(2)) == null ||
				!term.PutFunction("t", IgnorePosition ? 2 : 4) || (valueArg = term.GetFunctionArgument(1)) == null || (tokenIdArg = term.GetFunctionArgument(2)) == null || (!IgnorePosition && ((rowArg = term.GetFunctionArgument(3)) == null || (charArg = term.GetFunctionArgument(4)) == null))))
			{
				ErrorPosition = new TextPosition(rowPos, charPos);
				return false;
			}

			switch (tok)
			{
				// A leading '!' is removed, so !"abc" is stored as "abc".
				case TokensIds.STRING_CONST:
					if (text[0] == '!')
						text	= text.Substring(1);
					break;
				// These cases rewrite the stored token id: CTX is stored as FILE, UDP as FOR_EACH
				// and LOCTABIDX as PARM.
				case TokensIds.CTX:
					tok	= TokensIds.FILE;
					break;
				case TokensIds.ORDER:
					// An ORDER token with no text gets the normalized keyword, so its value is
					// never empty.
					if (string.IsNullOrEmpty(text))
						text	= TokenNormalizer.Normalize("order", token, ExpressionType.Unspecified);
					break;
				case TokensIds.UDP:
					tok	= TokensIds.FOR_EACH;
					break;
				case TokensIds.LOCTABIDX:
					tok	= TokensIds.PARM;
					break;
				case TokensIds.OBJ_SPEC:
				case TokensIds.DFT_GEN:
					// A positive id is resolved in the current context class. A missing object
					// becomes a PARM holding its referenced name in single quotes, a found object
					// uses its qualified name, and no object at all is an error. Without an id,
					// the text is kept and stored as a PARM.
					if (id > 0)
					{
						KBObject obj = null;

						Guid objClass = Ctxt.ObjClassGuid;

						if ((obj = Jalnora.Architecture.Common.Objects.KBObject.Get(Info.Model, new EntityKey(objClass, id))) != null)
						{
							if (obj is MissingKBObject)
							{
								tok = TokensIds.PARM;
								text = string.Format("'{0}'", ((MissingKBObject)obj).ReferencedName);
							}
							else
							{
								text = obj.SignificantQualifiedName();
							}
						}
						else
						{
							ErrorPosition = new TextPosition(rowPos, charPos);
							return false;
						}
					}
					else
					{
						tok	= TokensIds.PARM;
					}
					break;
				case TokensIds.TABLEIDX:
					if (LanguageManager.IsVallevan && Ctxt.TokenContext != null && Ctxt.TokenContext.ContainsKey(TOKEN_CTXT_PARENT_IS_PEM) && (bool)Ctxt.TokenContext[TOKEN_CTXT_PARENT_IS_PEM])
					{
						tok = TokensIds.BTN;
					}
					break;
				default :
					break;
			}

			// Runs on the final token id, after the remaps above, and also updates the Context
			// normalization stack.
			text = Ctxt.GetNormalizedText(tok, text);
			
			// The stored token id is the remapped one; row and column are written only when
			// positions are kept.
			if (!((tokenIdArg.PutInt((int)tok) == true) && (IgnorePosition || ((rowArg.PutInt(rowPos) == true) && (charArg.PutInt(charPos) == true)))))
			{
				ErrorPosition = new TextPosition(rowPos, charPos);
				return false;
			}

			// From here the Value slot is filled according to the token id; a command id not
			// matched by an earlier branch leaves it unbound.
			if (tok == TokensIds.BCOLUMN || tok == TokensIds.BTN_ID_GEN)
			{
				succeed = valueArg.PutInt(id);
				// The domain is held until the next normalized token, where a PARM text is mapped
				// to the matching enum value name.
				if (tok == TokensIds.BTN_ID_GEN)
					Ctxt.Domain = CaldaTro.Common.Objects.Domain.Get(Info.Model, id);
			}
			else if (tok == TokensIds.VAR_SPEC && text[0] == '<')
			{
				// A VAR_SPEC text starting with '<' is replaced by the name of the variable
				// definition with this id.
				Variable kb = CaldaTro.Common.Parser.Helpers.VariablesHelper.GetDefinitionById(Info, id);
				succeed = valueArg.PutText(kb.Name);
			}
			else if (tok == TokensIds.TABLEIDX && text[0] == '<')
			{
				// Opens a nested list in the Value slot. Later tokens are written there without
				// positions until one with negative charPos restores the outer tail.
				m_SaveLS = m_LocStr;
				m_LocStr = m_LocStr2 = valueArg;
				m_SaveT2 = IgnorePosition;
				IgnorePosition = true;
				return true;
			}
			else if (tok == TokensIds.VAR_SPEC || tok == TokensIds.TABLEIDX)
			{
				// Drops the first character and a trailing '('; for example, "xAb(" has length 4
				// and becomes Substring(1, 2), which is "Ab".
				bool endWithParentheis = text[text.Length - 1] == '('; 
				succeed = valueArg.PutText(text.Substring(1, text.Length - (endWithParentheis ? 2 : 1)));
			}
			else if (tok == TokensIds.BTN)
			{
				// A button with a positive id is stored by id, otherwise by its text.
				if (id > 0)
					succeed	= valueArg.PutInt(id);
				else
					succeed	= valueArg.PutText(text);
			}
			else if (tok == TokensIds.BASETABLE)
			{
				succeed	= valueArg.PutInt(id);
			}
			else if (tok == TokensIds.MODULE)
			{
				IReftypeStructureWrapper classId	= null;
				IReftypeStructureWrapper moduleId	= null;
				// Stored as i(ClassShort, module Guid string); a missing module or a failed write
				// is an error.
				KBObject module	= Jalnora.Architecture.Common.Objects.KBObject.Get(Info.Model, new EntityKey(Ctxt.ObjClassGuid, id));

				if ((module == null) || (valueArg.PutFunction("i", 2) == false) || ((classId = valueArg.GetFunctionArgument(1)) == null) ||
					(moduleId = valueArg.GetFunctionArgument(2)) == null || (classId.PutInt(Ctxt.ObjClassShort) == false) ||
					(moduleId.PutText(module.Guid.ToString()) == false))
				{
					ErrorPosition	= new TextPosition(rowPos, charPos);
					return false;
				}
			}
			else if (tok == TokensIds.OBJ_SPEC || tok == TokensIds.DFT_GEN)
			{
				IReftypeStructureWrapper clsItem	= null;
				IReftypeStructureWrapper obj = null;

				// Stored as o(ClassShort, name), using the text resolved in the earlier switch.
				if ((valueArg.PutFunction("o", 2) == false) || ((clsItem = valueArg.GetFunctionArgument(1)) == null) ||
					(obj = valueArg.GetFunctionArgument(2)) == null || (clsItem.PutInt(Ctxt.ObjClassShort) == false) ||
					(obj.PutText(text) == false))
				{
					ErrorPosition	= new TextPosition(rowPos, charPos);
					return false;
				}
			}
			else if (tok == TokensIds.DOTTED_REFERENCE)
			{
				// generacion segun definition
				string keyToProlog = StructureInfoProvider.GetKeyToProlog(Info.Model, StructureTypeReference.DeserializeFromString(text));
				// The key string is read as nested brackets of integers and written as Prolog
				// lists. A '[' starts a cell. Each ',' or ']' puts the number parsed since the
				// last delimiter into the current head. A ',' opens the next cell in the tail, and
				// a ']' closes the list with [] and returns to the level pushed at its '['. For
				// example, "[1,2]" becomes '.'(1, '.'(2, [])). An empty slot is accepted before a
				// ']' or before a ',' that follows a ']'.
				Stack<IReftypeStructureWrapper> stack = new Stack<IReftypeStructureWrapper>();
				IReftypeStructureWrapper item = null;
				succeed = true;
				int startPos = 0;

				for (int i = 0; i < keyToProlog.Length; i++)
				{
					if (keyToProlog[i] == '[')
					{
						stack.Push(valueArg);
						// The first '[' fills valueArg itself; deeper levels descend into the head
						// of the current cell.
						if (stack.Count > 1)
						{
							valueArg = valueArg.GetFunctionArgument(1);
						}
						succeed = valueArg.PutFunction(".", 2);
						startPos = i + 1;
					}
					else if (keyToProlog[i] == ']' || keyToProlog[i] == ',')
					{
						int num = 0;
						succeed = (startPos == i && (keyToProlog[i] == ']' || (i > 0 && keyToProlog[i - 1] == ']'))) ||
							((item = valueArg.GetFunctionArgument(1)) != null && int.TryParse(keyToProlog.Substring(startPos, i - startPos), out num) && item.PutInt(num));
						if (succeed)
						{
							if (keyToProlog[i] == ',')
							{
								valueArg = valueArg.GetFunctionArgument(2);
								succeed = valueArg != null && valueArg.PutFunction(".", 2);
							}
							else
							{
								valueArg = valueArg.GetFunctionArgument(2);
								succeed = valueArg != null && valueArg.PutAtom("[]");
								valueArg = stack.Pop();
							}
						}
						startPos = i + 1;
					}

					if (!succeed)
					{
						ErrorPosition = new TextPosition(rowPos, charPos);
						return false;
					}
				}
				// end
			}
			else if (tok == TokensIds.DATE)
			{
				IReftypeStructureWrapper item = null;
				bool isOk = true;
				IReftypeStructureWrapper savedObj = valueArg;
				isOk = valueArg.PutFunction(".", 2);
				
				// The text minus its first and last characters is split into year, month and day,
				// and the returned remainder is parsed as a time. Time parts are added only up to
				// the last nonzero one: 10:30:00 gives [Y, M, D, 10, 30], 00:00:05 gives [Y, M, D,
				// 0, 0, 5], and midnight gives [Y, M, D].
				string date = text.Substring(1, (text.Length - 2));
				short year, month, day;
				date = DateHelper.ToYMD(date, Info.Model.GetAs<GxModel>(), out year, out month, out day);
				
				List<short> parts = new List<short>();
				parts.Add(year);
				parts.Add(month);
				parts.Add(day);

				short hour, minute, second;
				hour = minute = second = 0;

				if (!string.IsNullOrEmpty(date) && ParserDateHelper.ToTime(date, out hour, out minute, out second) != -1)
				{
					if ((hour > 0) || (minute > 0) || (second > 0))
					{
						parts.Add(hour);
					}
					if ((minute > 0) || (second > 0))
					{
						parts.Add(minute);
					}
					if (second > 0)
					{
						parts.Add(second);
					}
				}

				// Each part goes into the head of a cell; a new cell is opened in the tail only
				// when another part follows, and the last tail gets [] below.
				for (int i = 0; i < parts.Count; i++)
				{
					item = valueArg.GetFunctionArgument(1);
					isOk = item != null && item.PutInt(parts[i]);
					if (!isOk)
					{
						ErrorPosition = new TextPosition(rowPos, charPos);
						return false;
					}
					if (i + 1 < parts.Count)
					{
						valueArg = valueArg.GetFunctionArgument(2);
						isOk = valueArg != null && valueArg.PutFunction(".", 2);
					}
				}

				valueArg = valueArg.GetFunctionArgument(2);
				succeed = valueArg != null && valueArg.PutAtom("[]");
				// Returns valueArg to the Value slot after walking down the list.
				valueArg = savedObj;
			}
			else if (!TokensIdsManager.IsCommandId(tok))
			{
				// Any other non-command token stores its text, with null stored as an empty
				// string.
				succeed	= valueArg.PutText((text == null) ? string.Empty : text);
			}

			if (!succeed)
			{
				ErrorPosition = new TextPosition(rowPos, charPos);
			}
			return succeed;
		}

		/// <summary>
		/// Clears Resolver before replaying, so replayed tokens take the normal path of PutToken
		/// instead of going back into the resolver. Stops at the first token that fails to write.
		/// </summary>
		protected bool FinishResolver()
		{
			if (Resolver != null)
			{
				TokenResolver res = Resolver;
				Resolver = null;

				foreach (TokenData data in res.Tokens)
				{
					if (!PutToken(data.Token, data.RowPosition, data.CharPosition, data.Text, data.Id))
						return false;
				}
			}
			return true;
		}

		public virtual bool EndStructure()
		{
			// Replays any tokens still held by the resolver, then closes the list at the current tail.
			return FinishResolver() && m_LocStr.PutAtom("[]");
		}

		#endregion

		#region inner classes

		/// <summary>
		/// Holds the object class in both Guid and short form, a domain awaiting enum mapping, and
		/// the normalization flag with its stack of saved values.
		/// </summary>
		public class Context
		{
			internal Dictionary<string, object> TokenContext { get; set; }

			private Guid m_ObjClass;

			private int m_ObjClassId = -1;

			/// <summary>
			/// Setting either form derives the other through ObjClass, and m_setting stops that
			/// derived assignment from converting back. An unknown short id yields Guid.Empty, and
			/// an unknown Guid yields -1.
			/// </summary>
			public int ObjClassShort
			{
				get { return m_ObjClassId; }

				set
				{
					m_ObjClassId = value;

					if (!m_setting)
					{
						m_setting = true;

						Guid gui;

						if (ObjClass.TryFromShortObjClass(value, out gui))
							ObjClassGuid = gui;
						else
							ObjClassGuid = Guid.Empty;

						m_setting = false;
					}
				}
			}

			public Guid ObjClassGuid
			{
				get { return m_ObjClass; }

				set
				{
					m_ObjClass = value;

					if (!m_setting)
					{
						m_setting = true;

						int id;

						if (ObjClass.TryToShortObjClass(value, out id))
							ObjClassShort = id;
						else
							ObjClassShort = -1;

						m_setting = false;
					}
				}
			}

			/// <summary>
			/// Sets both forms exactly as given, with no conversion between them.
			/// </summary>
			internal void SetClass(Guid clsGuid, int clsId)
			{
				m_setting = true;
				ObjClassGuid = clsGuid;
				ObjClassShort = clsId;
				m_setting = false;
			}

			/// <summary>
			/// With no Guid text, only the short id is set and the Guid is derived from it. Tokens
			/// that BaseTableResolver generates have null Text, so they take this path.
			/// </summary>
			public void SetClass(string clsGuid, int clsId)
			{
				if (string.IsNullOrEmpty(clsGuid))
				{
					ObjClassShort = clsId;
					return;
				}

				SetClass(new Guid(clsGuid), clsId);
			}

			bool m_setting = false;
			public Domain Domain;

			private Stack<bool> m_RequiresNormalizationStack	= new Stack<bool>();
			bool m_RequiresNormalization	= DEFAULT_NORMALIZATION;
			
			/// <summary>
			/// For a missing object with an inner reference, class, id and name come from that
			/// reference. Without one, the token becomes PARM with id 0 and the name in single
			/// quotes. For other objects only the name is set, and clsId and objId keep their
			/// values.
			/// </summary>
			public static TokensIds GetObjectInfo(KBObject obj, ref int clsId, ref int objId, ref string name, TokensIds currentToken)
			{
				TokensIds token	= currentToken;
				MissingKBObject missing = obj as MissingKBObject;
				if(missing != null)
				{
					if (missing.InnerReference != null)
					{
						clsId = ObjClass.ToShortObjClass(missing.InnerReference.EntityKey.Type);
						objId = missing.InnerReference.EntityKey.Id;
						name = missing.InnerReference.GetName(obj.Model);
					}
					else
					{
						token = TokensIds.PARM;
						objId = 0;
						name = string.Format("'{0}'", missing.ReferencedName);
					}
				}
				else
				{
					name = obj.SignificantQualifiedName();
				}

				return token;
			}

			/// <summary>
			/// While normalization is off, PARM, VRB and BASETABLE keep that state, FAA_FUN gets a
			/// trailing '(' if it lacks one, and any other token restores the saved state from the
			/// stack.
			/// </summary>
			public string GetNormalizedText(TokensIds tokenId, string text)
			{
				if (!m_RequiresNormalization)
				{
					switch (tokenId)
					{
						case TokensIds.PARM:
						case TokensIds.VRB:
						case TokensIds.BASETABLE:
							break;
						case TokensIds.FAA_FUN:
							if (text[text.Length - 1] != '(')
								text	= text + '(';
							break;
						default:
							if(m_RequiresNormalizationStack.Count > 0)
								m_RequiresNormalization	= m_RequiresNormalizationStack.Pop();

							break;

					}
				}

				// SCRIPT saves the state and turns normalization on. An FAA_FUN ending in '('
				// saves the current state, and VRB restores the saved one. SQLSTMT under Vallevan
				// saves the state and turns normalization off. The text is normalized only if the
				// resulting flag is on.
				switch (tokenId)
				{
					case TokensIds.SCRIPT:
						PushNormalizationRequirement();
						break;
					case TokensIds.FAA_FUN:
						if (text[text.Length - 1] == '(')
							m_RequiresNormalizationStack.Push(m_RequiresNormalization);
						break;
					case TokensIds.VRB:
						m_RequiresNormalization	= m_RequiresNormalizationStack.Pop();
						break;
					case TokensIds.SQLSTMT:
						if (LanguageManager.IsVallevan)
						{
							m_RequiresNormalizationStack.Push(m_RequiresNormalization);
							m_RequiresNormalization = false;
						}
						break;
				}

				if (m_RequiresNormalization)
					text	= FixNormalizedText(tokenId, text);

				return text;
			}

			/// <summary>
			/// A dropped SCRIPT still pushes the normalization state, just as GetNormalizedText
			/// does for a written one.
			/// </summary>
			public void SetIgnoredToken(TokensIds tokenId)
			{
				if (tokenId == TokensIds.SCRIPT)
					PushNormalizationRequirement();
			}

			/// <summary>
			/// Saves the current flag and turns normalization on; a later pop in GetNormalizedText
			/// undoes it.
			/// </summary>
			internal void PushNormalizationRequirement()
			{
				m_RequiresNormalizationStack.Push(m_RequiresNormalization);
				m_RequiresNormalization	= true;
			}

			/// <summary>
			/// Empty or null text is returned unchanged. A pending Domain is consumed by the first
			/// non-BASETABLE token normalized after it, and only a PARM whose text matches an enum
			/// value is replaced by that value's name.
			/// </summary>
			string FixNormalizedText(TokensIds token, string text)
			{
				if (!string.IsNullOrEmpty(text))
				{
					text	= TokenNormalizer.Normalize(text, (int)token, ExpressionType.Unspecified);

					if(Domain != null && token != TokensIds.BASETABLE)
					{
						if (token == TokensIds.PARM)
						{
							EnumValue v = Domain.GetEnumValue(text);
							if (v != null)
								text = v.Name;
						}
						Domain	= null;
					}
				}

				return text;
			}
		}

		/// <summary>
		/// A token as held by a resolver; Text is stored through StringCache.Get, and null stays
		/// null.
		/// </summary>
		class TokenData
		{
			public int Token { get; set; }
			public int Id { get; set; }
			public int RowPosition { get; set; }
			public int CharPosition { get; set; }

			private string m_Text;
			public string Text
			{
				get { return m_Text; }
				set { m_Text = value == null ? null : StringCache.Get(value); }
			}
		}

		/// <summary>
		/// Buffers the tokens PutToken offers to it. Once its PutToken returns false, buffering
		/// ends and Tokens is replayed in order.
		/// </summary>
		abstract class TokenResolver
		{
			protected TokenResolver(KBModel model)
			{
				Model = model;
			}

			public abstract bool IsHandled(int token);
			public abstract bool PutToken(int token, int id, int rowPos, int charPos, string text);
			public abstract IEnumerable<TokenData> Tokens { get; }
			
			protected KBModel Model { get; private set; }
		}

		/// <summary>
		/// Collects an object reference after TRN: a class Guid token, an object token, and
		/// optional part and level ids. When the reference names a Transaction, it is replaced by
		/// tokens naming the table of the root level or of the referenced level.
		/// </summary>
		class BaseTableResolver : TokenResolver
		{
			public BaseTableResolver(KBModel model)
				: base(model)
			{
				CacheTokens = new List<TokenData>();
				TokenList = new List<TokenData>();
			}

			private List<TokenData> CacheTokens { get; set; }
			private List<TokenData> TokenList { get; set; }

			private EntityKey LastObjectKey { get; set; }
			private string LastObjectPartId { get; set; }
			private string LastObjectReferenceId { get; set; }

			public override bool IsHandled(int token)
			{
				return (token == (int)TokensIds.OBJ_GUID_SPEC || token == (int)TokensIds.OBJ_SPEC || token == (int)TokensIds.ATT_FORMULA_NAME || token == (int)TokensIds.NON_KEY
					|| token == (int)TokensIds.PARENT_PART_ID || token == (int)TokensIds.PARENT_PART_REFERENCE_ID);
			}

			public override bool PutToken(int token, int id, int rowPos, int charPos, string text)
			{
				// NON_KEY is swallowed: it is neither buffered nor replayed.
				if (token == (int)TokensIds.NON_KEY)
					return true;

				bool handled = true;
				TokenData tokenData = new TokenData()
				{
					Token = token,
					Id = id,
					RowPosition = rowPos,
					CharPosition = charPos,
					Text = text
				};
				switch (token)
				{
					case (int)TokensIds.OBJ_GUID_SPEC:
						CacheTokens.Add(tokenData);
						break;
					case (int)TokensIds.OBJ_SPEC:
						// An OBJ_SPEC is kept only right after an OBJ_GUID_SPEC, whose id gives
						// the short class for the object key; otherwise it ends buffering.
						if (CacheTokens.Count < 1 || CacheTokens[CacheTokens.Count - 1].Token != (int)TokensIds.OBJ_GUID_SPEC)
						{
							handled = false;
						}
						else
						{
							TokenData lastData = CacheTokens[CacheTokens.Count - 1];
							CacheTokens.Add(tokenData);
							LastObjectKey = new EntityKey(ObjClass.FromShortObjClass(lastData.Id), id);
						}
						break;
					case (int)TokensIds.PARENT_PART_ID:
						CacheTokens.Add(tokenData);
						LastObjectPartId = tokenData.Text;
						break;
					case (int)TokensIds.PARENT_PART_REFERENCE_ID:
						CacheTokens.Add(tokenData);
						LastObjectReferenceId = tokenData.Text;
						break;
					// A formula name triggers conversion of the buffered reference and is kept
					// after the result.
					case (int)TokensIds.ATT_FORMULA_NAME:
						GenerateTableReference();
						TokenList.Add(tokenData);
						break;
					case (int)TokensIds.BASETABLE: // Not work for inner tables (ej: 'BaseTable.2.Name' en metodos)
						CacheTokens.Add(tokenData);
						break;
					// Any other token converts what was buffered and ends buffering; the tokenizer
					// then writes the token itself normally.
					default:
						GenerateTableReference();
						handled = false;
						break;
				}
				return handled;
			}

			/// <summary>
			/// Converted or flushed tokens come first, then anything still in the cache, so source
			/// order is kept.
			/// </summary>
			public override IEnumerable<TokenData> Tokens
			{
				get
				{
					foreach (TokenData data in TokenList)
						yield return data;
					foreach (TokenData data in CacheTokens)
						yield return data;
				}
			}

			/// <summary>
			/// Converts only a Transaction whose part id and level id are both set or both absent.
			/// No part means the root level's table; otherwise the level with the reference Guid in
			/// that part is used. If no table is found, the cached tokens are flushed unchanged.
			/// The cache and the last key are reset either way.
			/// </summary>
			private void GenerateTableReference()
			{
				bool generate = false;

				if(LastObjectKey != null)
				{
					Transaction trn = Jalnora.Architecture.Common.Objects.KBObject.Get(Model, LastObjectKey) as Transaction;
					if (trn != null && 
						(LastObjectPartId == null && LastObjectReferenceId == null ||
						LastObjectPartId != null && LastObjectReferenceId != null))
					{
						// Armar la referencia y generar los tokens
						EntityKey tableKey = null;
						if (LastObjectPartId == null)
						{
							tableKey = trn.Structure.Root.AssociatedTable.Key;
						}
						else
						{
							KBObjectPart part = null;
							if (trn.Parts.TryGetValue(new Guid(LastObjectPartId), out part) && part is IStructureItemProvider)
							{
								TransactionLevel row = ((IStructureItemProvider)part).GetItemByGuid(new Guid(LastObjectReferenceId)) as TransactionLevel;
								if (row != null)
									tableKey = row.AssociatedTable.Key;
							}

						}

						if (tableKey != null)
						{
							// CacheTokens is nonempty here, because LastObjectKey is set only
							// after an OBJ_GUID_SPEC was cached. On replay, this token sets the
							// context class from its short id, and the OBJ_SPEC that follows is
							// written as o(class, qualified table name).
							TokenList.Add(new TokenData()
							{
								Token = (int)TokensIds.OBJ_GUID_SPEC,
								Id = ObjClass.ToShortObjClass(tableKey.Type),
								RowPosition = CacheTokens[0].RowPosition,
								CharPosition = CacheTokens[0].CharPosition
							});
							TokenList.Add(new TokenData()
							{
								Token = (int)TokensIds.OBJ_SPEC,
								Id = tableKey.Id,
								RowPosition = CacheTokens[0].RowPosition,
								CharPosition = CacheTokens[0].CharPosition
							});
							generate = true;
						}
					}
				}

				if (!generate)
				{
					TokenList.AddRange(CacheTokens);
				}
				CacheTokens.Clear();
				LastObjectKey = null;
				LastObjectPartId = LastObjectReferenceId = null;
			}
		}
		#endregion
	}
	
}
