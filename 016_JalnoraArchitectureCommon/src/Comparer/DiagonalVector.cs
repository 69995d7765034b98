/*
 * Stores ints under signed indexes from -max to +max by shifting each index by max.
 */
using System;

namespace Jalnora.Architecture.Common.Comparer
{
    internal sealed class DiagonalVector
    {
        private readonly int m_iMax;
        private readonly int[] m_arData;

        public DiagonalVector(int N, int M)
        {
            int iDelta = N - M;
            // For N=3, M=5: max = 8+2 = 10, the array has 21 slots, and the valid indexes are
            // -10..10.
            this.m_iMax = N + M + Math.Abs( iDelta );

            this.m_arData = new int[2*m_iMax+1];
        }

        public int this[ int index ]
        {
            get { return this.m_arData[GetActualIndex( index )]; }
            set { this.m_arData[GetActualIndex( index )] = value; }
        }

        private int GetActualIndex( int index )
        {
            int result = index + this.m_iMax;
            return result;
        }
    }
}
