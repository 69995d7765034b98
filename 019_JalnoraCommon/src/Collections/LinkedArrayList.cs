using System.Collections;
using System.Collections.Generic;

namespace Jalnora.Common.Collections
{
    /// <summary>
    /// An append-only list kept as a chain of fixed-size blocks, so growing it never copies the
    /// items already added and no single large array is needed.
    /// </summary>
    public class LinkedArrayList<T> : ICollection<T>
    {
        private readonly int m_BlockSize;
        private readonly List<T[]> m_Blocks = new List<T[]>();
        private int m_Count;

        public LinkedArrayList()
            : this(256)
        {
        }

        public LinkedArrayList(int blockSize)
        {
            m_BlockSize = blockSize > 0 ? blockSize : 256;
        }

        public LinkedArrayList(IEnumerable<T> items)
            : this()
        {
            foreach (T item in items)
                Add(item);
        }

        public int Count
        {
            get { return m_Count; }
        }

        public T this[int index]
        {
            get { return m_Blocks[index / m_BlockSize][index % m_BlockSize]; }
            set { m_Blocks[index / m_BlockSize][index % m_BlockSize] = value; }
        }

        public void Add(T item)
        {
            if (m_Count == m_Blocks.Count * m_BlockSize)
                m_Blocks.Add(new T[m_BlockSize]);
            m_Blocks[m_Count / m_BlockSize][m_Count % m_BlockSize] = item;
            m_Count++;
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
                Add(item);
        }

        public void Clear()
        {
            m_Blocks.Clear();
            m_Count = 0;
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Contains(T item)
        {
            EqualityComparer<T> comparer = EqualityComparer<T>.Default;
            foreach (T current in this)
                if (comparer.Equals(current, item))
                    return true;
            return false;
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            foreach (T item in this)
                array[arrayIndex++] = item;
        }

        /// <summary>
        /// Removes the first equal item, moving the later ones back by one.
        /// </summary>
        public bool Remove(T item)
        {
            EqualityComparer<T> comparer = EqualityComparer<T>.Default;
            for (int i = 0; i < m_Count; i++)
            {
                if (!comparer.Equals(this[i], item))
                    continue;
                for (int j = i + 1; j < m_Count; j++)
                    this[j - 1] = this[j];
                m_Count--;
                this[m_Count] = default(T);
                return true;
            }
            return false;
        }

        public IEnumerator<T> GetEnumerator()
        {
            for (int i = 0; i < m_Count; i++)
                yield return m_Blocks[i / m_BlockSize][i % m_BlockSize];
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
