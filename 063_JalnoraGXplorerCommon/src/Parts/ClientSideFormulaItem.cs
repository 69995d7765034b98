/*
 * Holds formula pieces as named token lists, plus an immutable bundle that pairs a token list with
 * a client-side flag, its formula items and a formula token list. Items get their names from
 * NewItem, and callers fill each item through the Tokens list it exposes. The cache stores the
 * lists it receives as references. Both classes only hold and return data.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.ComponentModel;

namespace Jalnora.GXplorer.Common.Parts
{
	public class ClientSideFormulaItem
	{
		internal ClientSideFormulaItem(string name)
		{
			m_name = name;
			// Starts empty so callers can add to Tokens right away without a null check.
			m_tokens = new List<TokenData>();
		}

		private string m_name;
		private List<TokenData> m_tokens;

		#region -- Public interface

		public string Name { get { return m_name; } }
		public List<TokenData> Tokens { get { return m_tokens; } }
		#endregion

		public static ClientSideFormulaItem NewItem(int ordinal)
		{
			// An ordinal of 3 gives the name "_3".
			return new ClientSideFormulaItem("_" + ordinal.ToString().Trim());
		}
	}

	internal class ClientSideFormulaCache
	{
		/// <summary>
		/// Each argument is stored as given, with no copy, so later changes to these lists show
		/// through the properties.
		/// </summary>
		public ClientSideFormulaCache(
			List<TokenData> tokens,
			bool isClientSideFormula,
			List<ClientSideFormulaItem> formulaItems,
			List<TokenData> formula
			)
		{
			m_tokens = tokens;
			m_isClientSideFormula = isClientSideFormula;
			m_formulaItems = formulaItems;
			m_formula = formula;
		}

		private List<TokenData> m_tokens;
		private bool m_isClientSideFormula;
		private List<ClientSideFormulaItem> m_formulaItems;
		private List<TokenData> m_formula;

		#region -- Public interface

		public List<TokenData> Tokens { get { return m_tokens; } }
		public bool IsClientSideFormula { get { return m_isClientSideFormula; } }
		public List<ClientSideFormulaItem> FormulaItems { get { return m_formulaItems; } }
		public List<TokenData> Formula { get { return m_formula; } }
		#endregion

	}
}
