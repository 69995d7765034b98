using Lucene.Net.Util;

namespace Lucene.Net.Search.Highlight
{
	/// <summary> A queue that can store up to {@link #size} elements.</summary>
	internal class FragmentQueue : PriorityQueue
	{
		public FragmentQueue(int size)
		{
			Initialize(size);
		}

		/// <summary>
		/// A fragment with fewer distinct terms ranks lower. On a tie the later fragment (higher
		/// FragNum) ranks lower, so earlier text wins.
		/// </summary>
		public override sealed bool LessThan(object a, object b)
		{
			DocumentFragment fa = a as DocumentFragment;
			DocumentFragment fb = b as DocumentFragment;

			if (fa == null || fb == null) return false;

			if (fa.GetScore()==fb.GetScore())
			{
				return fa.FragNum > fb.FragNum;
			}
			return fa.GetScore()<fb.GetScore();
		}
	}
}
