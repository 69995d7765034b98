/*
 * Groups one level's number with its attributes, keyed by attribute number, and its variables,
 * keyed by name. Both tables start empty and can be replaced whole through their setters.
 */
using System.Collections.Generic;

namespace CaldaTro.Debugx.ObjectModel
{
    public class GXLevel
    {
        private int m_number;

        public int Number
        {
            get { return m_number; }
            set { m_number = value; }
        }

        private Dictionary<int, GXAttribute> m_attributes = new Dictionary<int, GXAttribute>();
        public Dictionary<int, GXAttribute> Attributes
        {
            get { return m_attributes; }
            set { m_attributes = value; }
        }
        
        private Dictionary<string, GXVariable> m_variables = new Dictionary<string, GXVariable>();
        public Dictionary<string, GXVariable> Variables
        {
            get { return m_variables; }
            set { m_variables = value; }
        }
    }
}
