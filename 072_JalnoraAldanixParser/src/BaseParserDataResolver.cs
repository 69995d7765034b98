/*
 * Answers the parser's name lookups against one diagram's transaction info and relevant data.
 * Attribute and relevant-data names match case-insensitively and return the first hit or null.
 * Transaction lookups and extended attributes are passed straight to the transaction info object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Common.Parts.RelevantDataCollection;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;

namespace Jalnora.Aldanix.Parser
{
    public class BaseParserDataResolver : IParserDataResolver
    {
        private readonly BusinessProcessDiagramTrnsInfo m_TrnsInfo;
        private readonly List<RelevantData> m_RelevantDataList;

        /// <summary>
        /// Takes the model, transaction info and relevant data from the diagram, then chains to the
        /// main constructor.
        /// </summary>
        public BaseParserDataResolver(BusinessProcessDiagramObject diagram)
            : this(diagram.Model, diagram.DiagramPart.GetTransactionsInfo(), diagram.RelevantDataPart.RelevantDataCollection)
        {
        }

        public BaseParserDataResolver(KBModel model, BusinessProcessDiagramTrnsInfo trnsInfo, IEnumerable<RelevantData> relevantDataList)
        {
            Model = model;
            m_TrnsInfo = trnsInfo;
            // Copies the sequence into a list, so it is enumerated once here and later changes to
            // the source collection are not seen.
            m_RelevantDataList = new List<RelevantData>(relevantDataList);
        }
               
        public KBModel Model
        {
            get;
            set;
        }

        public CaldaTro.Common.Objects.Attribute GetAttributeByName(string name)
        {
            return m_TrnsInfo.Attributes.FirstOrDefault(attr => attr.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase));
        }

        public CaldaTro.Common.Objects.Attribute GetAttributeByName(Transaction baseTrn, string attrName)
        {
            return m_TrnsInfo.GetTransactionExtendedAttributes(baseTrn).FirstOrDefault(attr => attr.Name.Equals(attrName, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// This is an iterator, so GetBaseTransactions runs afresh each time the result is
        /// enumerated, not when this method is called.
        /// </summary>
        public IEnumerable<Transaction> GetAttributeBaseTrns(CaldaTro.Common.Objects.Attribute attr)
        {
            foreach (Transaction trn in m_TrnsInfo.GetBaseTransactions(attr))
                yield return trn;
        }

        public RelevantData GetRelevantDataByName(string name)
        {
            return m_RelevantDataList.FirstOrDefault(attr => attr.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase));
        }

        public Transaction GetTransactionByName(string name)
        {
            return m_TrnsInfo.GetTransactionByName(name);
        }

        public IEnumerable<Transaction> GetTransactions()
        {
            return m_TrnsInfo.Transactions;
        }

        public IEnumerable<CaldaTro.Common.Objects.Attribute> GetTransactionExtendedAttributes(Transaction trn)
        {
            return m_TrnsInfo.GetTransactionExtendedAttributes(trn);
        }

        public IEnumerable<CaldaTro.Common.Objects.Attribute> GetAttributes()
        {
            return m_TrnsInfo.Attributes;
        }

        /// <summary>
        /// Takes no name and returns the whole copied relevant-data list.
        /// </summary>
        public IEnumerable<RelevantData> GetRelevantDataByName()
        {
            return m_RelevantDataList;
        }
    }
}
