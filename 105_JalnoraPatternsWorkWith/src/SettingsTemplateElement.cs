using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The template options of the settings (element "Template"): whether the selection is the main object, whether the transactions keep a transaction context, and whether a view gets tabs for the parallel transactions of its table.
	/// Each value is paired with an Is...Default flag; SaveTo writes only the values that were set.
	/// </summary>
	public class SettingsTemplateElement : IWorkWithSettingsElement
	{
		protected string m_ElementName;
		private bool m_SelectionIsMain;
		private bool m_IsSelectionIsMainDefault;
		private bool m_UseTransactionContext;
		private bool m_IsUseTransactionContextDefault;
		private bool m_TabsForParallelTransactions;
		private bool m_IsTabsForParallelTransactionsDefault;
		private WorkWithSettings m_Parent;
		private string m_InternalPath;

		public SettingsTemplateElement()
		{
			Initialize();
		}

		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_SelectionIsMain = false;
			m_IsSelectionIsMainDefault = true;
			m_UseTransactionContext = true;
			m_IsUseTransactionContextDefault = true;
			m_TabsForParallelTransactions = true;
			m_IsTabsForParallelTransactionsDefault = true;
		}

		public WorkWithSettings Settings
		{
			get { return m_Parent; }
		}

		public WorkWithSettings Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		IWorkWithSettingsElement IWorkWithSettingsElement.Parent
		{
			get { return Parent; }
		}

		internal string ElementName
		{
			get { return m_ElementName; }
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

		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}

		internal void LoadFrom(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			this.InternalPath = element.InternalPath;
			Initialize();
			m_ElementName = element.Name;
			m_SelectionIsMain = element.Attributes.GetPropertyValue<bool>("SelectionIsMain");
			m_IsSelectionIsMainDefault = element.Attributes.IsPropertyDefault("SelectionIsMain");
			m_UseTransactionContext = element.Attributes.GetPropertyValue<bool>("UseTransactionContext");
			m_IsUseTransactionContextDefault = element.Attributes.IsPropertyDefault("UseTransactionContext");
			m_TabsForParallelTransactions = element.Attributes.GetPropertyValue<bool>("TabsForParallelTransactions");
			m_IsTabsForParallelTransactionsDefault = element.Attributes.IsPropertyDefault("TabsForParallelTransactions");
		}

		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			element.Initialize();
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			SaveAttribute(element, "SelectionIsMain", m_SelectionIsMain, m_IsSelectionIsMainDefault);
			SaveAttribute(element, "UseTransactionContext", m_UseTransactionContext, m_IsUseTransactionContextDefault);
			SaveAttribute(element, "TabsForParallelTransactions", m_TabsForParallelTransactions, m_IsTabsForParallelTransactionsDefault);
			this.InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}

		public SettingsTemplateElement Clone()
		{
			SettingsTemplateElement result = new SettingsTemplateElement();
			if (!m_IsSelectionIsMainDefault) result.SelectionIsMain = m_SelectionIsMain;
			if (!m_IsUseTransactionContextDefault) result.UseTransactionContext = m_UseTransactionContext;
			if (!m_IsTabsForParallelTransactionsDefault) result.TabsForParallelTransactions = m_TabsForParallelTransactions;
			return result;
		}

		IWorkWithSettingsElement IWorkWithSettingsElement.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// This element is a leaf: an empty path returns this object, and any remaining part throws.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", path[0], GetType()));
		}

		public override string ToString()
		{
			return "Template";
		}
	}
}
