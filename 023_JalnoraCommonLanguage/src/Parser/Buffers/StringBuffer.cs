/*
 * Feeds parser input one line at a time from an in-memory string, appending CRLF to each line.
 * Non-ASCII characters are masked as '?' and kept in a position-ordered queue so
 * RestoreUnsupportedChars can put them back into text cut from those lines. Positions count
 * characters across all returned lines joined together. Initialize resets reading and the queue
 * and switches restoration back to pass-through.
 */
using System;
using System.Collections.Generic;
using System.Text; 

using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Common.Language.Parser.Buffers
{
	internal class StringBuffer : IParserBuffer
	{
		private string Buffer
		{
			get;
			set;
		}

        private int Position
        {
            get;
            set;
        }

        private int PositionOffset
        {
            get;
            set;
        }

		private Queue<CharItem> m_CharacterMap;
		private RestoreCharactersDelegate m_RestoreCharacters;
		
		public StringBuffer(string buffer)
		{
			Buffer = buffer;
            Position = 0;
            PositionOffset = 0;
			Initialize();
		}

		private Queue<CharItem> CharMap
		{
			get
			{
				if (m_CharacterMap == null)
				{
					m_CharacterMap = new Queue<CharItem>();
				}

				return m_CharacterMap;
			}
			set
			{
				m_CharacterMap = value;
			}
		}

        /// <summary>
        /// Equal byte and char counts mean a pure ASCII line needing no map. Otherwise i steps
        /// bytes by sequence length while ii steps chars; each multi-byte character is queued at ii
        /// plus line start plus offset, then masked. For 'aé' at start 0, bytes 61 C3 A9 give entry
        /// (1, 'é') and 'a?'. A lead byte of 0xF0 or more means two UTF-16 chars, so both are
        /// queued.
        /// </summary>
        private string AddMap(string line, int offset)
        {
			byte[] bytes = Encoding.UTF8.GetBytes(line);
			
			if (bytes.Length == line.Length)
				return line + "\r\n";

			m_RestoreCharacters = new RestoreCharactersDelegate(RestoreUnicodeChars);
			
			char[] chars = line.ToCharArray(); 
			
			for (int i = 0, ii = 0; i < bytes.Length; ii++)
			{
				byte b = bytes[i];

				// The following ranges are valid for UTF-8
				if (b <= 0x7f)
				{
					i += 1;
				}
				else if (b <= 0xbf)
				{
					i += 1;
				}
				else
				{
					if (b <= 0xdf)
					{
						i += 2;
					}
					else if (b <= 0xef)
					{
						i += 3;
					}
					else if (b <= 0xf7)
					{
						i += 4;
					}
					else if (b <= 0xfb)
					{
						i += 5;
					}
					else
					{
						i += 6;
					}

					CharMap.Enqueue(new CharItem(ii + Position + offset, chars[ii]));
					chars[ii] = '?';

					if (b >= 0xf0)
					{
						ii += 1;
						CharMap.Enqueue(new CharItem(ii + Position + offset, chars[ii]));
						chars[ii] = '?';
					}
				}
			}

            return new string(chars) + "\r\n";
        }
		
		#region IParserBuffer Members

		public void Initialize()
		{
			Position = 0;
			PositionOffset = 0;
			CharMap = null;
			m_RestoreCharacters = new RestoreCharactersDelegate(RestoreAnsiChars);
		}

		/// <summary>
		/// Returns null when Buffer is null or fully read. For 'a\nb' the first call gives 'a\r\n',
		/// Position 2, PositionOffset 1; the second gives 'b\r\n', with 'b' at output position 3.
		/// </summary>
		public string GetNextLine()
		{
			string str = null;

			if (Buffer != null && Position < Buffer.Length)
			{
				str = string.Empty;

                int increment = 1;
				int index = Buffer.IndexOf('\n', Position);
				
				if (index > 0 && Buffer[index - 1] == '\r')
				{
					index -= 1;
					increment += 1;
				}

				if (index >= 0)
				{
                    str = AddMap(Buffer.Substring(Position, index - Position), PositionOffset);
                    Position = index + increment;
					
					// A bare LF grows to two chars in the output, so later positions sit one
					// further than in Buffer.
					if (increment == 1)
					{
						PositionOffset += 1;
					}
				}
				else
				{
                    str = AddMap(Buffer.Substring(Position), PositionOffset);
                    Position = Buffer.Length;
				}
			}
			
			return str;
        }
		
		public bool IsEmpty()
		{
			return ((Buffer == null) || (Buffer.Trim().Length == 0));
		}
		
		public string RestoreUnsupportedChars(int charPosition, string text)
		{
			return m_RestoreCharacters(charPosition, text);
		}
		
		delegate string RestoreCharactersDelegate(int position, string text);
		
		#endregion
		
		private string RestoreAnsiChars(int position, string text)
		{
			return text; // nothing to do here...
		}
		
		/// <summary>
		/// Entries before position are dropped and entries inside the text consumed, so calls must
		/// come in increasing position order; an earlier range asked for later finds nothing.
		/// </summary>
		private string RestoreUnicodeChars(int position, string text) 
		{
			while (CharMap.Count > 0 && position > CharMap.Peek().Position)
			{
				//skip until the position is bigger
				CharMap.Dequeue();
			}

			char[] chars = text.ToCharArray();
			int maxPos = position + text.Length;
			
			while (CharMap.Count > 0)
			{
				int pos = CharMap.Peek().Position;

				if (pos >= position && pos < maxPos)
				{
					CharItem item = CharMap.Dequeue();
					
					chars[pos - position] = item.Character;
				}
				else
				{
					break;
				}
			}
			
			return (new string(chars));
		}
		
		private class CharItem
		{
			public CharItem(int position, char character)
			{
				Position = position;
				Character = character;
			}

			public int Position
			{
				get;
				private set;
			}

			public char Character
			{
				get;
				private set;
			}
		}
	}
}
