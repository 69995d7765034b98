/*
 * Small data holders: an index range, a pair of source and destination ranges with a length, and
 * an integer array that accepts negative indexes.
 */
namespace Jalnora.Wiki.UI.Common.Diff
{
    class Sequence
    {
        public int StartIndex;
        public int EndIndex;

        public Sequence() { }

        public Sequence(int startIndex, int endIndex)
        {
            this.StartIndex = startIndex;
            this.EndIndex = endIndex;
        }
    }

    class MiddleSnake
    {
        public Sequence Source;
        public Sequence Destination;
        public int SES_Length;


        public MiddleSnake()
		{
			Source = new Sequence();
			Destination = new Sequence();
		}
    }

     /// <summary>
     /// Index i maps to data[N + i], so valid indexes run from -N to N-1. With N = 3, index -3
     /// reads data[0] and index 2 reads data[5].
     /// </summary>
     class IntVector 
    {
        private int[] data;
        private int N;

        public IntVector(int N)
        {
            this.data = new int[2 * N];
            this.N = N;
        }

        public int this[int index]
        {
            get { return this.data[N + index]; }
            set { this.data[N + index] = value; }
        }

    }
}
