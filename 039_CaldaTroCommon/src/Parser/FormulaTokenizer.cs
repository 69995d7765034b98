/*
 * Acts as a parser tokenizer that appends every token it receives, in order, to a Formula built
 * for the given typed object. It ignores context properties and positions, and it never normalizes
 * text.
 */
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Parser
{
    internal class FormulaTokenizer : IParserTokenizer
    {
        private Objects.Formula m_Data;

        #region Constructor

        public FormulaTokenizer(ITypedObject att)
        {
            this.Data = new Objects.Formula(att);
        }

        #endregion

        #region Properties
        public Objects.Formula Data
        {
            get { return m_Data; }
            private set { m_Data = value; }
        }	

        #endregion

        #region IParserTokenizer Members

        public void SetContextProperty(string name, object value)
        {
        }
        public bool NormalizeText
        {
            get { return false; }
        }

        public bool SupportsRedundancy
        {
            get { return false; }
        }

        public bool SetToken(int nToken, int nRow, int nCol, string sText, int nId)
        {
                // The numeric token code is cast to TokensIds, and its text and id are stored. Row
                // and column are dropped, and the result is always true, so parsing continues.
                this.Data.Add(new Objects.Token((TokensIds)nToken, sText, nId));
            return true;
        }
        #endregion
    }
}
