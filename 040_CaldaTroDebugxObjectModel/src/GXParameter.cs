/*
 * A plain data holder for one parameter: its position, its direction and an attribute and variable
 * it refers to. Each value sits behind a get/set property that does no checking, so a new instance
 * starts at order 0 and direction In.
 */
using System;

namespace CaldaTro.Debugx.ObjectModel
{
    public class GXParameter
    {
        private int m_order;
        private GXParameterDirection m_direction;
        private GXAttribute m_attribute;
        private GXVariable m_variable;

        public GXParameter()
        {
        }

        /// <summary>
        /// Inout marks a parameter that both receives and returns a value.
        /// </summary>
        public enum GXParameterDirection
        {
            In,
            Out,
            Inout
        }

        public int Order
        {
            get { return m_order; }
            set { m_order = value; }
        }

        public GXParameterDirection Direction
        {
            get { return m_direction; }
            set { m_direction = value; }
        }

        public GXAttribute Attribute
        {
            get { return m_attribute; }
            set { m_attribute = value; }
        }

        public GXVariable Variable
        {
            get { return m_variable; }
            set { m_variable = value; }
        }
    }
}
