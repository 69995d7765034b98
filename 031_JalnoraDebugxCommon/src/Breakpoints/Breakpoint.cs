using System;
using Jalnora.Udm.Framework;

namespace Jalnora.Debugx.Common.Breakpoints
{
	/// <summary>
	/// A breakpoint on one line of one part of a KB object. Tag holds what the editor shows for it
	/// (its marker); it is not stored.
	/// </summary>
	public class Breakpoint
	{
		public const BreakpointType TYPE_BREAKPOINT = BreakpointType.Break;

		private EntityKey m_object;
		private Guid m_part;
		private int m_line;
		private BreakpointType m_breakType;
		private bool m_enabled = true;
		private object m_tag;

		internal BreakpointCollention Owner;

		public static Breakpoint Create(EntityKey obj, Guid part, int line, BreakpointType type)
		{
			Breakpoint bp = new Breakpoint();
			bp.m_object = obj;
			bp.m_part = part;
			bp.m_line = line;
			bp.m_breakType = type;
			return bp;
		}

		public EntityKey Object
		{
			get { return m_object; }
		}

		public Guid Part
		{
			get { return m_part; }
		}

		public int Line
		{
			get { return m_line; }
		}

		public BreakpointType BreakType
		{
			get { return m_breakType; }
		}

		/// <summary>
		/// A change of state is told through the collection's BreakpointStateChange.
		/// </summary>
		public bool Enabled
		{
			get { return m_enabled; }
			set
			{
				if (m_enabled != value)
				{
					m_enabled = value;
					if (Owner != null)
						Owner.OnBreakpointStateChange(this);
				}
			}
		}

		public object Tag
		{
			get { return m_tag; }
			set { m_tag = value; }
		}
	}
}
