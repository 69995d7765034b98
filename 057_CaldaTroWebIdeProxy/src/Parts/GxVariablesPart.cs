/*
 * Wraps a KB object's variables part and keeps a dictionary of GxVariable wrappers keyed by
 * lower-cased name, filled from the part at construction. Get, Add and Remove look names up
 * case-insensitively through that key. Add and Remove change both the inner part and the
 * dictionary, which keeps the two in step. Variables returns a fresh list sorted by name.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common;

using CaldaTro.Common.Parts;
namespace CaldaTro.WebIdeProxy.Parts
{
	public class GxVariablesPart : GxKBObjectPart
	{
        internal readonly VariablesPart m_part;
        readonly GxKBObject m_owner;
        Dictionary<string, GxVariable> m_variables = new Dictionary<string, GxVariable>();

		internal GxVariablesPart(VariablesPart part, GxKBObject owner) : base (part)
		{
			m_owner = owner;
            m_part = part;
            foreach(CaldaTro.Common.Variable v in m_part.Variables)
                m_variables.Add(v.Name.ToLower(), new GxVariable(v));
		}
		public GxVariablesPart() : base (null) {}		
		#region GxVariablesPart Members
		public List<GxVariable> Variables
        {
            get 
            {
                List<GxVariable> list = new List<GxVariable>(m_variables.Values);
                // Sorted with string.CompareTo, which is culture-sensitive, and the caller gets a
                // copy, so changing the list does not affect the part.
                list.Sort(delegate(GxVariable x, GxVariable y) { return x.Name.CompareTo(y.Name); });
                return list;
            }
		}

        public GxVariable Get(string name)
        {
            if (m_variables.ContainsKey(name.ToLower()))
                return m_variables[name.ToLower()];
            return null;
        }

        public bool Remove(string name)
        {
            if (!m_variables.ContainsKey(name.ToLower()))
                return false;
            try
            {
                // Returns false if the inner part cannot find the variable or if any step throws,
                // and in that case the dictionary entry is left in place.
                CaldaTro.Common.Variable var = m_part.GetVariable(name);
                if (var == null)
                    return false;
                m_part.Remove(var);
                m_variables.Remove(name.ToLower());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool Add(string name)
        {
            if (m_variables.ContainsKey(name.ToLower()))
                return false;
            CaldaTro.Common.Variable var = new CaldaTro.Common.Variable(name, m_part);
            m_part.Variables.Add(var);
            m_variables.Add(var.Name.ToLower(), new GxVariable(var));
            return true;
        }
		
		public GxKBObject Owner
		{
			get 
			{
				return m_owner;
			}
		}
		#region Key
		
		public override GxEntityKey OwnerKey
		{
			get 
			{
				return base.OwnerKey;
			}
		}
		#endregion
		#endregion
	}
}
