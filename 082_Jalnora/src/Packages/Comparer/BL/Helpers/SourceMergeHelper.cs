using System;
using System.Collections.Generic;
using System.Text;
using Jalnora.Architecture.Common.Comparer;
using System.IO;

namespace Jalnora.Packages.Comparer.BL.Helpers
{
	/// <summary>
	/// Class with static helper methods to compute a diferential merge.
	/// </summary>
	internal static class SourceMergeHelper
	{
		/// <summary>
		/// Returns the result of merging the default collection of strings (baseLines argument) with
		/// its two variations (leftLines and rightLines arguments).
		/// </summary>
		/// <param name="baseLines">The default collection of strings.</param>
		/// <param name="leftLines">The first variation of the default collection of strings.</param>
		/// <param name="rightLines">The second variation of the default collection of strings.</param>
		/// <returns>A list of strings containing the result of the merge computation. <b>null</b> if the merge fails.</returns>
		public static List<string> MergeStringLists(ICollection<string> baseLines, IList<string> leftLines, IList<string> rightLines)
		{
			return MergeStringLists(baseLines, leftLines, rightLines, false);
		}
		/// <summary>
		/// Returns the result of merging the default collection of strings (baseLines argument) with
		/// its two variations (leftLines and rightLines arguments).
		/// </summary>
		/// <param name="baseLines">The default collection of strings.</param>
		/// <param name="leftLines">The first variation of the default collection of strings.</param>
		/// <param name="rightLines">The second variation of the default collection of strings.</param>
        /// <param name="ignoreWhiteSpaces">Flag to determine whether to consider whitespaces (blanks, tabs) as elements to decide whether they are a match or not</param>
        /// <returns>A list of strings containing the result of the merge computation. <b>null</b> if the merge fails.</returns>
		public static List<string> MergeStringLists(ICollection<string> baseLines, IList<string> leftLines, IList<string> rightLines, bool ignoreWhiteSpaces)
		{
			// copy the source to the result
			List<string> result = new List<string>(baseLines);

			// get editScripts
			EditScript leftScript = GetEditScript(baseLines, leftLines, ignoreWhiteSpaces);
			EditScript rightScript = GetEditScript(baseLines, rightLines, ignoreWhiteSpaces);

			// offset is how far positions in result have drifted from base positions; inserts
			// raise it and deletes lower it, so each edit's StartA (a base index) is shifted by it
			// before use. Example: after a 3-line insert at base 2, a left edit at base 10 lands
			// at result index 13.
			int offset = 0;
			int lEditPos = 0;
			int rEditPos = 0;

			bool compOk = true;
			// Edits are taken in base order from both scripts; the side whose edit starts earlier
			// and ends before the other one starts is applied alone, anything touching is sent to
			// conflict resolution.
			while (compOk && HasMoreEdits(lEditPos, leftScript) && HasMoreEdits(rEditPos, rightScript))
			{
				Edit leftEdit = leftScript[lEditPos];
				Edit rightEdit = rightScript[rEditPos];
				// Both starts use the same offset, which only holds while each script is consumed
				// in increasing StartA order.
				int leftIniPos = ResultStart(leftEdit, offset); // posIni in the actual 'result' for left edit
				int rightIniPos = ResultStart(rightEdit, offset); // posIni in the actual 'result' for right edit

				if (leftIniPos == rightIniPos)
				{
					// (1) Conflict of Add-Add or Add-Change or Add-Delete or Delete-Delete or Conflict(or identity merge)-Conflict
					compOk = ResolvePossibleConflict(result, leftLines, rightLines, leftScript, rightScript, ref lEditPos, ref rEditPos, ref offset);
				}
				else if (leftIniPos < rightIniPos)
				{
					// Overlap test with an exclusive end: a left edit at 4 of length 2 covers 4
					// and 5, so a right edit at 6 is not a conflict.
					if (leftIniPos + leftEdit.Length > rightIniPos)
					{
						// (2) Conflict
						compOk = ResolvePossibleConflict(result, leftLines, rightLines, leftScript, rightScript, ref lEditPos, ref rEditPos, ref offset);
					}
					else
					{
						// No conflict at all
						AddToResult(result, leftLines, leftEdit, ref offset, ref lEditPos);
					}
				}
				else
				{
					if (rightIniPos + rightEdit.Length > leftIniPos)
					{
						// (2) Conflict
						compOk = ResolvePossibleConflict(result, rightLines, leftLines, rightScript, leftScript, ref rEditPos, ref lEditPos, ref offset);
					}
					else
					{
						// No conflict at all
						AddToResult(result, rightLines, rightEdit, ref offset, ref rEditPos);
					}
				}
			}
			// Once one script is exhausted the other's remaining edits cannot collide with
			// anything, so they are applied in order.
			if (compOk)
			{
				// If left edits still remains, we need to apply the changes (all of them because no conflicts on this)
				while (HasMoreEdits(lEditPos, leftScript))
				{
					Edit edit = leftScript[lEditPos];
					AddToResult(result, leftLines, edit, ref offset, ref lEditPos);
				}

				// If right edits still remains, we need to apply the changes (all of them because no conflicts on this)
				while (HasMoreEdits(rEditPos, rightScript))
				{
					Edit edit = rightScript[rEditPos];
					AddToResult(result, rightLines, edit, ref offset, ref rEditPos);
				}

				return result;
			}
			else
			{
				// Any unresolved conflict discards the whole merge; callers get null rather than a
				// partial result.
				return null;
			}
		}

		/// <summary>
		/// Resolve the conflict in the real cases.
		/// </summary>
		/// <param name="result">The list of strings to update.</param>
		/// <param name="left">The left list of strings.</param>
		/// <param name="right">The right list of strings.</param>
		/// <param name="leftScript">The left EditScript.</param>
		/// <param name="rightScript">The right EditScript.</param>
		/// <param name="lEditPos">The position of the edit in leftEditScript to resolve.</param>
		/// <param name="rEditPos">The position of the edit in rightEditScript to resolve.</param>
        /// <param name="offset">a reference to an offset that keeps track and can be updated with each merge operation.</param>
		/// <returns>True if the conflict has been resolved, false if not.</returns>
		private static bool ResolvePossibleConflict(List<string> result, IList<string> left, IList<string> right, EditScript leftScript, EditScript rightScript,
            ref int lEditPos, ref int rEditPos, ref int offset)
		{
			// Despite its name, true means resolved; it stays true for cases no branch below
			// matches, such as Delete-Delete handled in place.
			bool hasConflict = true;

			Edit leftEdit = leftScript[lEditPos];
			Edit rightEdit = rightScript[rEditPos];
			int leftIniPos = ResultStart(leftEdit, offset); // posIni in the actual 'result' for left edit
			int rightIniPos = ResultStart(rightEdit, offset); // posIni in the actual 'result' for right edit
			int leftEndPos = ResultEnd(leftEdit, leftIniPos);
			int rightEndPos = ResultEnd(rightEdit, rightIniPos);

            // An earlier-starting Insert is applied on its own and the right edit is retried in
            // the next loop pass with the updated offset.
            if (leftEdit.Type == NodeType.Insert && leftIniPos < rightIniPos)
            {
                // This case handles this situation

                //           Resultado                       Left                  Right(based on result)
                //    (2)AAADDDBBB                      AAADDDBBB           AAADDDBBB
                //    (1)Modificación de DDD -> EEE     
                //    (0)Inserción de FFF                        ADDDFFFB
                // However it is possible that Right Edit Script has been made using result after (1) and (2) or just after (0).
                // With this funcionality this situation will be resolve getting the line (0) of the left edit script as it was made just after (0)

                // Add the edit the left as it should go first

                AddToResult(result, left, leftEdit, ref offset, ref lEditPos);
            }
            else
            {
                // Delete-Delete case: Two merges begin in the same line and end in the same line...we can apply merge
                // If they begin and end in different lines...we must take one delete. This is a corner case
                // that we do not resolve to simplify the algorithm
                if (leftEdit.Type == NodeType.Delete && rightEdit.Type == NodeType.Delete)
                {
                    int endPos = 0;
                    // Only the shorter common prefix of the two deletes is removed now; the longer
                    // delete is trimmed to its remainder and handled later.
                    if (leftEndPos < rightEndPos)
                        endPos = leftEndPos;
                    else
                        endPos = rightEndPos;

                    // Computed from leftIniPos; in the Delete-Delete path both starts are equal,
                    // otherwise length would be wrong.
                    int length = endPos - leftIniPos;

                    result.RemoveRange(leftIniPos, length);
                    // Each script either advances past its delete or keeps a shortened delete, so
                    // the shared lines are not removed twice.
                    UpdateEditAfterDeleteConflict(ref lEditPos, leftScript, leftIniPos, endPos); // Needed to avoid double delete of same lines
                    UpdateEditAfterDeleteConflict(ref rEditPos, rightScript, rightIniPos, endPos); // Needed to avoid double delete of same lines
                    offset -= length;
                }
                else if (leftEdit.Type == NodeType.Insert && rightEdit.Type == NodeType.Insert &&
                    leftIniPos == rightIniPos && leftEndPos == rightEndPos)
                {
                    // Compare the two sides to know if have been modified equally in both sides.
                    for (int i = 0; i < leftEdit.Length && hasConflict != false; i++)
                        hasConflict = left[leftEdit.StartB + i] == right[rightEdit.StartB + i];		// Compare For Exact same insertions

                    if (hasConflict)
                    {
                        // Only one copy of the shared insert is added, and both scripts advance
                        // together.
                        result.InsertRange(leftIniPos, GetSource(left, leftEdit.StartB, leftEdit.Length));
                        lEditPos++;
                        rEditPos++;
                        offset += leftEdit.Length;
                    }
                }
                else if (leftEdit.Type == NodeType.Change && rightEdit.Type == NodeType.Change &&
                    leftIniPos == rightIniPos && leftEndPos == rightEndPos)
                {
                    // Compare the two sides to know if have been modified equally in both sides.
                    for (int i = 0; i < leftEdit.Length && hasConflict != false; i++)
                        hasConflict = left[leftEdit.StartB + i] == right[rightEdit.StartB + i];		// Compare For Exact same changes

                    // Change does not alter line count, so offset is left untouched here.
                    if (hasConflict)
                    {
                        for (int i = 0; i < leftEdit.Length; i++)
                            result[leftIniPos + i] = left[leftEdit.StartB + i];
                        lEditPos++;
                        rEditPos++;
                    }
                }
                else if (leftEdit.Type != rightEdit.Type || leftEdit.Type == NodeType.Insert || leftEdit.Type == NodeType.Change)
                {
                    // Different edit types, or inserts and changes with differing ranges, cannot
                    // be reconciled and fail the merge.
                    hasConflict = false;		// Different type or different ranges, so, Conflict!
                }
            }
			return hasConflict;
		}

		/// <summary>
		/// Updates an EditPos and its corresponiding Edit in a EditScript to avoid duplicated delete needed in some conflicts
		/// </summary>
		/// <param name="editPos">Edit position in the edit script.</param>
		/// <param name="editScript">Editable edit script.</param>
		/// <param name="iniPos">Initial position where the delete starts.</param>
		/// <param name="delEndPos">Final position where the delete ends.</param>
		private static void UpdateEditAfterDeleteConflict(ref int editPos, EditScript editScript, int iniPos, int delEndPos)
		{
			Edit edit = editScript[editPos];
			int endPos = ResultEnd(edit, iniPos);

			// The delete ended exactly where the shared part ended, so nothing of it remains.
			if (endPos == delEndPos)
			{
				editPos++; // move to the next one
			}
			else
			{
				// Example: a delete from 5 to 9 with the shared part ending at 7 becomes a delete
				// of length 2 with StartA and StartB moved forward by 2.
				int diffPos = delEndPos - iniPos;
				edit = new Edit(NodeType.Delete, edit.StartA + diffPos, edit.StartB + diffPos, endPos - delEndPos);
				// The script is mutated in place, so the caller's EditScript no longer matches a
				// fresh diff.
				editScript[editPos] = edit; // replace the old one with the modified version
			}
		}

		/// <summary>
		/// Gets the edit script betweeen the baseText and updatedText collections.
		/// </summary>
		/// <param name="baseText">The collection that serves as base for comparison.</param>
		/// <param name="updatedText">The collection to be comparerd with the base.</param>
        /// <param name="ignoreWhiteSpaces">indicates wether to ignore whitespaces and empty strings as valid items to be evaluated to determine the need of a modification</param>
		///<returns>The edit script that leads from baseText to updatedText.</returns>
		private static EditScript GetEditScript(ICollection<string> baseText, ICollection<string> updatedText, bool ignoreWhiteSpaces)
		{
			// The third argument is passed as false on every call here.
			return TextDiff.Execute(baseText, updatedText, false, ignoreWhiteSpaces);			
		}

		/// <summary>
		/// Detect if a script have more edits to process.
		/// </summary>
		/// <param name="currentPos">Current position in the script edits.</param>
		/// <param name="script">Current script.</param>
		/// <returns>True if there's more edits on the script.</returns>
		private static bool HasMoreEdits(int currentPos, EditScript script)
		{
			return currentPos < script.Count;
		}

		/// <summary>
		/// Applies a modification to the result list from an edit script
		/// </summary>
		/// <param name="result">The result.</param>
		/// <param name="strings">The collection where the edit can take data.</param>
		/// <param name="edit">The edit.</param>
		/// <param name="offset">Offset from the result and the source.</param>
        /// <param name="editPos">Position of the edit in its edit script.</param>
		private static void AddToResult(List<string> result, IList<string> strings, Edit edit, ref int offset, ref int editPos)
		{			
			int posIni = ResultStart(edit, offset);
			switch (edit.Type)
			{
				case NodeType.Delete:
					// offset changes before RemoveRange, but posIni was already computed, so the
					// order does not affect this edit.
					offset -= edit.Length;
					result.RemoveRange(posIni, edit.Length);
					break;
				case NodeType.Insert:
					offset += edit.Length;
					result.InsertRange(posIni, GetSource(strings, edit.StartB, edit.Length));
					break;
				case NodeType.Change:
					// Change overwrites edit.Length lines in place, assuming equal old and new
					// lengths; offset stays the same.
					for (int i = 0; i < edit.Length; i++)
						result[posIni + i] = strings[edit.StartB + i];

					break;
			}
			// editPos advances for every type, including any type not matched by the switch.
			editPos++;	// move to next operation
		}

		/// <summary>
		/// Positions where start an edit applied to the result collection.
		/// </summary>
		/// <param name="edit">The edit.</param>
		/// <param name="offset">The offset of the result collection against the data collection.</param>
		/// <returns>The index of the item where operation begins.</returns>
		private static int ResultStart(Edit edit, int offset)
		{
			return edit.StartA + offset;
		}

		/// <summary>
		/// Postion where end an edit applied to the result collection.
		/// </summary>
		/// <param name="edit">The edit.</param>
        /// <param name="iniPos">The index of the item where operation begins.</param>
		/// <returns>The index of the item where operation ends.</returns>
		private static int ResultEnd(Edit edit, int iniPos)
		{
			return iniPos + edit.Length;
		}

		/// <summary>
		/// Gets the items of a list between a index and adding a count item. 
		/// </summary>
		/// <param name="strings">The items collection.</param>
		/// <param name="start">The start.</param>
		/// <param name="length">The length.</param>
		/// <returns>An IEnumerable sublist of the strings list starting at start.</returns>
		private static IEnumerable<string> GetSource(IList<string> strings, int start, int length)
		{
			for (int i = 0; i < length; i++, start++)
			{
				// Lazy iteration: strings is read when InsertRange enumerates, so it must not
				// change in between.
				yield return strings[start];
			}
		}


		/// <summary>
		/// Converts an enumerable into one string with CRLF as end of line.
		/// </summary>
		/// <param name="lines">The lines.</param>
		/// <returns>A string whith CRLF as EOL separator.</returns>
		public static string GetSource(IEnumerable<string> lines)
		{
			StringBuilder sb = new StringBuilder();
			using (StringWriter sw = new StringWriter(sb))
			{
				foreach (string line in lines)
				{
					// WriteLine adds Environment.NewLine after every line, including the last one.
					sw.WriteLine(line);
				}
			}
			return sb.ToString();
		}


		/// <summary>
		/// Converts a string into a list of strings, one per line.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <returns>The lines of the source.</returns>
		public static List<string> GetLinesList(string source)
		{
			List<string> lines = new List<string>();
			using (StringReader sr = new StringReader(source))
			{
				// Peek returns -1 only at end, so a trailing newline yields no extra empty line;
				// an empty string gives an empty list.
				while (sr.Peek() > -1)
				{
					lines.Add(sr.ReadLine());
				}
			}
			return lines;
		}
	}
}
