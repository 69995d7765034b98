/*
 * Mutable holder for a float X and Y and a PositionType, with no validation; unset fields keep
 * zero and the enum's default.
 */
#region Using Directives
#endregion

namespace CaldaTro.Common.Parts.Form.DOM
{
    public class ElementPosition
    {
		private float m_X;
		private float m_Y;
		private PositionType m_Type;

		public float X
		{
			get { return m_X; }
			set { m_X = value; }
		}

		public float Y
		{
			get { return m_Y; }
			set { m_Y = value; }
		}

		public PositionType Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}
    }
}
