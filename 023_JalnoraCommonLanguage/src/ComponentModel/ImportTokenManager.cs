using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.ComponentModel;

namespace Jalnora.Common.Language.ComponentModel
{
	/// <summary>
	/// During import, holds tokens from the start of an old call form up to a point where it can
	/// tell whether to rewrite them as call(...) or udp(...), then releases them all in order.
	/// </summary>
	internal class ImportTokenManager : TokenManager
	{
		private List<TokenData> m_List;
		private Status m_Status;
		private int m_Step;
		private bool m_SupportSeparator;
		private bool m_IsFirstLineToken = true;
		private TokensIds m_StartToken = TokensIds.NONE;

		public ImportTokenManager(bool supportLineSeparator)
		{
			m_SupportSeparator = supportLineSeparator;
		}

		private List<TokenData> List
		{
			get
			{
				if (m_List == null)
					m_List = new List<TokenData>();
				return m_List;
			}
			set { m_List = value; }
		}

		public override bool SetToken(int token, int row, int col, string text, int id)
		{
			// AMUL always starts a conversion, even one already running. DIR or an obj: prefix
			// only start one when no conversion is running.
			if (token == (int)TokensIds.AMUL ||
				(m_Status != Status.ConvertCallExpression && (token == (int)TokensIds.DIR ||
				(token == (int)TokensIds.PREFIX && String.Compare(text, "obj:", true) == 0))))
			{
				m_StartToken = (TokensIds)token;
				m_Status = Status.ConvertCallExpression;
			}

			bool result = true;

			switch (m_Status)
			{
				case Status.Common:
					result = base.SetToken(token, row, col, text, id);

					if (m_SupportSeparator
						&& token != (int)TokensIds.PTCMA && token != (int)TokensIds.PTM)
					{
						// Marks whether the next token begins a line, so a rewrite at line start
						// uses call( rather than udp(.
						this.m_IsFirstLineToken = token == (int)TokensIds.FINSSN;
					}

					break;
				case Status.ConvertCallExpression:
					ConvertCallExpression(token, text, id);
					break;
			}

			return result;
		}

		private void ConvertCallExpression(int token, string text, int id)
		{
			// Si el item siguiente al inicio es un variable final, no hay nada para hacer, sino, hay que agregar el call
			if (token == (int)TokensIds.FINDIR)
			{
				List.Add(new TokenData(token, text, id));
				EndConversion();
				return;
			}

			if (m_Step == 0)
			{
				// Si despues del comienzo hay una variable directa o un típo de atributo, saltea a la condicion final
				if (token == (int)TokensIds.DIR || token == (int)TokensIds.AIDE || token == (int)TokensIds.ATTRIBUTE)
				{
					if (token == (int)TokensIds.AIDE || token == (int)TokensIds.ATTRIBUTE ||
						String.IsNullOrEmpty(text) || new Guid(text) != typeof(MissingKBObject).GUID)
					{
						List.Add(new TokenData(token, text, id));
						EndConversion();
						return;
					}
					m_Step++;
					List.Add(new TokenData(token, text, id));
					return;
				}
			}

			// Step 1 needs an opening parenthesis. Any other token ends the conversion, and that
			// token is released after the held ones.
			if (m_Step == 1)
			{
				// Si no hay abrir parentesis, no hay nada que reemplazar, se agrega el token anterior y el actual
				if (token == (int)TokensIds.PTA)
				{
					m_Step++;
				}
				else
				{
					List.Add(new TokenData(token, text, id));
					EndConversion();
					return;
				}
			}
			else if (token != (int)TokensIds.PTM && token != (int)TokensIds.PTCMA)
			{
				if (m_Step == 2)
				{
					if (token == (int)TokensIds.AND)
					{
						m_Step++;
						return;
					}

					if (token == (int)TokensIds.OPENB)
					{
						RemoveInvalidPrefix();

						// Reemplaza y cambia el modo
						if (m_StartToken == TokensIds.AMUL)
						{
							// An AMUL start token is reused in place as the call( word instead of
							// inserting a new one.
							List[0].Token = (int)TokensIds.WORD;
							List[0].Word = "call(";
						}
						else if (m_SupportSeparator && m_IsFirstLineToken)
						{
							List.Insert(0, new TokenData((int)TokensIds.WORD, "call(", 0));
						}
						else
						{
							// Se deberia insertar udp solo si es derecho o si es !, sino es algun nivel al que se le pide output
							List.Insert(0, new TokenData((int)TokensIds.WORD, "udp(", 0));
						}
						// Step 5 adds ", " before the next token and then ends, so that token
						// becomes the next argument.
						m_Step = 5;
						return;
					}

					RemoveInvalidPrefix();

					// No reemplaza, solo envia el token
					List.Add(new TokenData(token, text, id));
					EndConversion();
					return;
				}

				if (m_Step == 3)
				{
					if (token == (int)TokensIds.WORD)
					{
						RemoveInvalidPrefix();

						if (m_StartToken == TokensIds.AMUL)
						{
							List[0].Word = text;
						}
						else
						{
							List.Insert(0, new TokenData(token, text, id));
						}
						m_Step++;
						return;
					}

					// No reemplaza, solo envia el token
					List.Add(new TokenData(token, text, id));
					EndConversion();
					return;
				}

				if (m_Step == 4)
				{
					if (token == (int)TokensIds.OPENB)
					{
						// Index 1 places the bracket right after the word inserted at the front in
						// step 3.
						List.Insert(1, new TokenData(token, text, id));
						m_Step++;
						return;
					}

					// No reemplaza, solo envia el token
					List.Add(new TokenData(token, text, id));
					EndConversion();
					return;
				}
				if (m_Step == 5)
				{
					List.Add(new TokenData((int)TokensIds.COMA, ",", 0));
					List.Add(new TokenData((int)TokensIds.BLA, " ", 0));
					List.Add(new TokenData(token, text, id));

					EndConversion();
					return;
				}
			}

			List.Add(new TokenData(token, text, id));
		}

		private void EndConversion()
		{
			foreach (TokenData data in List)
			{
				// Released through the base SetToken, so the IsAttribute mapping still applies.
				SetToken(data);
			}

			List = null;
			m_Status = Status.Common;
			m_Step = 0;

			// After a conversion the next token is never treated as the first of a line.
			this.m_IsFirstLineToken = false;
		}

		private void RemoveInvalidPrefix()
		{
			// Algunas propiedades vienen seguidas de palabras (ej Attribute('SDT'))
			for (int i = 0; i < List.Count; ++i)
			{
				if (List[i].Token == (int)TokensIds.PREFIX)
				{
					// Only the first PREFIX is removed.
					List.RemoveAt(i);
					break;
				}
			}
		}

		private enum Status
		{
			Common = 0,
			ConvertCallExpression = 1
		}
	}
}
