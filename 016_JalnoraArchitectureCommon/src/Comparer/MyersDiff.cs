using System;
using System.Collections.Generic;

namespace Jalnora.Architecture.Common.Comparer
{
	/// <summary>
	/// Differences between two sequences of hash codes, as an edit script of runs.
	/// A run of deletions facing a run of additions becomes a Modified edit for the paired
	/// part, followed by a Deleted or Added edit for the rest.
	/// </summary>
	/// <remarks>
	/// Common prefix and suffix are trimmed; the middle is aligned by a longest common
	/// subsequence. A middle larger than <see cref="MaxCells"/> cells is taken as one change.
	/// </remarks>
	internal class MyersDiff
	{
		private const long MaxCells = 16L * 1024 * 1024;

		private readonly int[] m_Left;
		private readonly int[] m_Right;

		public MyersDiff(int[] left, int[] right)
		{
			m_Left = left ?? new int[0];
			m_Right = right ?? new int[0];
		}

		public EditScript Execute()
		{
			var script = new EditScript();
			int n = m_Left.Length, m = m_Right.Length;

			int prefix = 0;
			while (prefix < n && prefix < m && m_Left[prefix] == m_Right[prefix])
				prefix++;
			int suffix = 0;
			while (suffix < n - prefix && suffix < m - prefix && m_Left[n - 1 - suffix] == m_Right[m - 1 - suffix])
				suffix++;

			int a0 = prefix, a1 = n - suffix, b0 = prefix, b1 = m - suffix;
			int la = a1 - a0, lb = b1 - b0;
			if (la == 0 && lb == 0)
				return script;

			// Pairs (i, j) of matching positions, in order.
			var matches = new List<KeyValuePair<int, int>>();
			if (la > 0 && lb > 0 && (long)(la + 1) * (lb + 1) <= MaxCells)
			{
				var lcs = new int[la + 1, lb + 1];
				for (int i = la - 1; i >= 0; i--)
					for (int j = lb - 1; j >= 0; j--)
						lcs[i, j] = m_Left[a0 + i] == m_Right[b0 + j]
							? lcs[i + 1, j + 1] + 1
							: Math.Max(lcs[i + 1, j], lcs[i, j + 1]);

				int x = 0, y = 0;
				while (x < la && y < lb)
				{
					if (m_Left[a0 + x] == m_Right[b0 + y])
					{
						matches.Add(new KeyValuePair<int, int>(a0 + x, b0 + y));
						x++;
						y++;
					}
					else if (lcs[x + 1, y] >= lcs[x, y + 1])
						x++;
					else
						y++;
				}
			}
			matches.Add(new KeyValuePair<int, int>(a1, b1));

			int ai = a0, bi = b0;
			foreach (var match in matches)
			{
				AddRun(script, ai, bi, match.Key - ai, match.Value - bi);
				ai = match.Key + 1;
				bi = match.Value + 1;
			}
			return script;
		}

		private static void AddRun(EditScript script, int startA, int startB, int deleted, int added)
		{
			int modified = Math.Min(deleted, added);
			if (modified > 0)
				script.Add(new Edit(NodeType.Modified, startA, startB, modified));
			if (deleted > modified)
				script.Add(new Edit(NodeType.Deleted, startA + modified, startB + modified, deleted - modified));
			else if (added > modified)
				script.Add(new Edit(NodeType.Added, startA + modified, startB + modified, added - modified));
		}
	}
}
