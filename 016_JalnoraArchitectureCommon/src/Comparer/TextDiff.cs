/*
 * Computes edit scripts by hashing items and passing the hash arrays to MyersDiff. The items can
 * be lines (optionally trimmed or case-folded), characters, or the tokens of two DiffViewLines.
 * For view lines, the token-level script is turned into character-offset edits. Tokens paired as
 * equal are compared by value and may still yield Modified edits, and Added or Deleted tokens
 * yield orphan edits. Separator lengths move the offsets between tokens.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Jalnora.Architecture.Common.Comparer
{
    /// <summary>
    /// Utility Methods for calculating the string diffs.
    /// </summary>
    public static class TextDiff
    {
        #region Main Methods to compare text

        public static EditScript Execute( ICollection<string> left, ICollection<string> right, bool ignoreCase, bool ignoreWhiteSpace )
        {
	        // Equality is decided by hash code alone, so two different lines with the same hash
	        // count as equal.
	        Func<string, int> comparer = line => GetHashCode(line, ignoreCase, ignoreWhiteSpace);
        	return Execute( left, right, comparer );
        }

        public static EditScript Execute( string left, string right, bool ignoreCase )
        {
			Func<char, int> comparer = chr => GetHashCode(chr, ignoreCase);
            return Execute( left, right, comparer );
        }

		public static EditScript Execute( DiffViewLine left, DiffViewLine right )
        {
            // The tokens are materialized because the later loops index into them by position.
            List<Token> leftTokens = left.Tokens().ToList();
            List<Token> rightTokens = right.Tokens().ToList();
            int leftTokenSeparatorLength = left.TokenSeparatorLength;
            int rightTokenSeparatorLength = right.TokenSeparatorLength;

            // we roll with what "per-char diff means)
            EditScript script = Execute(leftTokens, rightTokens, t => t.TokenHashCode());

			// however the general idea here is that I have a series of character edits, but I want to
			// transpose them in the corrent edit scripts depending on what kind of tokens we're dealing with.
			// for example the KeyPairInfo will require the edits of the keys to be spread across the "word marker" and
			// a KeyValueToken is already tokenized as a whole key pair string. 

			var editScript = new EditScript();

			// offsetLeft and offsetRight are character positions in each side's text, advanced
			// past every token and separator in order. lastLeft and lastRight are the token
			// indexes already consumed.
			int offsetLeft = 0, offsetRight = 0;
			int lastLeft = 0, lastRight = 0;

			foreach ( var edit in script )
			{
				// end holds the B-side start index of the edit.
				int start = edit.StartA, end = edit.StartB;

				switch ( edit.Type )
				{
					case NodeType.Modified:
						// Walks the equal-by-hash tokens before this edit in pairs and emits edits
						// only where the values differ.
						ProcessInternalEdits( editScript, leftTokens, rightTokens,
							ref offsetLeft, ref offsetRight,
							lastLeft, lastRight,
							( i, j ) => i < start,
							leftTokenSeparatorLength, rightTokenSeparatorLength );

						for ( int idx = 0; idx < edit.Length; idx++ )
						{
							var leftToken = leftTokens[ idx + start ];
							var rightToken = rightTokens[ idx + end ];

							int leftLength = leftToken.Length;
							int rightLength = rightToken.Length;

							// A separator comes before every token except the first in the line.
							if ( idx > 0 || start > 0 ) offsetLeft += leftTokenSeparatorLength;
							if ( idx > 0 || end > 0 ) offsetRight += rightTokenSeparatorLength;

							// For example, a left token of length 5 against a right token of
							// length 3 gives Modified with length 3 and then Deleted with length
							// 2.
							AddModificationEdit( editScript, offsetLeft, offsetRight, leftLength, rightLength );

							offsetLeft += leftLength;
							offsetRight += rightLength;
						}

						lastLeft = start + edit.Length;
						lastRight = end + edit.Length;
						break;
					case NodeType.Added:
						// The gap is bounded by the right index here, because the equal run before
						// an Added edit ends at its B start.
						ProcessInternalEdits( editScript, leftTokens, rightTokens,
							ref offsetLeft, ref offsetRight,
							lastLeft, lastRight, ( i, j ) => j < end,
							leftTokenSeparatorLength, rightTokenSeparatorLength );

						// every token will be new on the right side
						ProcessOrphans( editScript, rightTokens,
							ref offsetLeft, ref offsetRight,
							edit.StartB, edit.Length, NodeType.Added, rightTokenSeparatorLength );

						// An Added edit consumes no left tokens.
						lastLeft = start;
						lastRight = end + edit.Length;
						break;
					case NodeType.Deleted:
						ProcessInternalEdits( editScript, leftTokens, rightTokens,
							ref offsetLeft, ref offsetRight,
							lastLeft, lastRight, ( i, j ) => i < start,
							leftTokenSeparatorLength, rightTokenSeparatorLength );

						// every token will be gone on the left side
						ProcessOrphans( editScript, leftTokens,
							ref offsetLeft, ref offsetRight,
							edit.StartA, edit.Length, NodeType.Deleted, leftTokenSeparatorLength );

						// A Deleted edit consumes no right tokens.
						lastLeft = start + edit.Length;
						lastRight = end;
						break;
					default:
						break;
				}
			}

			// Processes the trailing run of paired tokens until the left tokens run out.
			ProcessInternalEdits( editScript, leftTokens, rightTokens,
				ref offsetLeft, ref offsetRight,
				lastLeft, lastRight,
				( i, j ) => i < leftTokens.Count, leftTokenSeparatorLength, rightTokenSeparatorLength );

         return editScript;
        }

		static void ProcessInternalEdits( EditScript script,
			IList<Token> leftTokens, IList<Token> rightTokens,
			ref int startLeft, ref int startRight, int lastLeft, int lastRight, Func<int, int, bool> condition,
			int leftSeparatorLength, int rightSeparatorLength )
		{
			// Both indexes advance together, so the caller's condition alone decides where the
			// paired run stops.
			for ( int idxLeft = lastLeft, idxRight = lastRight; condition( idxLeft, idxRight ); idxLeft++, idxRight++ )
			{
				var leftToken = leftTokens[ idxLeft ];
				var rightToken= rightTokens[ idxRight ];

				if ( idxLeft > 0 ) startLeft += leftSeparatorLength;
				if ( idxRight > 0 ) startRight += rightSeparatorLength;

				int leftLength = leftToken.Length;
				int rightLength = rightToken.Length;

				// The hashes matched, but the content can still differ. A KeyValueToken, for
				// instance, hashes only its key.
				if ( leftLength != rightLength || leftToken.Value != rightToken.Value )
				{
					AddModificationEdit( script, startLeft, startRight, leftLength, rightLength );
				}

				startLeft += leftLength;
				startRight += rightLength;
			}
		}

		static void ProcessOrphans( EditScript script, IList<Token> tokens,
			ref int startLeft, ref int startRight,
			int editStart, int editLength, NodeType orphanType,
			int separatorLength )
		{
			for ( int idx = 0; idx < editLength; idx++ )
			{
				var token = tokens[ idx + editStart ];

				// The separator is counted only on the side that holds the orphan tokens.
				if ( idx > 0 || editStart > 0 )
				{
					if ( orphanType == NodeType.Deleted )
					{
						startLeft += separatorLength;
					}
					else
					{
						startRight += separatorLength;
					}
				}

				int length = token.Length;
				// The other side's offset is left unchanged and marks the position opposite the
				// orphan.
				script.Add( new Edit( orphanType, startLeft, startRight, length ) );

				if ( orphanType == NodeType.Deleted )
				{
					startLeft += length;
				}
				else
				{
					startRight += length;
				}
			}
		}

		static void AddModificationEdit( EditScript script, int startLeft, int startRight, int leftLength, int rightLength )
		{
			// For a left length of 4 and a right length of 6: Modified with length 4, then Added
			// with length 2 at both starts plus 4.
			int modificationLength = leftLength < rightLength ? leftLength : rightLength;
			script.Add( new Edit( NodeType.Modified, startLeft, startRight, modificationLength ) );

			if ( leftLength > modificationLength )
			{
				script.Add( new Edit( NodeType.Deleted, startLeft + modificationLength, startRight + modificationLength, leftLength - modificationLength ) );
			}
			else if ( rightLength > modificationLength )
			{
				script.Add( new Edit( NodeType.Added, startLeft + modificationLength, startRight + modificationLength, rightLength - modificationLength ) );
			}
		}

		static EditScript Execute<T>( IEnumerable<T> left, IEnumerable<T> right, Func<T, int> getHashCode )
		{
			int[] linesLeft = HashList( left, getHashCode );
			int[] linesRight = HashList( right, getHashCode );

			var diff = new MyersDiff( linesLeft, linesRight );
			return diff.Execute();
		}

		static int[] HashList<T>(IEnumerable<T> lines, Func<T, int> getHashCode)
		{
			return lines.Select(l => getHashCode(l)).ToArray();
		}

		static int GetHashCode(string line, bool ignoreCase, bool ignoreWhiteSpace)
		{
			if(ignoreWhiteSpace)
				line = line.Trim();
			if(ignoreCase)
				line = line.ToUpper();

			return line.GetHashCode();
		}

		static int GetHashCode(char chr, bool ignoreCase)
		{
			// The hash is the character's code value, upper-cased first when case is ignored.
			return ignoreCase ? Char.ToUpper(chr) : chr;
		}
        #endregion

    }
}
