/*
 * Accumulates performance figures for one object: per-line time and hits, how often it called or
 * was called by other objects, and its total time with and without time spent in calls.
 * PerformanceData feeds it step by step through AddLine, AddCall and AddCaller, and sets Hits and
 * Percent afterwards.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Framework;

namespace Jalnora.Debugx.Common.Performance
{
	public class ObjectDataSlot
	{
		private EntityKey m_object;

		private decimal m_percent;
		private int m_hits;
		private TimeSpan m_totalWithChildren = new TimeSpan(0);
		private TimeSpan m_totalWithoutChildren = new TimeSpan(0);


		private Dictionary<int, LineDataSlot> m_lines = new Dictionary<int, LineDataSlot>();
		private Dictionary<EntityKey, int> m_calls = new Dictionary<EntityKey, int>();
		private Dictionary<EntityKey, int> m_callers = new Dictionary<EntityKey, int>();

		public ObjectDataSlot(EntityKey objectKey)
		{
			m_object = objectKey;
		}

		internal void AddCaller(EntityKey obj)
		{
			if (!m_callers.ContainsKey(obj))
			{
				m_callers[obj] = 0;
			}
			m_callers[obj] = m_callers[obj] + 1;
		}

		/// <summary>
		/// Returns the live dictionary of callee counts, not a copy.
		/// </summary>
		public Dictionary<EntityKey, int> Called
		{
			get { return m_calls; }
		}

		public Dictionary<EntityKey, int> Callers
		{
			get { return m_callers; }
		}

		internal void AddCall(EntityKey obj)
		{
			if (!m_calls.ContainsKey(obj))
			{
				m_calls[obj] = 0;
			}
			m_calls[obj] = m_calls[obj] + 1;
		}

        public void AddLine(int ln, TimeSpan lenght, CommandType cmd)
        {
            // Entry-point and update-values steps add no time and no hits.
            if (cmd == CommandType.DebugxEntryPoint || cmd == CommandType.DebugxUpdateValues)
            {
                return;
            }
            // A Call line's duration runs until the object's next message, so it includes the
            // callee's time and is added only to the with-children total. For example, a 60 ms
            // call line adds 60 ms to TotalWithChildren and nothing to TotalWithoutChildren.
            if (cmd != CommandType.Call)
            {
                m_totalWithoutChildren += lenght;
            }
            m_totalWithChildren += lenght;
            LineDataSlot dataSlot;
            if (!m_lines.ContainsKey(ln))
            {
                dataSlot = new LineDataSlot(new TimeSpan(0), 0);
                m_lines[ln] = dataSlot;
            }
            else
            {
                dataSlot = m_lines[ln];
            }
            dataSlot.Duration += lenght;
            dataSlot.Hits++;
        }

        public LineDataSlot this[int index]
        {
            get
            {
                if (m_lines.ContainsKey(index))
                {
                    return m_lines[index];
                }
                else if (m_lines.ContainsKey(index * -1))
                {
                    // Falls back to the negated line number, so this[5] finds a slot stored under
                    // -5; returns null if neither key exists.
                    return m_lines[index * -1];
                }
                else return null;
            }
        }

		public int Hits
		{
			get { return m_hits; }
			internal set { m_hits = value; }
		}

		public IEnumerable<LineDataSlot> Lines
		{
			get {

				foreach (LineDataSlot line in m_lines.Values)
				{
					yield return line;
				}
			}
		}

		public decimal Percent
		{
			get { return m_percent; }
			internal set { m_percent = value; }
		}

		public TimeSpan TotalWithoutChildren
		{
			get { return m_totalWithoutChildren; }
		}

		public TimeSpan TotalWithChildren
		{
			get { return m_totalWithChildren; }
		}

		public EntityKey Object
		{
			get { return m_object; }
		}
	}
}
