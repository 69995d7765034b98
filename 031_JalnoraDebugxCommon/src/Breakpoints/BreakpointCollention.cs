/*
 * Breakpoints are grouped in lists by object key, and each one carries its part and line. Every
 * Add and Remove raises its own event and then DataChanged, and a state change reported through
 * OnBreakpointStateChange does the same. The readers return copies, so callers may add or remove
 * while enumerating them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Udm.Framework;

namespace Jalnora.Debugx.Common.Breakpoints
{
	/// <summary>
	/// The breakpoints of a model, kept by object; the debug data entity stores them and the
	/// session answers for them.
	/// </summary>
	public class BreakpointCollention : IBreakpointCollention
	{
		public delegate void BreakpointAddedHandler(Breakpoint bp);
		public delegate void BreakpointRemovedHandler(Breakpoint bp);
		public delegate void BreakpointStateChangedHandler(Breakpoint bp);

		public event BreakpointAddedHandler BreakpointAdded;
		public event BreakpointRemovedHandler BreakpointRemoved;
		public event BreakpointStateChangedHandler BreakpointStateChange;
		public event EventHandler DataChanged;

		/// <summary>
		/// Empty lists are not kept: Remove drops the key once its last breakpoint goes.
		/// </summary>
		private readonly Dictionary<EntityKey, List<Breakpoint>> m_breakpoints = new Dictionary<EntityKey, List<Breakpoint>>();

		/// <summary>
		/// Duplicates are not checked, so two breakpoints on the same line can both be added.
		/// </summary>
		public void Add(EntityKey obj, Breakpoint brk)
		{
			List<Breakpoint> list;
			if (!m_breakpoints.TryGetValue(obj, out list))
			{
				list = new List<Breakpoint>();
				m_breakpoints[obj] = list;
			}
			// Owner links the breakpoint back to this collection; Remove clears it.
			brk.Owner = this;
			list.Add(brk);
			if (BreakpointAdded != null)
				BreakpointAdded(brk);
			OnDataChanged();
		}

		public IEnumerable<Breakpoint> All
		{
			// A snapshot, so the enabling loops below and callers can change the collection while
			// going through it.
			get { return m_breakpoints.Values.SelectMany(list => list).ToList(); }
		}

		public bool Contains(EntityKey obj, Guid part, int line)
		{
			return Get(obj, part, line) != null;
		}

		public void DisableAll()
		{
			foreach (Breakpoint bp in All)
				bp.Enabled = false;
		}

		public void EnableAll()
		{
			foreach (Breakpoint bp in All)
				bp.Enabled = true;
		}

		public Breakpoint Get(EntityKey obj, Guid part, int line)
		{
			// The first breakpoint on that line, or null when there is none.
			return this[obj, part].FirstOrDefault(bp => bp.Line == line);
		}

		public void Remove(Breakpoint bp)
		{
			List<Breakpoint> list;
			// Nothing happens for null, or for a breakpoint this collection does not hold, and
			// then no event is raised.
			if (bp != null && m_breakpoints.TryGetValue(bp.Object, out list) && list.Remove(bp))
			{
				if (list.Count == 0)
					m_breakpoints.Remove(bp.Object);
				bp.Owner = null;
				if (BreakpointRemoved != null)
					BreakpointRemoved(bp);
				OnDataChanged();
			}
		}

		public void RemoveAt(EntityKey obj, Guid part, int line)
		{
			Remove(Get(obj, part, line));
		}

		public void RemoveAt(EntityKey obj, Guid part)
		{
			// The matching breakpoints are copied first because Remove changes the list being
			// read.
			foreach (Breakpoint bp in this[obj, part].ToList())
				Remove(bp);
		}

		public IEnumerable<Breakpoint> this[EntityKey obj, Guid part]
		{
			get { return this[obj].Where(bp => bp.Part == part); }
		}

		public IEnumerable<Breakpoint> this[EntityKey obj]
		{
			get
			{
				List<Breakpoint> list;
				// A null or unknown key gives an empty array; a found list is returned as a copy.
				if (obj != null && m_breakpoints.TryGetValue(obj, out list))
					return list.ToList();
				return new Breakpoint[0];
			}
		}

		internal void OnBreakpointStateChange(Breakpoint bp)
		{
			if (BreakpointStateChange != null)
				BreakpointStateChange(bp);
			OnDataChanged();
		}

		private void OnDataChanged()
		{
			if (DataChanged != null)
				DataChanged(this, EventArgs.Empty);
		}
	}
}
