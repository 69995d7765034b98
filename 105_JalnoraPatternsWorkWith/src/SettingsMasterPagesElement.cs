/*
 * Keeps three optional web panel master pages, for the transaction, the selections and the views,
 * as settings. Each one is held three ways: the resolved object, the stored reference and a flag
 * saying whether it was ever set. A setter fills all three from an object. LoadValues fills only
 * the reference and the flag, and the getter resolves the object later from the reference against
 * the settings model. SaveValues passes the references and their flags to SaveAttribute. Clone
 * copies only the values that were set, so unset ones stay at their defaults in the copy.
 */
using System.Collections.Generic;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The master pages of the transaction and of the generated selections and views (element "MasterPages"); none set
	/// leaves each object's own.
	/// </summary>
	public class SettingsMasterPagesElement : WorkWithSettingsElement
	{
		/// <summary>
		/// Each object and reference pair is both null when no master page is chosen. The matching
		/// flag stays true until a setter runs or a load finds the attribute stored.
		/// </summary>
		private WebPanel m_Transaction;
		private KBObjectReference m_TransactionReference;
		private bool m_IsTransactionDefault;
		private WebPanel m_Selection;
		private KBObjectReference m_SelectionReference;
		private bool m_IsSelectionDefault;
		private WebPanel m_View;
		private KBObjectReference m_ViewReference;
		private bool m_IsViewDefault;

		public SettingsMasterPagesElement()
		{
			Initialize();
		}

		/// <summary>
		/// The constructor calls this. It resets every page to null and every flag to default.
		/// </summary>
		public override void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Transaction = null;
			m_TransactionReference = null;
			m_IsTransactionDefault = true;
			m_Selection = null;
			m_SelectionReference = null;
			m_IsSelectionDefault = true;
			m_View = null;
			m_ViewReference = null;
			m_IsViewDefault = true;
		}

		/// <summary>
		/// Resolved from the stored reference on the first read (Parent must be set by then).
		/// </summary>
		public WebPanel Transaction
		{
			get
			{
				// The reference is resolved only while the cached object is null. If GetKBObject
				// returns null, the next read tries again. If it returns something that is not a
				// WebPanel, the cast throws InvalidCastException.
				if (m_Transaction == null && m_TransactionReference != null)
				{
					m_Transaction = (WebPanel)m_TransactionReference.GetKBObject(Settings.Model);
				}
				return m_Transaction;
			}
			set
			{
				m_Transaction = value;
				// Assigning null clears the reference but still marks the value as set.
				m_TransactionReference = (value != null) ? new KBObjectReference(value) : null;
				m_IsTransactionDefault = false;
			}
		}

		/// <summary>
		/// Resolved from the stored reference on the first read (Parent must be set by then).
		/// </summary>
		public WebPanel Selection
		{
			get
			{
				if (m_Selection == null && m_SelectionReference != null)
				{
					m_Selection = (WebPanel)m_SelectionReference.GetKBObject(Settings.Model);
				}
				return m_Selection;
			}
			set
			{
				m_Selection = value;
				m_SelectionReference = (value != null) ? new KBObjectReference(value) : null;
				m_IsSelectionDefault = false;
			}
		}

		/// <summary>
		/// Resolved from the stored reference on the first read (Parent must be set by then).
		/// </summary>
		public WebPanel View
		{
			get
			{
				if (m_View == null && m_ViewReference != null)
				{
					m_View = (WebPanel)m_ViewReference.GetKBObject(Settings.Model);
				}
				return m_View;
			}
			set
			{
				m_View = value;
				m_ViewReference = (value != null) ? new KBObjectReference(value) : null;
				m_IsViewDefault = false;
			}
		}

		/// <summary>
		/// Only references and flags are read here. The objects are resolved on the first read of
		/// each property.
		/// </summary>
		protected override void LoadValues(PatternInstanceElement element)
		{
			m_TransactionReference = element.Attributes.GetPropertyValue<KBObjectReference>("TransactionReference");
			m_IsTransactionDefault = element.Attributes.IsPropertyDefault("TransactionReference");
			m_SelectionReference = element.Attributes.GetPropertyValue<KBObjectReference>("SelectionReference");
			m_IsSelectionDefault = element.Attributes.IsPropertyDefault("SelectionReference");
			m_ViewReference = element.Attributes.GetPropertyValue<KBObjectReference>("ViewReference");
			m_IsViewDefault = element.Attributes.IsPropertyDefault("ViewReference");
		}

		protected override void SaveValues(PatternInstanceElement element)
		{
			SaveAttribute(element, "TransactionReference", m_TransactionReference, m_IsTransactionDefault);
			SaveAttribute(element, "SelectionReference", m_SelectionReference, m_IsSelectionDefault);
			SaveAttribute(element, "ViewReference", m_ViewReference, m_IsViewDefault);
		}

		public SettingsMasterPagesElement Clone()
		{
			SettingsMasterPagesElement result = new SettingsMasterPagesElement();
			// Clone reads through the getters, so the references are resolved here against this
			// element's model. The copy's setters then rebuild the references from the objects and
			// mark them as set.
			if (!m_IsTransactionDefault) result.Transaction = Transaction;
			if (!m_IsSelectionDefault) result.Selection = Selection;
			if (!m_IsViewDefault) result.View = View;
			return result;
		}

		protected override IWorkWithSettingsElement CloneElement()
		{
			return Clone();
		}

		public override string ToString()
		{
			return "MasterPages";
		}
	}
}
