/*
 * Turns the lexer's tokens into the parser's node tree by recursive descent. ParseNodes picks the
 * top-level loop from the buffer type: ParseList with a rule, element or expression reader, or
 * ParseSource for events, subs and commands. All of these read expressions through the
 * ParseExpression precedence chain. Readers move the shared m_Position only through Take, and
 * m_AssignmentTarget decides what "=" means. Fail writes an error and throws SyntaxError to the
 * nearest list or body loop, which calls Recover and goes on at the next line.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Location;
using Jalnora.Common.Language.Resources;

namespace Jalnora.Common.Language.ParserV2
{
	/// <summary>
	/// Reads a source into the parser's data nodes, by the kind of buffer:
	/// <list type="bullet">
	/// <item>rules: <c>name(arguments) [if condition] [on events];</c> and <c>Attribute = expression [if condition];</c>, alone or under directives
	/// (<c>[web] { ... }</c>);</item>
	/// <item>events and procedure source: <c>Event name ... EndEvent</c>, <c>Sub 'name' ... EndSub</c>
	/// and the commands inside them (assignments, also +=, -=, *= and /=, calls, if/else/endif, do while/enddo,
	/// do case/case/otherwise/endcase, for &amp;i = a to b [step c]/endfor, for each/endfor with
	/// when duplicate/when none, new/endnew, do 'sub', and one-word commands), one command a
	/// line;</item>
	/// <item>data provider sources: elements <c>Name = expression [if condition]</c> and groups
	/// <c>Name [where/order lines] { elements }</c>;</item>
	/// <item>conditions and expressions: one expression a line or between semicolons.</item>
	/// </list>
	/// Each syntax error is written to the messages with its position; the parse goes on at the
	/// next line so that later errors are found too.
	/// </summary>
	internal class SourceParser
	{
		/// <summary>
		/// This token id marks nodes that carry no language token; NoTokenId is the same value
		/// typed as TokensIds.
		/// </summary>
		const int NoToken = -1;

		/// <summary>
		/// Reading ends on an EndOfSource token, which Take never moves past, so once it is reached
		/// every further read returns it.
		/// </summary>
		readonly IList<SourceToken> m_Tokens;
		/// <summary>
		/// This holds the blanks and comments before the first token, or null; Parse puts them
		/// first in the list as a Blank node.
		/// </summary>
		readonly string m_Leading;
		readonly ParserType m_Type;
		readonly OutputMessages m_Messages;
		/// <summary>
		/// Given a token's offset and text, this returns the text a word node stores; when it is
		/// null the token text is kept, and symbols never pass through it.
		/// </summary>
		readonly Func<int, string, string> m_Restore;
		/// <summary>
		/// This is the index of Current in m_Tokens, and only Take changes it.
		/// </summary>
		int m_Position;

		/// <summary>
		/// Thrown to leave a command that cannot be read; the error is already written.
		/// </summary>
		class SyntaxError : Exception { }

		public SourceParser(IEnumerable<string> lines, ParserType type, OutputMessages messages, Func<int, string, string> restore)
		{
			SourceLexer lexer = new SourceLexer(lines);
			m_Tokens = lexer.Tokens;
			m_Leading = lexer.Leading;
			m_Type = type;
			m_Messages = messages;
			m_Restore = restore;
		}

		SourceToken Current { get { return m_Tokens[m_Position]; } }

		/// <summary>
		/// One token of lookahead is clamped to the last token, so at the end of the source Next
		/// repeats that token instead of throwing.
		/// </summary>
		SourceToken Next { get { return m_Tokens[Math.Min(m_Position + 1, m_Tokens.Count - 1)]; } }

		/// <summary>
		/// The nodes of the source; null when the buffer type has no grammar here. The blanks and
		/// comments before the first word are a Blank node first in the list; those after a word
		/// are its Blanks.
		/// </summary>
		public ObjectBaseCollection Parse()
		{
			ObjectBaseCollection nodes = ParseNodes();
			// The leading Blank is added only when a grammar ran, and always at row 1, column 1.
			if (nodes != null && m_Leading != null)
				nodes.Insert(0, new Blank { Text = m_Leading, Row = 1, CharPosition = 1, Token = (int)TokensIds.BLANK });
			return nodes;
		}

		ObjectBaseCollection ParseNodes()
		{
			// Several buffer types share one grammar; an unknown type writes SRC0004 and yields
			// null, which Parse passes on.
			switch (m_Type)
			{
				case ParserType.Rule:
				case ParserType.Rules:
				case ParserType.RulesSD:
				case ParserType.ConditionalRule:
					return ParseList(ParseRuleOrBlock);
				case ParserType.Events:
				case ParserType.EventsSD:
				case ParserType.EventsParser:
				case ParserType.TransactionEventsParser:
				// the devices pattern tokenizes a panel's events with it to find their names
				case ParserType.UrlObject:
					// These buffers accept only Event and Sub blocks at the top level, so a stray
					// command is reported with SRC0086 and its line is skipped.
					return ParseSource(false);
				case ParserType.Source:
				case ParserType.SourceParser:
				case ParserType.Event:
				case ParserType.Procedure:
				case ParserType.Edits:
				case ParserType.Trigger:
				case ParserType.Validation:
				case ParserType.Commands:
				case ParserType.CommandLineParser:
					// These buffers also accept commands outside any event or sub.
					return ParseSource(true);
				case ParserType.DataProvider:
				case ParserType.DataProviderSource:
					return ParseList(ParseElement);
				case ParserType.Condition:
				case ParserType.Conditions:
				case ParserType.ConditionsSD:
				case ParserType.ConditionSentence:
				case ParserType.ConditionsParser:
				case ParserType.Expression:
				case ParserType.Expressions:
				case ParserType.ExpressionFormula:
				case ParserType.ArithmethicExpression:
				case ParserType.Formula:
					return ParseList(ParseExpressionSentence);
				default:
					m_Messages.Add(new OutputError(Messages.FormatSRC0004_UnknownBufferType(m_Type)));
					return null;
			}
		}

		#region Sources

		/// <summary>
		/// Reads items of one kind until the end of the source. A failing item is dropped: Recover
		/// skips the rest of its line and the loop resumes at the next one, so one error never
		/// stops the parse.
		/// </summary>
		ObjectBaseCollection ParseList(Func<ObjectBase> item)
		{
			ObjectBaseCollection result = new ObjectBaseCollection();
			while (SkipLineEnds())
			{
				try
				{
					result.Add(item());
				}
				catch (SyntaxError)
				{
					Recover();
				}
			}
			return result;
		}

		ObjectBaseCollection ParseSource(bool codeOutsideEvents)
		{
			ObjectBaseCollection result = new ObjectBaseCollection();
			while (SkipLineEnds())
			{
				try
				{
					if (Current.Is("event"))
						result.Add(ParseEvent());
					else if (Current.Is("sub"))
						result.Add(ParseSubroutine());
					else if (codeOutsideEvents)
						result.Add(ParseCommand());
					else
						Fail(Current, Messages.SRC0086_CodeMustBeInsideEventOrSub);
				}
				catch (SyntaxError)
				{
					Recover();
				}
			}
			return result;
		}

		ObjectBase ParseEvent()
		{
			// An event is Event, then a string or a dotted or multi-word name, then optional
			// parameters, the body and EndEvent.
			CommandEvent ev = new CommandEvent();
			SourceToken start = Take();
			ev.Name = Reserved<ReservedWord>(start, TokensIds.DTEVT);
			SetPosition(ev, start, TokensIds.DTEVT);
			if (Current.Kind == SourceTokenKind.String)
				ev.EventName = StringConstant(Take());
			else if (Current.Kind == SourceTokenKind.Name)
				ev.EventName = DottedName(Take());
			else
				Fail(Current, Messages.SRC0065_MissedEventName);
			if (Current.IsSymbol("("))
			{
				ev.OpenParametersParenthesis = Punctuation(Take());
				ev.Parameters = ParseArguments();
				ev.CloseParametersParenthesis = Punctuation(Expect(")"));
			}
			EndOfCommand();
			ev.Body = ParseBody(Messages.SRC0080_MissedEnd, "endevent");
			// ParseBody returns only with Current on endevent, so this Take always consumes that
			// word.
			ev.End = Reserved<ReservedWord>(Take(), TokensIds.DTEEV);
			EndOfCommand();
			return ev;
		}

		ObjectBase ParseSubroutine()
		{
			Subroutine sub = new Subroutine();
			SourceToken start = Take();
			// The Sub word carries no token id; the subroutine's name is kept as its single
			// parameter.
			sub.Name = Reserved<WordCommand>(start, NoTokenId);
			SetPosition(sub, start, NoTokenId);
			if (Current.Kind != SourceTokenKind.String && Current.Kind != SourceTokenKind.Name)
				Fail(Current, Messages.SRC0066_MissedSubroutineName);
			// Fail above throws, so here Current is a String, stored as a string constant, or a
			// Name, stored as a word with its trailing blanks.
			sub.Parameters = new ObjectBaseCollection { Current.Kind == SourceTokenKind.String ? StringConstant(Take()) : Word<WordWithBlanks>(Take()) };
			EndOfCommand();
			sub.Body = ParseBody(Messages.SRC0062_MissedEndsub, "endsub");
			sub.End = Reserved<WordCommand>(Take(), NoTokenId);
			EndOfCommand();
			return sub;
		}

		/// <summary>
		/// Commands up to one of the closing words (left unread); a missing close is reported with
		/// missedMessage where the source ends.
		/// </summary>
		ObjectBaseCollection ParseBody(string missedMessage, params string[] closers)
		{
			// A body returns only at one of its own closers. At event, sub, endevent or endsub,
			// which close an enclosing level, or at the end of the source, Fail writes
			// missedMessage at that token and throws. The unfinished block is then dropped by the
			// caller's loop, and the return below is never reached.
			ObjectBaseCollection body = new ObjectBaseCollection();
			while (SkipLineEnds())
			{
				// The body's own closers are checked first, so an event body still ends normally
				// at its endevent.
				foreach (string closer in closers)
					if (Current.Is(closer))
						return body;
				if (Current.Is("event") || Current.Is("sub") || Current.Is("endevent") || Current.Is("endsub"))
					break;
				try
				{
					body.Add(ParseCommand());
				}
				catch (SyntaxError)
				{
					// A failing command inside a body loses only its line, and the rest of the
					// block is still read.
					Recover();
				}
			}
			Fail(Current, missedMessage);
			return body;
		}

		#endregion

		#region Commands

		/// <summary>
		/// Words that close a block; standing where no block of theirs is open they are an error.
		/// </summary>
		static readonly string[] s_Closers = { "endif", "enddo", "endcase", "endfor", "endnew", "endevent", "endsub" };

		/// <summary>
		/// Clauses of a for each that may stand on the lines after it.
		/// </summary>
		static readonly string[] s_ForEachClauses = { "where", "order", "defined", "unique", "using", "skip", "count", "blocking" };

		/// <summary>
		/// The ids of a for each's words (a command word of no id is invalid to the language).
		/// </summary>
		static readonly Dictionary<string, TokensIds> s_ForEachWords = new Dictionary<string, TokensIds>(StringComparer.OrdinalIgnoreCase)
		{
			{ "each", TokensIds.FOR_EACH }, { "where", TokensIds.TWHERE }, { "order", TokensIds.ORDER }, { "by", TokensIds.TBY },
			{ "defined", TokensIds.TDEFINEDBY }, { "using", TokensIds.TUSING }, { "blocking", TokensIds.BLOCKING },
			{ "count", TokensIds.TNCNT }, { "unique", TokensIds.KEYWORD }, { "skip", TokensIds.KEYWORD },
		};

		WordCommand ForEachWord(SourceToken token)
		{
			TokensIds id;
			// Words missing from s_ForEachWords get NoTokenId, while where becomes TWHERE and by
			// becomes TBY.
			return Reserved<WordCommand>(token, s_ForEachWords.TryGetValue(token.Text, out id) ? id : NoTokenId);
		}

		ObjectBase ParseCommand()
		{
			// The order of these checks matters. Forms that share a first word are told apart by
			// the next token: do while, do case and do with a string. Stray closers are rejected
			// before the one-word commands, and whatever is left is read as an expression.
			SourceToken start = Current;
			if (start.Is("if"))
				return ParseBlock(TokensIds.IF, Messages.SRC0057_MissedEndif, TokensIds.DTEIF, "endif", true);
			if (start.Is("do") && Next.Is("while"))
				return ParseDoWhile();
			if (start.Is("for"))
				return Next.Is("each") ? ParseForEach() : ParseFor();
			if (start.Is("do") && Next.Is("case"))
				return ParseDoCase();
			// new opens a block only when it stands alone on its line; followed by anything else
			// it is read as an expression.
			if (start.Is("new") && Next.Kind == SourceTokenKind.EndOfLine)
				return ParseBlock(TokensIds.DTNEW, Messages.SRC0064_MissedEndnew, TokensIds.DTENW, "endnew", false);
			if (start.Is("else"))
				return ParseWordCommand(TokensIds.DTELS);
			if (start.Is("otherwise"))
				return ParseWordCommand(TokensIds.DTOTH);
			if (start.Is("case"))
				return ParseCase();
			// For when duplicate and when none the id comes from the second word, which is stored
			// as the only parameter.
			if (start.Is("when") && (Next.Is("duplicate") || Next.Is("none")))
			{
				CommandLine when = new CommandLine();
				TokensIds id = Next.Is("none") ? TokensIds.DTWNO : TokensIds.DTWDU;
				when.Name = Reserved<WordCommand>(Take(), id);
				SetPosition(when, start, id);
				when.Parameters = new ObjectBaseCollection { Reserved<WordCommand>(Take(), NoTokenId) };
				EndOfCommand();
				return when;
			}
			if (start.Is("exit"))
			{
				CommandExit exit = new CommandExit();
				FillWord(exit, Take(), (int)TokensIds.EXITCMD);
				EndOfCommand();
				return exit;
			}
			if (start.Is("do") && Next.Kind == SourceTokenKind.String)
			{
				CommandLine call = new CommandLine();
				call.Name = Reserved<WordCommand>(Take(), TokensIds.DTDO);
				SetPosition(call, start, TokensIds.DTDO);
				call.Parameters = new ObjectBaseCollection { StringConstant(Take()) };
				EndOfCommand();
				return call;
			}
			// A closer that reaches this point has no open block of its kind, since a body would
			// have stopped on it, so a lone endif gives SRC0052.
			foreach (string closer in s_Closers)
				if (start.Is(closer))
					throw Fail(start, Messages.FormatSRC0052_UnexpectedCommand(start.Text));
			if (start.Is("return"))
				return ParseWordCommand(TokensIds.DTRET);
			// delete, commit, rollback and refresh are word commands only when no symbol follows;
			// delete(&x) or commit = 1 go on to be read as expressions.
			if (start.Is("delete") && Next.Kind != SourceTokenKind.Symbol)
				return ParseWordCommand(TokensIds.DTDEL);
			if ((start.Is("commit") || start.Is("rollback") || start.Is("refresh")) && Next.Kind != SourceTokenKind.Symbol)
				return ParseWordCommand(NoTokenId);

			ObjectBase expression;
			// While the left side is read, "=" ends the expression instead of comparing. For &a =
			// &b = 1 the target is &a; the flag is cleared in finally, so the right side then
			// parses as the comparison &b = 1.
			m_AssignmentTarget = true;
			try
			{
				expression = ParseExpression();
			}
			finally
			{
				m_AssignmentTarget = false;
			}
			// The compound forms take the same path, and the assignment is positioned at the first
			// token of its target.
			if (Current.IsSymbol("=") || Current.IsSymbol("+=") || Current.IsSymbol("-=") || Current.IsSymbol("*=") || Current.IsSymbol("/="))
			{
				Assignment assignment = new Assignment();
				assignment.Target = expression;
				assignment.OperatorSymbol = Symbol(Take());
				SetPosition(assignment, start, NoTokenId);
				if (AtEndOfCommand())
					Fail(Current, Messages.SRC0072_ExpectingExpressionForAssign);
				assignment.Expression = ParseExpression();
				EndOfCommand();
				return assignment;
			}
			// An expression stands alone as a command only as a call, a member access or a single
			// name, so &a + 1 on its own line fails with SRC0054 at its first token.
			if (expression is Function || expression is ObjectPEM || expression is AttributeName)
			{
				EndOfCommand();
				return AsCommand(expression);
			}
			throw Fail(start, Messages.FormatSRC0054_UnexpectedExpression(start.Text));
		}

		/// <summary>
		/// The commands written as a function call, by name: their command token, by which the language finds their
		/// definition (Commands.psx).
		/// </summary>
		static readonly Dictionary<string, TokensIds> s_FunctionCommands = new Dictionary<string, TokensIds>(StringComparer.OrdinalIgnoreCase) { { "msg", TokensIds.DTMSG }, { "call", TokensIds.DTCLL } };

		/// <summary>
		/// A call standing alone: a function call becomes a function command, anything else (a
		/// method call, a word command) stays as read.
		/// </summary>
		static ObjectBase AsCommand(ObjectBase expression)
		{
			// Method nodes and anything other than a function are returned as they are.
			Function function = expression as Function;
			if (function == null || function is Method)
				return expression;
			FunctionCommand command = new FunctionCommand();
			command.Name = function.Name;
			command.OpenParenthesis = function.OpenParenthesis;
			command.Parameters = function.Parameters;
			command.CloseParenthesis = function.CloseParenthesis;
			command.Row = function.Row;
			command.CharPosition = function.CharPosition;
			TokensIds id;
			// msg and call, matched without regard to case, get their command ids; any other name
			// keeps the function's token, which Call set to NoTokenId.
			command.Token = s_FunctionCommands.TryGetValue(((Word)function.Name).Text, out id) ? (int)id : function.Token;
			return command;
		}

		ObjectBase ParseWordCommand(TokensIds token)
		{
			// A one-word command must stand alone on its line, though a semicolon may close it.
			CommandLine command = new CommandLine();
			SourceToken start = Take();
			command.Name = Reserved<WordCommand>(start, token);
			SetPosition(command, start, token);
			EndOfCommand();
			return command;
		}

		ObjectBase ParseBlock(TokensIds token, string missedMessage, TokensIds endToken, string closer, bool needsCondition)
		{
			// This serves both if and new: the opening word, an optional expression, the body up
			// to the closer, then the closer with endToken.
			CommandBlock block = new CommandBlock();
			SourceToken start = Take();
			block.Name = Reserved<WordCommand>(start, token);
			SetPosition(block, start, token);
			// Fail throws here, so an empty Parameters list below occurs only for new.
			if (needsCondition && AtEndOfCommand())
				Fail(Current, Messages.SRC0098_ExpectingIfCondition);
			block.Parameters = AtEndOfCommand() ? new ObjectBaseCollection() : new ObjectBaseCollection { ParseExpression() };
			EndOfCommand();
			block.Body = ParseBody(missedMessage, closer);
			block.End = Reserved<WordCommand>(Take(), endToken);
			EndOfCommand();
			return block;
		}

		/// <summary>
		/// do case, then case lines each with the commands that follow it, an optional otherwise,
		/// and endcase. The first command must be a case.
		/// </summary>
		ObjectBase ParseDoCase()
		{
			// The case lines are not nested: each case, the commands under it and otherwise are
			// siblings in one flat body.
			CommandBlock block = new CommandBlock();
			SourceToken start = Take();
			block.Name = Reserved<WordCommand>(start, TokensIds.DTDO);
			SetPosition(block, start, TokensIds.DTDO);
			block.Parameters = new ObjectBaseCollection { Reserved<WordCommand>(Take(), TokensIds.DTCAS) };
			EndOfCommand();
			// Report does not throw, so a body that starts with something other than case is
			// reported as SRC0061 and reading goes on. SkipLineEnds also moves Current to the
			// first body token; at the end of the source it returns false, and ParseBody then
			// reports the missing endcase.
			if (SkipLineEnds() && !Current.Is("case") && !Current.Is("endcase"))
				Report(Current, Messages.SRC0061_MissedCase);
			block.Body = ParseBody(Messages.SRC0060_MissedEndcase, "endcase");
			block.End = Reserved<WordCommand>(Take(), TokensIds.DTECA);
			EndOfCommand();
			return block;
		}

		ObjectBase ParseCase()
		{
			CommandLine line = new CommandLine();
			SourceToken start = Take();
			line.Name = Reserved<WordCommand>(start, TokensIds.DTCAS);
			SetPosition(line, start, TokensIds.DTCAS);
			// m_AssignmentTarget is false here, so in case &x = 1 the "=" compares.
			if (AtEndOfCommand())
				Fail(Current, Messages.SRC0051_UnexpectedExpression);
			line.Parameters = new ObjectBaseCollection { ParseExpression() };
			EndOfCommand();
			return line;
		}

		ObjectBase ParseDoWhile()
		{
			CommandBlock block = new CommandBlock();
			SourceToken start = Take();
			block.Name = Reserved<WordCommand>(start, TokensIds.DTDO);
			SetPosition(block, start, TokensIds.DTDO);
			// The parameters are the while word, then the condition.
			block.Parameters = new ObjectBaseCollection { Reserved<WordCommand>(Take(), TokensIds.DTWHE), ParseExpression() };
			EndOfCommand();
			block.Body = ParseBody(Messages.SRC0058_MissedEnddo, "enddo");
			block.End = Reserved<WordCommand>(Take(), TokensIds.DTEDO);
			EndOfCommand();
			return block;
		}

		ObjectBase ParseFor()
		{
			// Both forms are stored as one flat parameter list. for &i = 1 to 10 step 2 gives [&i,
			// =, 1, to, 10, step, 2], and for &item in &list gives [&item, in, &list].
			CommandFor block = new CommandFor();
			SourceToken start = Take();
			block.Name = Reserved<WordCommand>(start, TokensIds.FOR);
			SetPosition(block, start, TokensIds.FOR);
			if (Current.Kind != SourceTokenKind.Variable)
				Fail(Current, Messages.SRC0070_ExpectingVariableAfterFor);
			ObjectBaseCollection parameters = new ObjectBaseCollection();
			parameters.Add(Variable(Take()));
			if (Current.IsSymbol("="))
			{
				parameters.Add(Symbol(Take()));
				parameters.Add(ParseExpression());
				if (!Current.Is("to"))
					Fail(Current, Messages.SRC0074_ExpectingToClauseInFor);
				parameters.Add(Reserved<WordCommand>(Take(), TokensIds.DTTO));
				parameters.Add(ParseExpression());
				if (Current.Is("step"))
				{
					parameters.Add(Reserved<WordCommand>(Take(), TokensIds.DTSTP));
					parameters.Add(ParseExpression());
				}
			}
			else if (Current.Is("in"))
			{
				parameters.Add(Reserved<WordCommand>(Take(), TokensIds.DTIN));
				parameters.Add(ParseExpression());
			}
			else
			{
				Fail(Current, Messages.SRC0074_ExpectingToClauseInFor);
			}
			block.Parameters = parameters;
			EndOfCommand();
			block.Body = ParseBody(Messages.SRC0059_MissedEndfor, "endfor");
			block.End = Reserved<WordCommand>(Take(), TokensIds.ENDFOR);
			EndOfCommand();
			return block;
		}

		ObjectBase ParseForEach()
		{
			CommandBlock block = new CommandBlock();
			SourceToken start = Take();
			block.Name = Reserved<WordCommand>(start, TokensIds.FOR_EACH);
			SetPosition(block, start, TokensIds.FOR_EACH);
			// for each and any expressions on its own line come first. Each following line that
			// starts with a clause word is appended to the same Parameters. The body starts at the
			// first line whose first word is not a clause word.
			ObjectBaseCollection parameters = new ObjectBaseCollection { ForEachWord(Take()) };
			while (!AtEndOfCommand())
				parameters.Add(ParseExpression());
			EndOfCommand();
			while (SkipLineEnds() && IsForEachClause(Current))
			{
				while (!AtEndOfCommand())
					parameters.Add(IsForEachClause(Current) || Current.Is("by") ? ForEachWord(Take()) : ParseExpression());
				EndOfCommand();
			}
			block.Parameters = parameters;
			block.Body = ParseBody(Messages.SRC0059_MissedEndfor, "endfor");
			block.End = Reserved<WordCommand>(Take(), TokensIds.ENDFOR);
			EndOfCommand();
			return block;
		}

		static bool IsForEachClause(SourceToken token)
		{
			// Each word is checked with Is, one clause at a time.
			foreach (string clause in s_ForEachClauses)
				if (token.Is(clause))
					return true;
			return false;
		}

		#endregion

		#region Data provider sources

		/// <summary>
		/// An element of a data provider source: <c>Name = expression [if condition]</c>, or a group
		/// <c>Name [clause lines: where, order ...] { elements }</c>.
		/// </summary>
		ObjectBase ParseElement()
		{
			SourceToken start = Current;
			// An element starts with a Name; an "=" after it makes a simple element, and anything
			// else makes a group.
			if (start.Kind != SourceTokenKind.Name)
				throw Fail(start, Messages.FormatSRC0054_UnexpectedExpression(start.Text));
			ElementName name = new ElementName();
			SetPosition(name, start, NoTokenId);
			name.Name = Word<AttributeName>(Take());

			if (Current.IsSymbol("="))
			{
				ElementSimple simple = new ElementSimple();
				simple.Name = name;
				SetPosition(simple, start, NoTokenId);
				simple.AssignOperator = Symbol(Take());
				if (AtEndOfCommand())
					Fail(Current, Messages.SRC0072_ExpectingExpressionForAssign);
				// The value is always one expression, and any if or where conditions follow it.
				simple.Value = new ObjectBaseCollection { ParseExpression() };
				simple.Conditions = ParseElementConditions();
				EndOfCommand();
				return simple;
			}

			ElementGroup group = new ElementGroup();
			group.Name = name;
			SetPosition(group, start, NoTokenId);
			group.Conditions = ParseElementConditions();
			// Without a { on the name's line the line must end. Clause lines may follow, using the
			// for each clause words, and their words go into Conditions with NoTokenId. The { may
			// then stand on a line of its own.
			if (!Current.IsSymbol("{"))
			{
				EndOfCommand();
				while (SkipLineEnds() && IsForEachClause(Current))
				{
					while (!AtEndOfCommand())
						group.Conditions.Add(IsForEachClause(Current) || Current.Is("by") ? Reserved<WordCommand>(Take(), NoTokenId) : ParseExpression());
					EndOfCommand();
				}
			}
			group.OpenGroup = Punctuation(Expect("{"));
			group.Body = new ObjectBaseCollection();
			// Elements inside a group recover one by one, so a bad element loses only its line.
			// Reaching the end of the source without } makes Expect fail, and the whole group is
			// dropped.
			while (SkipLineEnds() && !Current.IsSymbol("}"))
			{
				try
				{
					group.Body.Add(ParseElement());
				}
				catch (SyntaxError)
				{
					Recover();
				}
			}
			group.CloseGroup = Punctuation(Expect("}"));
			EndOfCommand();
			return group;
		}

		/// <summary>
		/// Conditions written on the element's own line: <c>if condition</c> or <c>where condition</c>.
		/// </summary>
		ObjectBaseCollection ParseElementConditions()
		{
			// Any number of if or where pairs may follow: Total = &t if &t > 0 gives [if, &t > 0].
			ObjectBaseCollection conditions = new ObjectBaseCollection();
			while (Current.Is("if") || Current.Is("where"))
			{
				conditions.Add(Reserved<WordCommand>(Take(), NoTokenId));
				conditions.Add(ParseExpression());
			}
			return conditions;
		}

		#endregion

		#region Rules and sentences

		/// <summary>
		/// A rule, or rules under directives: <c>[web] rule;</c> or <c>[web] [win] { rules }</c>.
		/// </summary>
		ObjectBase ParseRuleOrBlock()
		{
			// Without a leading [ the item is a plain rule.
			if (!Current.IsSymbol("["))
				return ParseRule();
			DirectiveBlock block = new DirectiveBlock();
			SetPosition(block, Current, NoTokenId);
			block.Directives = new ObjectBaseCollection();
			// Each directive must be exactly [name]. Its node takes the position of [, the text
			// [name] and the blanks after ]. Line ends between directives, and before the rule or
			// block, are skipped.
			while (Current.IsSymbol("["))
			{
				SourceToken open = Take();
				if (Current.Kind != SourceTokenKind.Name || !Next.IsSymbol("]"))
					throw Fail(Current, Messages.FormatSRC0054_UnexpectedExpression(Current.Text));
				SourceToken name = Take();
				SourceToken close = Take();
				Directive directive = new Directive();
				FillWord(directive, open, NoToken);
				directive.Text = "[" + name.Text + "]";
				directive.Blanks = Blanks(close);
				block.Directives.Add(directive);
				SkipLineEnds();
			}
			block.Content = new ObjectBaseCollection();
			// Rules in a { } block have no recovery of their own, so one bad rule throws out of
			// the whole block, which ParseList then drops.
			if (Current.IsSymbol("{"))
			{
				block.OpenBlock = Punctuation(Take());
				while (SkipLineEnds() && !Current.IsSymbol("}"))
					block.Content.Add(ParseRule());
				block.CloseBlock = Punctuation(Expect("}"));
			}
			else
			{
				block.Content.Add(ParseRule());
			}
			return block;
		}

		ObjectBase ParseRule()
		{
			SourceToken start = Current;
			if (start.Kind != SourceTokenKind.Name)
				throw Fail(start, Messages.FormatSRC0054_UnexpectedExpression(start.Text));
			// A name followed by "=" is an assignment rule; otherwise the rule is name(arguments),
			// then conditions, then a required semicolon.
			if (Next.IsSymbol("="))
				return ParseAssignmentRule();
			Rule rule = new Rule();
			RuleName name = new RuleName();
			FillWord(name, Take(), NoToken);
			rule.Name = name;
			SetPosition(rule, start, NoTokenId);
			rule.OpenParenthesis = Punctuation(Expect("("));
			rule.Parameters = ParseArguments();
			rule.CloseParenthesis = Punctuation(Expect(")"));
			rule.Conditions = ParseRuleConditions();
			return Sentence(rule, Messages.SRC0056_MissedEndRule);
		}

		/// <summary>
		/// An assignment rule: <c>Attribute = expression [if condition] [on events];</c>.
		/// </summary>
		ObjectBase ParseAssignmentRule()
		{
			SourceToken start = Current;
			ConditionalAssignment assignment = new ConditionalAssignment();
			SetPosition(assignment, start, NoTokenId);
			assignment.Target = Word<AttributeName>(Take());
			assignment.OperatorSymbol = Symbol(Take());
			if (AtEndOfCommand())
				Fail(Current, Messages.SRC0072_ExpectingExpressionForAssign);
			assignment.Expression = ParseExpression();
			assignment.Condition = ParseRuleConditions();
			return Sentence(assignment, Messages.SRC0056_MissedEndRule);
		}

		/// <summary>
		/// The conditions after a rule: <c>if condition</c>, <c>on events</c>, <c>level names</c>.
		/// </summary>
		ObjectBaseCollection ParseRuleConditions()
		{
			ObjectBaseCollection conditions = new ObjectBaseCollection();
			// if takes a logical expression, while on and level take comma-separated names, such
			// as on AfterInsert, AfterUpdate.
			while (Current.Is("if") || Current.Is("on") || Current.Is("level"))
			{
				RuleCondition condition = new RuleCondition();
				SourceToken word = Take();
				condition.Command = Reserved<ReservedWord>(word, NoTokenId);
				SetPosition(condition, word, NoTokenId);
				condition.Expression = word.Is("if") ? ParseExpression() : ParseNameList();
				condition.ExpressionType = word.Is("if") ? ExpressionType.LogicalExpression : ExpressionType.Event;
				conditions.Add(condition);
			}
			return conditions;
		}

		ObjectBase ParseExpressionSentence()
		{
			SourceToken start = Current;
			Condition condition = new Condition();
			condition.Expression = ParseExpression();
			SetPosition(condition, start, NoTokenId);
			// An optional semicolon is kept as the condition's Punctuation, and EndOfCommand then
			// requires the line to end.
			if (Current.IsSymbol(";"))
				condition.Punctuation = Punctuation(Take());
			EndOfCommand();
			return condition;
		}

		/// <summary>
		/// A sentence closed by its semicolon.
		/// </summary>
		ObjectBase Sentence(ObjectBase sentence, string missedEnd)
		{
			// No line end is needed after the semicolon, so rules may share a line: after name1();
			// the list loop goes on to read name2(); from the same line.
			if (!Current.IsSymbol(";"))
				throw Fail(Current, missedEnd);
			PunctuatedSentence result = new PunctuatedSentence();
			result.Sentence = sentence;
			result.Punctuation = Punctuation(Take());
			// The wrapper takes the position of the sentence it holds.
			result.Row = sentence.Row;
			result.CharPosition = sentence.CharPosition;
			return result;
		}

		ObjectBase ParseNameList()
		{
			ListObject list = new ListObject();
			SetPosition(list, Current, NoTokenId);
			list.Items = new ObjectBaseCollection();
			do
			{
				ListItem item = new ListItem();
				// Every item after the first holds the comma before it; the loop condition has
				// already checked that Current is that comma.
				if (list.Items.Count > 0)
					item.Punctuation = Punctuation(Take());
				SetPosition(item, Current, NoTokenId);
				if (Current.Kind != SourceTokenKind.Name)
					throw Fail(Current, Messages.FormatSRC0054_UnexpectedExpression(Current.Text));
				item.Content = Word<AttributeName>(Take());
				list.Items.Add(item);
			}
			while (Current.IsSymbol(","));
			return list;
		}

		#endregion

		#region Expressions

		/// <summary>
		/// or, and, not, comparisons, + and -, * and /, unary sign, then the primaries.
		/// </summary>
		ObjectBase ParseExpression()
		{
			// Precedence runs from lowest to highest, and binary levels group to the left: a or b
			// and c gives or(a, and(b, c)), and 1 + 2 * 3 gives +(1, *(2, 3)).
			return ParseOr();
		}

		ObjectBase ParseOr()
		{
			ObjectBase left = ParseAnd();
			while (Current.Is("or"))
				left = Operation(new LogicOperation(), left, Take(), ParseAnd());
			return left;
		}

		ObjectBase ParseAnd()
		{
			ObjectBase left = ParseNot();
			while (Current.Is("and"))
				left = Operation(new LogicOperation(), left, Take(), ParseNot());
			return left;
		}

		ObjectBase ParseNot()
		{
			// not applies to a whole comparison and may repeat; in a condition, not &a = 1 gives
			// not(&a = 1).
			if (Current.Is("not"))
			{
				SourceToken not = Take();
				return Operation(new LogicOperation(), null, not, ParseNot());
			}
			return ParseComparison();
		}

		ObjectBase ParseComparison()
		{
			ObjectBase left = ParseAdditive();
			// Comparisons chain left to right; like is a word, and "=" counts as a comparison only
			// while m_AssignmentTarget is false.
			while (Current.IsSymbol("<") || Current.IsSymbol(">") || Current.IsSymbol("<=") || Current.IsSymbol(">=") || Current.IsSymbol("<>") || Current.IsSymbol("!=") || Current.Is("like")
				|| Current.IsSymbol("=") && !m_AssignmentTarget)
				left = Operation(new Operation(), left, Take(), ParseAdditive());
			return left;
		}

		/// <summary>
		/// Set while the left side of a command is read, where "=" assigns instead of comparing.
		/// </summary>
		bool m_AssignmentTarget;

		ObjectBase ParseAdditive()
		{
			ObjectBase left = ParseMultiplicative();
			while (Current.IsSymbol("+") || Current.IsSymbol("-"))
				left = Operation(new ArithmeticOperation(), left, Take(), ParseMultiplicative());
			return left;
		}

		ObjectBase ParseMultiplicative()
		{
			ObjectBase left = ParseUnary();
			while (Current.IsSymbol("*") || Current.IsSymbol("/"))
				left = Operation(new ArithmeticOperation(), left, Take(), ParseUnary());
			return left;
		}

		ObjectBase ParseUnary()
		{
			// A sign directly before a number folds into the Number node, which then starts at the
			// sign, so -5 is one Number. Before anything else, - makes a unary operation with no
			// first operand, as in -&x. A sign after an operand never gets here, because
			// ParseAdditive takes it as binary: &a - 5 is a subtraction.
			if ((Current.IsSymbol("-") || Current.IsSymbol("+")) && Next.Kind == SourceTokenKind.Number)
			{
				SourceToken sign = Take();
				Number number = (Number)ParsePrimary();
				number.Sign = Symbol(sign);
				number.Row = sign.Row;
				number.CharPosition = sign.Char;
				return number;
			}
			if (Current.IsSymbol("-"))
				return Operation(new ArithmeticOperation(), null, Take(), ParseUnary());
			return ParseMember(ParsePrimary());
		}

		/// <summary>
		/// Members after a dot: target.Property or target.Method(arguments), a method being a function
		/// node that the validation resolves on its target's class.
		/// </summary>
		ObjectBase ParseMember(ObjectBase target)
		{
			// Members chain left to right, so &a.B.C(1) gives PEM(PEM(&a, B), C(1)), each PEM
			// positioned where its target starts. A name followed by ( is a method call, built as
			// a Function node.
			while (Current.IsSymbol("."))
			{
				ObjectPEM pem = new ObjectPEM();
				pem.Target = target;
				pem.Row = target.Row;
				pem.CharPosition = target.CharPosition;
				pem.Punctuation = Punctuation(Take());
				if (Current.Kind != SourceTokenKind.Name)
					throw Fail(Current, Messages.SRC0069_ExpectingPEMAfterDot);
				SourceToken name = Take();
				if (Current.IsSymbol("("))
					pem.PEMExpression = Call(new Function(), name);
				else
					pem.PEMExpression = Word<Property>(name);
				target = pem;
			}
			return target;
		}

		ObjectBase ParsePrimary()
		{
			SourceToken token = Current;
			switch (token.Kind)
			{
				case SourceTokenKind.Number:
					Number number = new Number();
					FillWord(number, Take(), (int)TokensIds.NUMERIC);
					return number;
				case SourceTokenKind.String:
					return StringConstant(Take());
				case SourceTokenKind.Variable:
					return Variable(Take());
				case SourceTokenKind.Name:
					// and, or and not are operators, so meeting one where an operand should be
					// fails with SRC0054.
					if (token.Is("and") || token.Is("or") || token.Is("not"))
						break;
					// The name is taken before checking for (, and token still holds it for the
					// node.
					Take();
					if (Current.IsSymbol("("))
						return Call(new Function(), token);
					return Word<AttributeName>(token);
				case SourceTokenKind.Symbol:
					if (token.IsSymbol("("))
					{
						Parenthesis parenthesis = new Parenthesis();
						SetPosition(parenthesis, token, NoTokenId);
						parenthesis.OpenParenthesis = Punctuation(Take());
						parenthesis.Content = new ObjectBaseCollection { ParseExpression() };
						parenthesis.CloseParenthesis = Punctuation(Expect(")"));
						return parenthesis;
					}
					if (token.IsSymbol("!") && Next.Kind == SourceTokenKind.String)
					{
						// !"text": a string that is not translated; its text holds the ! too.
						Take();
						StringConstantNoTranslatable constant = new StringConstantNoTranslatable();
						FillWord(constant, Take(), (int)TokensIds.TEXT);
						constant.Text = token.Text + constant.Text;
						constant.CharPosition = token.Char;
						return constant;
					}
					break;
				case SourceTokenKind.Invalid:
					throw Fail(token, Messages.FormatSRC0053_InvalidCharacter(token.Text));
			}
			// At a line or source end the message is SRC0051, a missing expression; otherwise
			// SRC0054 names the token found.
			throw Fail(token, token.Kind == SourceTokenKind.EndOfLine || token.Kind == SourceTokenKind.EndOfSource
				? Messages.SRC0051_UnexpectedExpression
				: Messages.FormatSRC0054_UnexpectedExpression(token.Text));
		}

		Function Call(Function function, SourceToken name)
		{
			FunctionName functionName = new FunctionName();
			// The function name carries no token id; Expect makes both parentheses required.
			FillWord(functionName, name, NoToken);
			function.Name = functionName;
			SetPosition(function, name, NoTokenId);
			function.OpenParenthesis = Punctuation(Expect("("));
			function.Parameters = ParseArguments();
			function.CloseParenthesis = Punctuation(Expect(")"));
			return function;
		}

		/// <summary>
		/// Arguments up to the closing parenthesis (left unread): the first as it is, each next
		/// one as a list item holding its comma. An argument may carry an in:, out: or inout:
		/// prefix.
		/// </summary>
		ObjectBaseCollection ParseArguments()
		{
			ObjectBaseCollection arguments = new ObjectBaseCollection();
			// f() gives no arguments, and f(a, b, c) gives [a, item(",", b), item(",", c)].
			if (Current.IsSymbol(")"))
				return arguments;
			// Arguments are read with m_AssignmentTarget cleared, so "=" inside parentheses
			// compares. In the command Call(&a = 1), a flag left set would end the argument at "="
			// and Expect(")") would fail. finally restores the flag even when a SyntaxError passes
			// through.
			bool target = m_AssignmentTarget;
			m_AssignmentTarget = false;
			try
			{
				arguments.Add(ParseArgument());
				while (Current.IsSymbol(","))
				{
					ListItem item = new ListItem();
					SetPosition(item, Current, NoTokenId);
					item.Punctuation = Punctuation(Take());
					item.Content = ParseArgument();
					arguments.Add(item);
				}
			}
			finally
			{
				m_AssignmentTarget = target;
			}
			return arguments;
		}

		ObjectBase ParseArgument()
		{
			// A prefix needs one of these words with a colon right after it; otherwise in or out
			// is read as an ordinary name.
			if (Current.Kind == SourceTokenKind.Name && Next.IsSymbol(":") && (Current.Is("in") || Current.Is("out") || Current.Is("inout")))
			{
				Prefix prefix = new Prefix();
				SourceToken word = Take();
				prefix.Name = Reserved<WordCommand>(word, TokensIds.PREFIX);
				SetPosition(prefix, word, TokensIds.PREFIX);
				// The prefix's name holds its colon (in:); its one parameter is the expression.
				SourceToken colon = Take();
				((WordCommand)prefix.Name).Text += colon.Text;
				((WordCommand)prefix.Name).Blanks = Blanks(colon);
				prefix.Parameters = new ObjectBaseCollection { ParseExpression() };
				return prefix;
			}
			return ParseExpression();
		}

		#endregion

		#region Nodes

		static readonly TokensIds NoTokenId = (TokensIds)NoToken;

		static T Operation<T>(T operation, ObjectBase first, SourceToken symbol, ObjectBase second) where T : Operation
		{
			operation.FirstOper = first;
			operation.SymOper = Symbol(symbol);
			operation.SecondOper = second;
			// The node is positioned at its leftmost part: the first operand, or the operator when
			// there is none, as with unary - or not.
			ObjectBase leftmost = first ?? operation.SymOper;
			operation.Row = leftmost.Row;
			operation.CharPosition = leftmost.CharPosition;
			return operation;
		}

		static void SetPosition(ObjectBase node, SourceToken token, TokensIds id)
		{
			node.Row = token.Row;
			node.CharPosition = token.Char;
			node.Token = (int)id;
		}

		void FillWord(Word word, SourceToken token, int id)
		{
			// Word text passes through m_Restore when it is given, and only WordWithBlanks nodes
			// keep the token's trailing blanks.
			word.Text = m_Restore != null ? m_Restore(token.Offset, token.Text) : token.Text;
			word.Row = token.Row;
			word.CharPosition = token.Char;
			word.Token = id;
			if (word is WordWithBlanks)
				((WordWithBlanks)word).Blanks = Blanks(token);
		}

		/// <summary>
		/// The blanks, line ends and comments after a word, as the Blank node its Blanks hold;
		/// null for none.
		/// </summary>
		static Blank Blanks(SourceToken token)
		{
			// No trailing text means no Blank node, and callers store null.
			if (token.Trailing == null)
				return null;
			// The Blank starts right after the word: for if at column 3, it starts at column 5.
			return new Blank { Text = token.Trailing, Row = token.Row, CharPosition = token.Char + token.Text.Length, Token = (int)TokensIds.BLANK };
		}

		T Word<T>(SourceToken token) where T : Word, new()
		{
			T word = new T();
			FillWord(word, token, NoToken);
			return word;
		}

		T Reserved<T>(SourceToken token, TokensIds id) where T : Word, new()
		{
			// This matches Word except for the token id; with NoTokenId the two are the same.
			T word = new T();
			FillWord(word, token, (int)id);
			return word;
		}

		ObjectBase DottedName(SourceToken first)
		{
			// The pieces are joined with "." or a single space whatever blanks stood between them,
			// and only the last piece's trailing blanks are kept.
			EventName name = new EventName();
			FillWord(name, first, NoToken);
			SourceToken last = first;
			// A control's event (Button1.Click) is one name.
			while (Current.IsSymbol(".") && Next.Kind == SourceTokenKind.Name)
			{
				Take();
				last = Take();
				name.Text += "." + last.Text;
			}
			// So is an event of several words (After Trn).
			while (Current.Kind == SourceTokenKind.Name)
			{
				last = Take();
				name.Text += " " + last.Text;
			}
			name.Blanks = Blanks(last);
			return name;
		}

		ObjectBase StringConstant(SourceToken token)
		{
			StringConstant constant = new StringConstant();
			FillWord(constant, token, (int)TokensIds.TEXT);
			return constant;
		}

		ObjectBase Variable(SourceToken token)
		{
			VariableName variable = new VariableName();
			FillWord(variable, token, (int)TokensIds.Variable);
			return variable;
		}

		ObjectBase Punctuation(SourceToken token)
		{
			Punctuation punctuation = new Punctuation();
			FillWord(punctuation, token, NoToken);
			return punctuation;
		}

		static ObjectBase Symbol(SourceToken token)
		{
			Symbol symbol = new Symbol();
			// Symbol text is taken from the token as it is, without m_Restore.
			symbol.Text = token.Text;
			symbol.Row = token.Row;
			symbol.CharPosition = token.Char;
			symbol.Blanks = Blanks(token);
			return symbol;
		}

		#endregion

		#region Reading

		SourceToken Take()
		{
			SourceToken token = Current;
			// At EndOfSource the position stays, so every later Take or Current returns that
			// token.
			if (token.Kind != SourceTokenKind.EndOfSource)
				m_Position++;
			return token;
		}

		SourceToken Expect(string symbol)
		{
			// As in ParsePrimary, a line or source end gives SRC0051, and any other token gives
			// SRC0054 naming it.
			if (!Current.IsSymbol(symbol))
				throw Fail(Current, Current.Kind == SourceTokenKind.EndOfLine || Current.Kind == SourceTokenKind.EndOfSource
					? Messages.SRC0051_UnexpectedExpression
					: Messages.FormatSRC0054_UnexpectedExpression(Current.Text));
			return Take();
		}

		bool AtEndOfCommand()
		{
			// A semicolon counts as an end too, so it stops a for each line or a list of
			// expressions just as a line end does.
			return Current.Kind == SourceTokenKind.EndOfLine || Current.Kind == SourceTokenKind.EndOfSource || Current.IsSymbol(";");
		}

		/// <summary>
		/// A command ends with its line; a semicolon may close it too.
		/// </summary>
		void EndOfCommand()
		{
			// At most one semicolon is taken, then a line end, source end or another ; must
			// follow: &a = 1; &b = 2 fails with SRC0054 at &b.
			if (Current.IsSymbol(";"))
				Take();
			if (!AtEndOfCommand())
				throw Fail(Current, Messages.FormatSRC0054_UnexpectedExpression(Current.Text));
		}

		/// <summary>
		/// Skips line ends; false at the end of the source.
		/// </summary>
		bool SkipLineEnds()
		{
			while (Current.Kind == SourceTokenKind.EndOfLine)
				Take();
			return Current.Kind != SourceTokenKind.EndOfSource;
		}

		/// <summary>
		/// Goes on after an error at the start of the next line.
		/// </summary>
		void Recover()
		{
			// The line end is left for the loop's SkipLineEnds, and only the failing line is
			// skipped.
			while (Current.Kind != SourceTokenKind.EndOfLine && Current.Kind != SourceTokenKind.EndOfSource)
				Take();
		}

		/// <summary>
		/// Writes the error and leaves the command being read.
		/// </summary>
		SyntaxError Fail(SourceToken at, string message)
		{
			// Fail never returns, since it throws after writing. Its return type lets callers
			// write throw Fail(...) so that the compiler sees the path end; where it is called
			// without throw, its own throw still ends the reader.
			Report(at, message);
			throw new SyntaxError();
		}

		void Report(SourceToken at, string message)
		{
			// The error is written at the token's row and column without throwing, for cases where
			// reading goes on, as in ParseDoCase.
			OutputError error = new OutputError(message);
			error.Position = new TextPosition(at.Row, at.Char);
			m_Messages.Add(error);
		}

		#endregion
	}
}
