using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.WebIdeProxy
{
    /// <summary>
    /// The web side of a KB version.
    /// </summary>
    public class GxKbVersion
    {
        private KBVersion m_version;

        public GxKbVersion(KBVersion version)
        {
            m_version = version;
        }

        public KBVersion InnerKBVersion
        {
            get { return m_version; }
        }

        public GxKBModel DesignModel
        {
            get { return new GxKBModel(m_version.ModelVersion.GetDesignModel()); }
        }

        /// <summary>
        /// The design model's ProtectedVersion property.
        /// </summary>
        public bool ProtectedVersion
        {
            get { return m_version.ModelVersion.GetDesignModel().GetPropertyValue<bool>(CaldaTro.Common.Properties.MODEL.ProtectedVersion); }
            set { m_version.ModelVersion.GetDesignModel().SetPropertyValue(CaldaTro.Common.Properties.MODEL.ProtectedVersion, value); }
        }
    }
}
