using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers.Protection;

namespace CaldaTro.WebIdeProxy.Helpers
{
    /// <summary>
    /// The licence of a product as the web licence page shows it (ProtectionHelper hands it out).
    /// </summary>
    public class ProtectionInfo
    {
        private LicenseInfo m_info;

        public ProtectionInfo(LicenseInfo info)
        {
            m_info = info;
        }

        public string ProdName { get { return m_info.ProductName; } }
        public bool IsAuthorized { get { return m_info.IsAuthorized; } }
        public int Days { get { return m_info.RemainDays; } }
        public int Copies { get { return m_info.Copies; } }
        public DateTime StartDate { get { return m_info.StartDate; } }
        public IList<string> Keys { get { return m_info.Keys; } }
    }
}
