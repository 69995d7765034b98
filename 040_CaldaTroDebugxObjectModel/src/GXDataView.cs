/*
 * Holds a named data view made of name, description and id strings plus two lookup tables:
 * attributes keyed by integer and variables keyed by name. Both tables start out empty, so callers
 * can add to them without a null check.
 */
using System.Collections.Generic;

namespace CaldaTro.Debugx.ObjectModel
{
    public class GXDataView
    {
        #region Member

        private string m_name;

        public virtual string Name
        {
            set { m_name = value; }
            get { return this.m_name; }
        }

        private string m_description;

        public virtual string Description
        {
            set { m_description = value; }
            get { return this.m_description; }
        }

        private string m_id;

        public string Id
        {
            set { m_id = value; }
            get { return this.m_id; }
        }

        private Dictionary<int, GXAttribute> m_attributes = new Dictionary<int, GXAttribute>();

        /// <summary>
        /// The setter swaps in the caller's dictionary whole, with nothing merged, and assigning
        /// null makes the getter return null.
        /// </summary>
        public Dictionary<int, GXAttribute> Attributes
        {
            set { m_attributes = value; }
            get { return this.m_attributes; }
        }

        private Dictionary<string, GXVariable> m_variables = new Dictionary<string, GXVariable>();

        public Dictionary<string, GXVariable> Variables
        {
            set { m_variables = value; }
            get { return this.m_variables; }
        }

        #endregion
    }
}
