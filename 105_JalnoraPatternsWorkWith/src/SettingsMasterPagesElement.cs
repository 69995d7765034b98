using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The master pages of the transaction and of the generated selections and views (element "MasterPages"); none set leaves each object's own.
	/// Each value is paired with an Is...Default flag; SaveTo writes only the values that were set.
	/// </summary>
	public class SettingsMasterPagesElement : IWorkWithSettingsElement
	{
		protected string m_ElementName;

		private WebPanel m_Transaction;
		private KBObjectReference m_TransactionReference;
		private bool m_IsTransactionDefault;
		private WebPanel m_Selection;
		private KBObjectReference m_SelectionReference;
		private bool m_IsSelectionDefault;
		private WebPanel m_View;
		private KBObjectReference m_ViewReference;
		private bool m_IsViewDefault;
		private WorkWithSettings m_Parent;
		private string m_InternalPath;

		public SettingsMasterPagesElement()
		{
			Initialize();
		}

		public void Initialize()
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



		public WebPanel Transaction
		{
			get
			{
				if (m_Transaction == null && m_TransactionReference != null)
				{
					m_Transaction = (WebPanel)m_TransactionReference.GetKBObject(Settings.Model);
				}
				return m_Transaction;
			}
			set
			{
				m_Transaction = value;
				m_TransactionReference = (value != null) ? new KBObjectReference(value) : null;
				m_IsTransactionDefault = false;
			}
		}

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
			m_TransactionReference = element.Attributes.GetPropertyValue<KBObjectReference>("TransactionReference");
			m_IsTransactionDefault = element.Attributes.IsPropertyDefault("Transaction");
			m_SelectionReference = element.Attributes.GetPropertyValue<KBObjectReference>("SelectionReference");
			m_IsSelectionDefault = element.Attributes.IsPropertyDefault("Selection");
			m_ViewReference = element.Attributes.GetPropertyValue<KBObjectReference>("ViewReference");
			m_IsViewDefault = element.Attributes.IsPropertyDefault("View");

		}

		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			element.Initialize();
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			SaveAttribute(element, "TransactionReference", m_TransactionReference, m_IsTransactionDefault);
			SaveAttribute(element, "SelectionReference", m_SelectionReference, m_IsSelectionDefault);
			SaveAttribute(element, "ViewReference", m_ViewReference, m_IsViewDefault);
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

		public SettingsMasterPagesElement Clone()
		{
			SettingsMasterPagesElement result = new SettingsMasterPagesElement();
			if (!m_IsTransactionDefault) result.Transaction = Transaction;
			if (!m_IsSelectionDefault) result.Selection = Selection;
			if (!m_IsViewDefault) result.View = View;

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
			return "MasterPages";
		}
	}
}
