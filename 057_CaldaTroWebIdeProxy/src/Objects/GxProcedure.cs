/*
 * Wraps a procedure object from the knowledge base and exposes six parts: source, rules,
 * conditions, variables, documentation and layout. CreateParts runs the base part creation, builds
 * a wrapper around each matching section of the procedure, and registers them with AddPart in a
 * fixed order. Every part property calls OnBeforeReadPart before returning its field, so the
 * fields are read only after that hook. The definition is looked up in the shared cache by the
 * Procedure type.
 */
using CaldaTro.WebIdeProxy.Parts;
using Jalnora.Architecture.Common.Layers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers;
using Jalnora.Common;
namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxProcedure:GxKBObject
    {
        /// <summary>
        /// Typed view of the base field m_kbo; null if the wrapped object is not a Procedure, which
        /// would make CreateParts throw.
        /// </summary>
        private CaldaTro.Common.Objects.Procedure m_procedure
        {
            get { return m_kbo as CaldaTro.Common.Objects.Procedure; }
        }
        public GxProcedure(CaldaTro.Common.Objects.Procedure obj) : base(obj)
        {
        }
        public new GxProcedure Get(GxKBModel model, GxEntityKey key)
        {
            return base.Get(model, key) as GxProcedure;
        }
        public new GxProcedure GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return base.GetVersion(model, key, versionId) as GxProcedure;
        }

        /// <summary>
        /// Exposes the procedure's code section, backed by the ProcedurePart wrapper created in
        /// CreateParts.
        /// </summary>
        public GxProcedurePart Source { get { OnBeforeReadPart(); return m_procedurePart; } }
        private GxProcedurePart m_procedurePart;
        
        public GxRulesPart Rules { get { OnBeforeReadPart(); return m_rulesPart; } }
        private GxRulesPart m_rulesPart;

        public Parts.GxConditionsPart Conditions { get { OnBeforeReadPart(); return m_conditionPart; } }
        private Parts.GxConditionsPart m_conditionPart;

        public GxVariablesPart Variables { get { OnBeforeReadPart(); return m_variablesPart; } }
        private GxVariablesPart m_variablesPart;
        
        public GxDocumentationPart Documentation { get { OnBeforeReadPart(); return m_documentationPart; } }
        private GxDocumentationPart m_documentationPart;
        
        public GxProcedureLayoutPart Layout { get { OnBeforeReadPart();  return m_layoutPart; } }
        private GxProcedureLayoutPart m_layoutPart;
        
        /// <summary>
        /// Base parts come first and the returned flag is ignored. Only the variables part gets
        /// this wrapper as its owner. The parts are registered in this order: variables,
        /// documentation, layout, rules, conditions, source. The source part is last even though it
        /// is listed first among the properties.
        /// </summary>
        protected override bool CreateParts()
        {
            base.CreateParts();
            m_variablesPart = new GxVariablesPart(m_procedure.Variables, this);
            m_documentationPart = new GxDocumentationPart(m_procedure.Documentation);
            m_layoutPart = new GxProcedureLayoutPart(m_procedure.Layout);
            m_rulesPart = new GxRulesPart(m_procedure.Rules);
            m_conditionPart = new GxConditionsPart(m_procedure.Conditions);
            m_procedurePart = new GxProcedurePart(m_procedure.ProcedurePart);
            AddPart(m_variablesPart);
            AddPart(m_documentationPart);
            AddPart(m_layoutPart);
            AddPart(m_rulesPart);
            AddPart(m_conditionPart);
            AddPart(m_procedurePart);
            return true;
        }
        /// <summary>
        /// Keyed by the underlying Procedure type.
        /// </summary>
        public override GxProperties.GxPropertiesObjectDefinition Definition
        {
            get { return Internals.GxPropDefinitionsCache.Instance.GetDefinition(typeof (CaldaTro.Common.Objects.Procedure)); }
        }

        public GxKBObject asGxKBObject()
        {
            return this;
        }
    }
}
