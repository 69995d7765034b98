/*
 * Converts between int values and digit strings in bases 10 to 36, where digits 0-9 and uppercase
 * A-Z stand for 0 to 35.
 */
using System;
using System.Text;

namespace Jalnora.Common.Helpers.Strings
{
	public static class IntegerConverter
	{
	    public static int ToRadix(string number, int radix)
		{
			if ( radix > 36 || radix < 10 )
				throw new ArgumentOutOfRangeException("radix", radix, "too big or too small");
			int num = 0;
			// Parsing stops at the first character that is not a letter or digit, so "1F-2" in
			// base 16 reads only "1F" and gives 31.
			foreach ( char current in number )
			{
				if ( !char.IsLetterOrDigit( current ) )
					break;
				// Returns -1 once num reaches int.MaxValue/radix+1, since multiplying it by radix
				// would exceed int.MaxValue.
				if ( num >= int.MaxValue/radix+1 )
					return -1;
				else
				if ( char.IsLower( current ) )
					num = (num*radix)+(current-'a')+36;
				else
				if ( char.IsUpper( current ) )
					num = (num*radix)+(current-'A')+10;
				else
					num = (num*radix)+(current-'0');
			}
			return (num > int.MaxValue) ? -1 : num;
		}

	    public static string FromRadix( int num, int radix, int min )
	    {
			if ( radix > 36 || radix < 10 )
				throw new ArgumentOutOfRangeException("radix", radix, "too big or too small");
			int n = 0;
			StringBuilder sb = new StringBuilder( 20 );
			do
			{
			    // Digits come out least significant first, and n counts them for the padding step.
			    n++;
				int l = num % radix;
				if ( l >= 36 )
					sb.Append( (char)('a' + l - 11 + 'Z' - 'A') );
				else
				if ( l >= 10 )
					sb.Append( (char)('A' + l - 10) );
				else
					sb.Append( (char)('0' + l) );
				int k = num / radix;
				num = k;
			} while ( num != 0 );
			// Zeros are appended up to min digits and end up in front after the reversal:
			// FromRadix(255, 16, 4) builds "FF", pads it to "FF00" and returns "00FF".
			while ( n++ < min )
				sb.Append( '0' );
			return Reverse(sb.ToString());
	    }
	    
		private static string Reverse(string text)
		{
			if (string.IsNullOrEmpty(text)) return text;
			char[] array = text.ToCharArray();
			Array.Reverse(array);
			return new String(array);
		}        
	}
}
