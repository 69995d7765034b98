/*
 * Holds three boolean template options, each paired with a flag that records whether it still has
 * its default value. Initialize sets the defaults. LoadValues reads each value and its default
 * flag from the pattern instance's attributes, and SaveValues hands each pair to SaveAttribute, so
 * an explicit value stays distinct from a default one. Every property setter clears the matching
 * flag, and Clone relies on that: it starts from a fresh instance and assigns only the options
 * that were set explicitly.
 */
using System.Collections.Generic;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The template options of the settings (element "Template"): whether the selection is the main object, whether
	/// the transactions keep a transaction context, and whether a view gets tabs for the parallel transactions of its table.
	/// </summary>
	public class SettingsTemplateElement : WorkWithSettingsElement
	{
		/// <summary>
		/// Each option is a value plus an Is...Default flag; the flag stays true until a setter or
		/// a load marks the value as explicit.
		/// </summary>
		private bool m_SelectionIsMain;
		private bool m_IsSelectionIsMainDefault;
		private bool m_UseTransactionContext;
		private bool m_IsUseTransactionContextDefault;
		private bool m_TabsForParallelTransactions;
		private bool m_IsTabsForParallelTransactionsDefault;

		public SettingsTemplateElement()
		{
			Initialize();
		}

		/// <summary>
		/// Sets the defaults: selection not main, transaction context on and parallel-transaction
		/// tabs on, all flagged as default. The constructor calls it, so every new instance starts
		/// from here.
		/// </summary>
		public override void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_SelectionIsMain = false;
			m_IsSelectionIsMainDefault = true;
			m_UseTransactionContext = true;
			m_IsUseTransactionContextDefault = true;
			m_TabsForParallelTransactions = true;
			m_IsTabsForParallelTransactionsDefault = true;
		}

		public bool SelectionIsMain
		{
			get { return m_SelectionIsMain; }
			set { m_SelectionIsMain = value; m_IsSelectionIsMainDefault = false; }
		}

		public bool UseTransactionContext
		{
			get { return m_UseTransactionContext; }
			set { m_UseTransactionContext = value; m_IsUseTransactionContextDefault = false; }
		}

		public bool TabsForParallelTransactions
		{
			get { return m_TabsForParallelTransactions; }
			set { m_TabsForParallelTransactions = value; m_IsTabsForParallelTransactionsDefault = false; }
		}

		/// <summary>
		/// Reads each value and whether its attribute is still at its default, so a later save
		/// writes back the same distinction that was loaded.
		/// </summary>
		protected override void LoadValues(PatternInstanceElement element)
		{
			m_SelectionIsMain = element.Attributes.GetPropertyValue<bool>("SelectionIsMain");
			m_IsSelectionIsMainDefault = element.Attributes.IsPropertyDefault("SelectionIsMain");
			m_UseTransactionContext = element.Attributes.GetPropertyValue<bool>("UseTransactionContext");
			m_IsUseTransactionContextDefault = element.Attributes.IsPropertyDefault("UseTransactionContext");
			m_TabsForParallelTransactions = element.Attributes.GetPropertyValue<bool>("TabsForParallelTransactions");
			m_IsTabsForParallelTransactionsDefault = element.Attributes.IsPropertyDefault("TabsForParallelTransactions");
		}

		protected override void SaveValues(PatternInstanceElement element)
		{
			SaveAttribute(element, "SelectionIsMain", m_SelectionIsMain, m_IsSelectionIsMainDefault);
			SaveAttribute(element, "UseTransactionContext", m_UseTransactionContext, m_IsUseTransactionContextDefault);
			SaveAttribute(element, "TabsForParallelTransactions", m_TabsForParallelTransactions, m_IsTabsForParallelTransactionsDefault);
		}

		/// <summary>
		/// Copies through the setters only the explicit options; a default option keeps the fresh
		/// instance's default and stays flagged. For example, a source with UseTransactionContext
		/// explicitly false gives a copy where that option is false and not default, while the
		/// other two stay default.
		/// </summary>
		public SettingsTemplateElement Clone()
		{
			SettingsTemplateElement result = new SettingsTemplateElement();
			if (!m_IsSelectionIsMainDefault) result.SelectionIsMain = m_SelectionIsMain;
			if (!m_IsUseTransactionContextDefault) result.UseTransactionContext = m_UseTransactionContext;
			if (!m_IsTabsForParallelTransactionsDefault) result.TabsForParallelTransactions = m_TabsForParallelTransactions;
			return result;
		}

		/// <summary>
		/// Lets the base class clone through the typed Clone.
		/// </summary>
		protected override IWorkWithSettingsElement CloneElement()
		{
			return Clone();
		}

		public override string ToString()
		{
			return "Template";
		}
	}
}
