/*
 * Carries a property definition's name, and optionally the definition itself, as event data,
 * exposed read-only.
 */
using System;

namespace Jalnora.Common.Properties
{
    public class PropDefinitionEventArgs : EventArgs
    {
        private readonly string m_Name;
        private readonly PropDefinition m_PropDefinition;

        /// <summary>
        /// PropDefinition stays null here, so handlers get only the name.
        /// </summary>
        public PropDefinitionEventArgs(string name)
            : this(name, null)
        {
        }

        /// <summary>
        /// The name is read from the definition, so a null argument throws before any field is set.
        /// </summary>
        public PropDefinitionEventArgs(PropDefinition propDefinition)
            : this(propDefinition.Name, propDefinition)
        {
        }

        /// <summary>
        /// Name and definition are stored without checking that they agree.
        /// </summary>
        protected PropDefinitionEventArgs(string name, PropDefinition propDefinition)
        {
            m_Name = name;
            m_PropDefinition = propDefinition;
        }

        public string Name
        {
            get { return m_Name; }
        }

        public PropDefinition PropDefinition
        {
            get { return m_PropDefinition; }
        }
    }
}
