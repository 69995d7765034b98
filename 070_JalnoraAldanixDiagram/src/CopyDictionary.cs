/*
 * Maps each original object to its copy during a copy pass and records, through Delayeds,
 * originals whose copy is completed in a later pass.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Aldanix.Diagram
{
    [Serializable]
    public class CopyDictionary : Dictionary<PropertiesObjectEx, PropertiesObjectEx>
    {
        private CopyDelayedsCollection m_Delayeds;

        public CopyDelayedsCollection Delayeds
        {
            get { return m_Delayeds ?? (m_Delayeds = new CopyDelayedsCollection()); }
        }

        public PropertiesObjectEx Copy(PropertiesObjectEx obj)
        {
            if (obj == null)
            {
                return null;
            }
            PropertiesObjectEx existing;
            
            if (!TryGetValue(obj, out existing))
            {
                // No mapping yet, so the object copies itself with this dictionary as environment;
                // this method does not store the result.
                existing = obj.Copy(this);
            }
            return existing;
        }

        public void FinishDelayedsCopies()
        {
            if (m_Delayeds != null)
            {
                foreach (PropertiesObjectEx original in m_Delayeds)
                {
                    // Throws KeyNotFoundException if an object was marked delayed but never mapped
                    // to a copy.
                    PropertiesObjectEx copy = this[original];
                    if (copy != null)
                    {
                        original.CopyDelayed(this, copy);
                    }
                }
            }
        }
    }
}
