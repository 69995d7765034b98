/*
 * Supplies the structured types of one model. SDT types come from SDTLoader, and transaction types
 * come from every transaction in the model that matches the name hint. The constructor rejects a
 * null model.
 */
using System.Collections;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Sdt;

namespace CaldaTro.Common.Types
{
	public class KBModelDataTypeProvider : IModelDataTypeProvider
	{
		private readonly KBModel m_Model;

		public KBModelDataTypeProvider(KBModel model)
		{
			if (model == null) 
				throw new System.ArgumentNullException("model");

			m_Model = model;
		}

		#region IModelDataTypeProvider Members
		
		public KnowledgeBase KB
		{
			get { return Model.KB; }
		}

		public KBModel Model
		{
			get
			{
				return m_Model;
			}
		}

		public IEnumerable<StructuredTypeInfo> GetSdtTypes(bool allLevels, string nameHint)
		{
			return SDTLoader.GetDatatypes(Model, allLevels, nameHint);
		}

		public IEnumerable<StructuredTypeInfo> GetTransactionTypes(string nameHint)
		{
			foreach (Transaction trn in Transaction.GetAll(Model))
			{
				// The hint must start with the transaction name, not the other way round: the hint
				// "InvoiceLine" matches a transaction named Invoice, case-insensitively. A null or
				// empty hint matches every transaction.
				if (string.IsNullOrEmpty(nameHint) || nameHint.StartsWith(trn.Name, System.StringComparison.InvariantCultureIgnoreCase))
				{
					foreach (StructuredTypeInfo sti in trn.GetStructuredTypes())
					{
						yield return sti;
					}
				}
			}
		}

		#endregion
	}
}
