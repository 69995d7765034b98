using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// A reference to a transaction (element "transaction"): the instance's own, or the one a tab
	/// shows.
	/// </summary>
	public class TransactionElement : WorkWithElement
	{
		private Transaction m_Transaction;
		private KBObjectReference m_TransactionReference;
		private bool m_IsTransactionDefault = true;

		protected override string ElementType { get { return "Transaction"; } }

		/// <summary>
		/// Resolved from the stored reference on the first read (Parent must be set by then).
		/// </summary>
		public Transaction Transaction
		{
			get
			{
				if (m_Transaction == null && m_TransactionReference != null)
				{
					m_Transaction = (Transaction)m_TransactionReference.GetKBObject(Instance.Model);
				}
				return m_Transaction;
			}
			set
			{
				m_Transaction = value;
				m_TransactionReference = value != null ? new KBObjectReference(value) : null;
				m_IsTransactionDefault = false;
			}
		}

		internal override void LoadFrom(PatternInstanceElement element)
		{
			m_Transaction = null;
			BeginLoad(element);
			m_TransactionReference = element.Attributes.GetPropertyValue<KBObjectReference>("transactionReference");
			m_IsTransactionDefault = element.Attributes.IsPropertyDefault("transactionReference");
		}

		internal override void SaveTo(PatternInstanceElement element)
		{
			BeginSave(element);
			SaveAttribute(element, "transactionReference", m_TransactionReference, m_IsTransactionDefault);
			EndSave(element);
		}

		public override IWorkWithInstanceElement Clone()
		{
			TransactionElement result = new TransactionElement();
			if (!m_IsTransactionDefault) result.Transaction = Transaction;
			return result;
		}
	}
}
