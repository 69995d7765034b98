/*
 * Buffers parser tokens grouped by line and later replays them one line at a time through the base
 * command tokenizer. SetToken opens a new line each time a command token arrives, closing the
 * previous line with a FINISSN token and, when DisplayEmptyLines is set, filling skipped rows with
 * SCOMM placeholders. GetNextLine is then called repeatedly. The first call closes the last line
 * and starts enumerating the buffer. Each call replays one line's tokens into the given structure
 * and returns PARSE_LINE_SUCCESS or PARSE_LINE_FAIL, or PARSE_LINE_EMPTY once the lines run out.
 * SetContextProperty keeps a one-shot context that travels with the next buffered token.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language;

namespace Jalnora.Common.Language.ComponentModel
{
	public class CommandByLineTokenizer : CommandTokenizer, IDisposable
	{
		// Metodos publicos que utiliza el parser de la KB para ir generando el script de retorno por linea
		public const int PARSE_LINE_FAIL = 0;
		public const int PARSE_LINE_SUCCESS = 1;
		public const int PARSE_LINE_EMPTY = -1;


		#region Private attributes

		/// <summary>
		/// Buffered tokens keyed by line index; each list keeps tokens in the order they were
		/// added, including the FINISSN, SCOMM and WORD tokens this class inserts itself.
		/// </summary>
		private System.Collections.Generic.Dictionary<int, List<TokenInfo>> m_TokensByLine;
		private int m_SpecLinePos;
		private int m_SpecCharPos;

		/// <summary>
		/// Null until the first GetNextLine call, which is what makes only that call append the
		/// final line terminator.
		/// </summary>
		private IEnumerator<KeyValuePair<int, List<TokenInfo>>> m_TokenEnumerator;
		private bool m_DisplayEmptyLines;

		#endregion

		#region Constructors

		/// <summary>
		/// LinePosition starts at -1 so that no line is open until the first command token;
		/// SetToken drops tokens that arrive before that. No structure is given to the base,
		/// because GetNextLine assigns LocStr for each line.
		/// </summary>
		public CommandByLineTokenizer(ParserInfo info, bool displayEmptyLines)
			: base(info, null)
		{
			this.TokenEnum = null;
			this.LinePosition = -1;
			this.CharPosition = 1;
			this.DisplayEmptyLines = displayEmptyLines;
		}

		#endregion

		#region Properties

		/// <summary>
		/// El atributo es local, no el del tokenizer base
		/// </summary>
		private int LinePosition
		{
			get { return m_SpecLinePos; }
			set { m_SpecLinePos = value; }
		}

		/// <summary>
		/// El atributo es local, no el del tokenizer base
		/// </summary>
		private int CharPosition
		{
			get { return m_SpecCharPos; }
			set { m_SpecCharPos = value; }
		}

		private IEnumerator<KeyValuePair<int, List<TokenInfo>>> TokenEnum
		{
			get { return m_TokenEnumerator; }
			set { m_TokenEnumerator = value; }
		}

		private Dictionary<int, List<TokenInfo>> TokensByLine
		{
			get
			{
				if (m_TokensByLine == null)
				{
					m_TokensByLine = new Dictionary<int, List<TokenInfo>>();
				}
				return m_TokensByLine;
			}

		}

		public bool DisplayEmptyLines
		{
			get { return m_DisplayEmptyLines; }
			private set { m_DisplayEmptyLines = value; }
		}

		/// <summary>
		/// Pending context for the next buffered token; SetToken attaches it to that token and then
		/// clears it, so it applies to one token only.
		/// </summary>
		private Dictionary<string, object> TokenContext { get; set; }

		#endregion

		#region Public methods

		/// <summary>
		/// Only the parent-is-PEM flag is kept locally: a bool value is stored, null removes it,
		/// and any other value type is ignored. All other names go to the base tokenizer.
		/// </summary>
		public override void SetContextProperty(string name, object value)
		{
			if (name == TOKEN_CTXT_PARENT_IS_PEM)
			{
				if (value is bool)
				{
					if (TokenContext == null)
					{
						TokenContext = new Dictionary<string, object>();
					}
					TokenContext[name] = value;
				}
				else if (value == null)
				{
					if (TokenContext != null)
					{
						TokenContext.Remove(TOKEN_CTXT_PARENT_IS_PEM);
					}
				}
			}
			else
			{
				base.SetContextProperty(name, value);
			}
		}

		public override bool SetToken(int tokenId, int rowPos, int charPos, string text, int id)
		{
			TokensIds tokenIdEnumValue = (TokensIds)tokenId;

			// Line markers, GRUEZI and an SCOMM right after a LINECIni or LINECInic command never
			// open a new line; they are stored on the current one.
			if (tokenIdEnumValue != TokensIds.GRUEZI &&
				tokenIdEnumValue != TokensIds.LINEInic && tokenIdEnumValue != TokensIds.LINEFin
				&& tokenIdEnumValue != TokensIds.LINEIni
				&& !(tokenIdEnumValue == TokensIds.SCOMM && (LastCommand == TokensIds.LINECIni ||
																LastCommand == TokensIds.LINECInic)))
			{
				if (TokensIdsManager.IsCommandId(tokenIdEnumValue)) // todo lo demas termina
				{
					// Close the previous line before opening the next; at -1 there is none yet.
					if (LinePosition >= 0)
					{
						AddToken(LinePosition, new TokenInfo((int)TokensIds.FINISSN,
							LinePosition, CharPosition, null, 0));
					}

					LinePosition = LinePosition + 1;
					CharPosition = 1;
					LastCommand = tokenIdEnumValue;

					// Advance to the token's row. Example: a first command at rowPos 3 leaves
					// LinePosition at 0, so rows 0, 1 and 2 get an SCOMM placeholder when
					// DisplayEmptyLines is set, and the command lands on row 3.
					while (LinePosition < rowPos)
					{
						// Hay lineas vacias en ese intervalo
						if (DisplayEmptyLines)
						{
							AddToken(LinePosition, new TokenInfo((int)TokensIds.SCOMM, LinePosition, CharPosition, null, 0));
						}
						LinePosition = LinePosition + 1;
					}
				}
			}

			if (tokenIdEnumValue == TokensIds.SCOMM &&
				(LastCommand == TokensIds.LINECIni || LastCommand == TokensIds.LINECInic))
			{
				// From here LastCommand is SCOMM, so a further SCOMM is no longer exempt from the
				// command check above.
				LastCommand = tokenIdEnumValue;
			}

			if (LinePosition >= 0)
			{
				int rowPosSpec = LinePosition;

				// CharPosition never moves backwards: it becomes the larger of the running
				// position and the reported column.
				if (CharPosition < charPos)
				{
					CharPosition = charPos;
				}

				AddToken(rowPosSpec, new TokenInfo(tokenId, rowPosSpec, CharPosition, text, id, this.TokenContext));
				this.TokenContext = null;

				switch (tokenIdEnumValue)
				{
					// String tokens are followed by a WORD token carrying the same text, with the
					// text length as its id.
					case TokensIds.STR:
					case TokensIds.STRC:
					case TokensIds.STRD:
						if (text != null)
						{
							AddToken(rowPosSpec, new TokenInfo((int)TokensIds.WORD, rowPosSpec, CharPosition, text, text.Length));
						}
						break;
				}
				// Advance past the text so the next token on the line starts after it; null text
				// leaves the position unchanged.
				CharPosition = CharPosition + ((text == null) ? 0 : text.Length);
			}
			return true;
		}

		private bool CallBaseSetToken(TokenInfo info)
		{
			// Aprovecho la implementacion base del tokenizer con el que trabaja el parser
			this.Ctxt.TokenContext = info.Context; // base class implementation handles context string as null-value
			bool result = base.SetToken(info.Token, info.RowPosition, info.CharPosition, info.Word, info.Id);
			// Reset right after the call so a token's context never reaches the next replayed
			// token.
			this.Ctxt.TokenContext = null;
			return result;
		}

		/// <summary>
		/// Este metodo se llama repetidamente, si no es el ultimo token para la linea devuelve 1, y luego 0 para indicar que aun falta, o -1 cuando ya no hay mas lineas
		/// </summary>
		public int GetNextLine(CaldaTro.Common.Interop.IReftypeStructureWrapper startToken, ref int errorRow, ref int errorChar)
		{
			int retVal = 0;

			try
			{
				if (TokenEnum == null)
				{
					// No later command closes the last line, so its FINISSN terminator is added
					// here, before the lines are replayed.
					if (LinePosition >= 0)
					{
						AddToken(LinePosition, new TokenInfo((int)TokensIds.FINISSN,
							LinePosition, CharPosition, null, 0));
					}
					TokenEnum = this.TokensByLine.GetEnumerator();
				}

				// Por primera vez
				bool result = TokenEnum != null && TokenEnum.MoveNext();
				if (!result)
				{
					retVal = -1;
				}
				else
				{
					// The check after the replay compares LocStr with startToken by reference to
					// tell whether replaying the line moved it.
					LocStr = startToken;

					bool localResult = true;
					KeyValuePair<int, List<TokenInfo>> item = TokenEnum.Current;
					foreach (TokenInfo infoToken in item.Value)
					{
						// The call comes before && so every token of the line is replayed even
						// after one fails; the line fails if any token did.
						localResult = CallBaseSetToken(infoToken) && localResult;
					}

					// When the replay left LocStr on startToken and empty lines are not displayed,
					// the line is skipped by recursing to the next one, which may return
					// PARSE_LINE_EMPTY.
					if ((object)LocStr == (object)startToken && !this.DisplayEmptyLines)
					{
						retVal = GetNextLine(startToken, ref errorRow, ref errorChar);
					}
					else
					{
						// Terminates the line's list in the structure.
						LocStr.PutAtom("[]");
						retVal = localResult ? PARSE_LINE_SUCCESS : PARSE_LINE_FAIL;
					}
				}

				// Parche:Si hay error y tengo posicion, la seteo
				if (retVal == PARSE_LINE_FAIL && ErrorPosition != null)
				{
					errorRow = ErrorPosition.Line;
					errorChar = ErrorPosition.Char;
				}

			}
			catch (Exception ex)
			{
				// Exceptions are logged, not rethrown; the method then returns the retVal reached
				// so far, which is PARSE_LINE_FAIL if it was never changed.
				Jalnora.Common.Exceptions.ExceptionManager.LogException(ex);
			}

			return retVal;
		}

		/// <summary>
		/// Creates the line's list on first use, so lines that never receive a token get no entry.
		/// </summary>
		private void AddToken(int index, TokenInfo info)
		{
			if (!TokensByLine.ContainsKey(index))
			{
				TokensByLine.Add(index, new List<TokenInfo>());
			}
			TokensByLine[index].Add(info);
		}

		#endregion

		// Interfaz para que se necesite liberar el tokenizador despues
		#region IDisposable Members

		public void Dispose()
		{
			this.TokensByLine.Clear();
		}

		#endregion

		#region Helper class

		/// <summary>
		/// Snapshot of one SetToken call, kept until GetNextLine replays it through the base
		/// tokenizer; the optional Context carries the one-shot token context.
		/// </summary>
		private class TokenInfo
		{
			private int m_TokenId;
			private int m_Id;
			private int m_RowPosition;
			private int m_CharPosition;
			private string m_Word;

			public TokenInfo(int token, int rowPos, int charPos, string word, int id)
				: this(token, rowPos, charPos, word, id, null)
			{
			}

			public TokenInfo(int token, int rowPos, int charPos, string word, int id, Dictionary<string, object> context)
			{
				this.Token = token;
				this.RowPosition = rowPos;
				this.CharPosition = charPos;
				this.Word = word;
				this.Id = id;
				this.Context = context;
			}

			public Dictionary<string, object> Context { get; set; }

			public int Token
			{
				get { return m_TokenId; }
				private set { m_TokenId = value; }
			}

			public int RowPosition
			{
				get { return m_RowPosition; }
				private set { m_RowPosition = value; }
			}

			public int CharPosition
			{
				get { return m_CharPosition; }
				private set { m_CharPosition = value; }
			}

			public int Id
			{
				get { return m_Id; }
				private set { m_Id = value; }
			}

			public string Word
			{
				get { return m_Word; }
				private set { m_Word = value; }
			}
		}
		#endregion
	}
}
