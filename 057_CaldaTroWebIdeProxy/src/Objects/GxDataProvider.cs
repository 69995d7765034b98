/*
 * Wraps a DataProvider knowledge-base object for the web IDE and exposes its variables,
 * documentation, rules and source as wrapper parts. CreateParts builds the four wrappers from the
 * underlying object and registers each with the base class through AddPart. Every part getter
 * first calls OnBeforeReadPart, so the base class can prepare the parts before a caller receives
 * one. Property metadata comes from a shared definitions cache keyed by the DataProvider type.
 */
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.WebIdeProxy.Parts;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.WebIdeProxy.Internals;

namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxDataProvider : GxKBObject
    {
        private GxVariablesPart m_variablesPart;
        private GxDocumentationPart m_documentationPart;
        private GxRulesPart m_rulesPart;
        private GxDataProviderSourcePart m_sourcePart;

        public GxDataProvider(CaldaTro.Common.Objects.DataProvider obj)
            : base(obj)
        {
        }

        /// <summary>
        /// Casts the base object held in m_kbo with as. It yields null if m_kbo holds any other
        /// type.
        /// </summary>
        private CaldaTro.Common.Objects.DataProvider m_dataProvider
        {
            get
            {
                return m_kbo as CaldaTro.Common.Objects.DataProvider;
            }
        }

        /// <summary>
        /// Hides the base Get so that it returns the typed wrapper. The as-cast gives null when the
        /// base call returns null or a different wrapper type.
        /// </summary>
        public new GxDataProvider Get(GxKBModel model, GxEntityKey key)
        {
            return base.Get(model, key) as GxDataProvider;
        }

        public new GxDataProvider GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return base.GetVersion(model, key, versionId) as GxDataProvider;
        }

        public GxVariablesPart Variables
        {
            get
            {
                OnBeforeReadPart();
                return m_variablesPart;
            }
        }

        public GxDocumentationPart Documentation
        {
            get
            {
                OnBeforeReadPart();
                return m_documentationPart;
            }
        }

        public GxDataProviderSourcePart Source
        {
            get
            {
                OnBeforeReadPart();
                return m_sourcePart;
            }
        }

        public GxRulesPart Rules
        {
            get
            {
                OnBeforeReadPart();
                return m_rulesPart;
            }
        }

        protected override bool CreateParts()
        {
            // Only the variables part receives this wrapper as its owner. The other three parts
            // are built from the inner part alone.
            m_variablesPart = new GxVariablesPart(m_dataProvider.Variables, this);
            m_documentationPart = new GxDocumentationPart(m_dataProvider.Documentation);
            m_rulesPart = new GxRulesPart(m_dataProvider.Rules);
            m_sourcePart = new GxDataProviderSourcePart(m_dataProvider.DataProviderSource);
            AddPart(m_variablesPart);
            AddPart(m_documentationPart);
            AddPart(m_rulesPart);
            AddPart(m_sourcePart);
            return true;
        }

        public override GxPropertiesObjectDefinition Definition
        {
            get
            {
                return GxPropDefinitionsCache.Instance.GetDefinition(typeof(CaldaTro.Common.Objects.DataProvider));
            }
        }

        public new GxKBObject asGxKBObject()
        {
            return this;
        }
    }
}
