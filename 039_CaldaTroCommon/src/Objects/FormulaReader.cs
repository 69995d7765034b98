/*
 * Reads a Formula through the inherited reader and, after each token or token-id value is read,
 * hands it to any subscribers of the matching event before returning it unchanged.
 */
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Objects
{
	internal class FormulaReader: FormulaSerializer.BaseReader
	{
		protected override Token Read3_Token(bool isNullable, bool checkType)
		{
			Token res = base.Read3_Token (isNullable, checkType);
			// The null check skips the call when nothing is subscribed.
			if (TokenDeserialized!=null)
				TokenDeserialized(res);
			return res;
		}
		
		public event TokenDeserializedHandler TokenDeserialized;
		
		protected override Jalnora.Architecture.Language.TokensIds Read1_TokensIds (string s) 
		{
			Jalnora.Architecture.Language.TokensIds res = base.Read1_TokensIds (s);
			if (TokensIdsDeserialized!=null)
				TokensIdsDeserialized(res);
			return res;
		}
		
		public event TokensIdsDeserializedHandler TokensIdsDeserialized;
		
		internal Formula Read ()
		{
			return (Formula)Read4_Formula();
		}
	}
}
