using System.Collections.Generic;

using CaldaTro.WebIdeProxy.Internals;

namespace CaldaTro.WebIdeProxy.Objects
{
    /// <summary>
    /// Wraps a web panel with variables, documentation, web form, events, rules and conditions
    /// parts.
    /// </summary>
    public class GxWebPanel : GxKBObject
    {

        internal GxWebPanel(Common.Objects.WebPanel obj)
            : base(obj)
        {
        }

        public GxWebPanel()
            : base(null)
        {
        }

        /// <summary>
        /// Null when the key resolves to an object that is not a web panel.
        /// </summary>
        public new GxWebPanel Get(GxKBModel model, GxEntityKey key) { return base.Get(model, key) as GxWebPanel; }
        public new GxWebPanel GetVersion(GxKBModel model, GxEntityKey key, int versionId) { return base.GetVersion(model, key, versionId) as GxWebPanel; }



        private Common.Objects.WebPanel m_webpanel { get { return m_kbo as Common.Objects.WebPanel; } }


        private Parts.GxVariablesPart m_variablesPart;
        public Parts.GxVariablesPart Variables
        {
            get
            {
                // Must run before the field is read, because the field is assigned only in
                // CreateParts.
                OnBeforeReadPart();
                return m_variablesPart;
            }
        }

        private Parts.GxDocumentationPart m_documentationPart;
        public Parts.GxDocumentationPart Documentation
        {
            get
            {
                OnBeforeReadPart();
                return m_documentationPart;
            }
        }

        private Parts.GxWebFormPart m_webformPart;
        public Parts.GxWebFormPart WebForm
        {
            get
            {
                OnBeforeReadPart();
                return m_webformPart;
            }
        }

        private Parts.GxEventsPart m_eventsPart;
        public Parts.GxEventsPart Events
        {
            get
            {
                OnBeforeReadPart();
                return m_eventsPart;
            }
        }

        private Parts.GxRulesPart m_rulesPart;
        public Parts.GxRulesPart Rules
        {
            get
            {
                OnBeforeReadPart();
                return m_rulesPart;
            }
        }

        private Parts.GxConditionsPart m_conditionsPart;
        public Parts.GxConditionsPart Conditions
        {
            get
            {
                OnBeforeReadPart();
                return m_conditionsPart;
            }
        }



        /// <summary>
        /// This method will be called before reading any part and
        /// the part list will be cleared. It should instance all
        /// existing parts and add them to the list
        /// </summary>
        protected override bool CreateParts()
        {
            // Starts from a new list, so parts from an earlier call are dropped rather than added
            // a second time. The other wrappers here do not reset the list.
            m_parts = new List<GxKBObjectPart>();

            m_variablesPart = new Parts.GxVariablesPart(m_webpanel.Variables, this);
            m_documentationPart = new Parts.GxDocumentationPart(m_webpanel.Documentation);
            m_webformPart = new Parts.GxWebFormPart(m_webpanel.WebForm, this);
            m_eventsPart = new Parts.GxEventsPart(m_webpanel.Events);
            m_rulesPart = new Parts.GxRulesPart(m_webpanel.Rules);
            m_conditionsPart = new Parts.GxConditionsPart(m_webpanel.Conditions);

            // Parts are added in the same order they were created above.
            AddPart(m_variablesPart);
            AddPart(m_documentationPart);
            AddPart(m_webformPart);
            AddPart(m_eventsPart);
            AddPart(m_rulesPart);
            AddPart(m_conditionsPart);

            return true;
        }

        /// <summary>
        /// This property defines qhich parts schould be read automatically based on object type.
        ///  For example if we request to read an instance of the Procedure object the definition
        ///  specifies the paths of the part that is expected to be readed imediatley.
        /// </summary>
        public override CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObjectDefinition Definition
        {
            get { return GxPropDefinitionsCache.Instance.GetDefinition(typeof(Common.Objects.WebPanel)); }
        }

        public GxKBObject asGxKBObject()
        {
            return this;
        }
    }
}
