/*
 * Implements the tokenizer interface without keeping any state: it claims no normalization or
 * redundancy support, ignores context properties, and only traces each token it receives, always
 * returning true.
 */
using System;
namespace Jalnora.Architecture.Language.Parser {
	public class ParserDummyTokenizer : IParserTokenizer {
		public ParserDummyTokenizer() {
		}

		public void SetContextProperty(string name, object value) { }

		public bool NormalizeText {
			get { return false; }
		}

		public bool SupportsRedundancy {
			get { return false; }
		}

		public bool SetToken(int nToken, int nRow, int nCol, string sText, int nId) {
			System.Diagnostics.Trace.WriteLine(String.Format("Token '{0}' (text: '{1}' id: '{2}') at line {3} column {4}", nToken, sText, nId, nRow, nCol));

			return true;
		}
	}
}
