/*
 * Edit records one diff operation: its type, its start in sequence A, its start in sequence B and
 * its length. EditScript keeps edits in order and adds up a total length as they are added.
 * SwapSides on either type exchanges the A and B roles in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Jalnora.Architecture.Common.Comparer
{
    /// <summary>
    /// Describes an entry in the patch script.
    /// </summary>
    public class Edit
    {
		public NodeType Type { get; private set; }
		public int StartA { get; private set; }
		public int StartB { get; private set; }
        public readonly int Length;

		public Edit(NodeType type, int startA, int startB, int length)
		{
			this.Type = type;
			this.StartA = startA;
			this.StartB = startB;
			this.Length = length;
		}

        public void SwapSides()
        {
            var start = this.StartA;
            this.StartA = this.StartB;
            this.StartB = start;

			// reverse operation is required for editing a line
        	if ( this.Type == NodeType.Added || this.Type == NodeType.Deleted )
        		this.Type = (NodeType) ( 3 - (int) this.Type );
        }
    }

    /// <summary>
    /// List of Edits.
    /// </summary>
    public class EditScript: IEnumerable<Edit>
    {
        private readonly IList<Edit> m_InnerList;
        private int m_Length;

        public EditScript()
        {
            m_InnerList = new List<Edit>();
        }

        internal int Add(Edit e)
        {
			if ( e.Type == NodeType.Modified )
			{
				// A Modified edit covers lines on both sides, so it counts twice. A Modified edit
				// of length 3 plus an Added edit of length 2 gives 8.
				m_Length += 2 * e.Length;
			}
			else
			{
				m_Length += e.Length;
			}

            m_InnerList.Add(e);
            // Returns the index at which the edit was stored.
            return m_InnerList.Count - 1;
        }

        public Edit this[int index]
        {
			get { return m_InnerList[index]; }
			// Replacing an entry here leaves TotalEditLength as it was accumulated by Add.
			set { m_InnerList[index] = value; }
        }

		public int Count { get { return m_InnerList.Count; } }

        /// <summary>
        /// Total length of all lines involved in an edit in the edit script
        /// </summary>
        public int TotalEditLength { get { return m_Length; } }

        /// <summary>
        /// Mutates the shared Edit instances. TotalEditLength is unaffected because Added and
        /// Deleted both count once.
        /// </summary>
        public void SwapSides()
        {
            foreach (var edit in this.m_InnerList)
            {
                edit.SwapSides();
            }
        }


        public System.Collections.Generic.IEnumerator<Edit> GetEnumerator()
        {
            return this.m_InnerList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.m_InnerList.GetEnumerator();
        }
    }
}
