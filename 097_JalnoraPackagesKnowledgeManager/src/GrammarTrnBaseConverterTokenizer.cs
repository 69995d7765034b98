/*
 * Collects the text of every token passed to SetToken into one buffer, read back through
 * ConvertedSource, changing only ORDER tokens that carry no text.
 */
using System;
using System.Linq;
using System.Text;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Services;
using Jalnora.Common;

namespace Jalnora.Packages.KnowledgeManager
{
    internal class GrammarTrnBaseConverterTokenizer : IParserTokenizer
    {
        public GrammarTrnBaseConverterTokenizer()
        {
            Text = new StringBuilder();
        }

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

        private StringBuilder Text { get; set; }

        public bool SetToken(int nToken, int nRow, int nCol, string sText, int nId)
        {
            TokensIds token = (TokensIds)nToken;
            // An empty ORDER token is written as Order plus a space, with a space in front unless
            // the buffer is empty or already ends in one, so after "a" it gives "a Order ".
            if (token == TokensIds.ORDER && String.IsNullOrEmpty(sText))
            {
                if (Text.Length > 0 && Text[Text.Length - 1] != ' ')
                    Text.Append(" Order ");
                else
                    Text.Append("Order ");
            }
            else
            {
                Text.Append(sText);
            }

            return true;
        }

        public string ConvertedSource
        {
            get
            {
                return Text.ToString();
            }
        }

    }
}
