using CaldaTro.WebIdeProxy.Internals;

namespace CaldaTro.WebIdeProxy.Objects
{
    /// <summary>
    /// Wraps a work panel. It has the same parts as a web panel, but with a Windows form where the
    /// web panel has a web form.
    /// </summary>
    public class GxWorkPanel : GxKBObject
    {

        /// <summary>
        /// Public, whereas the typed constructors of the SDT, transaction and web panel wrappers
        /// are internal. There is no parameterless constructor.
        /// </summary>
        public GxWorkPanel(Common.Objects.WorkPanel obj)
            : base(obj)
        {
        }



        Common.Objects.WorkPanel m_workPanel { get { return m_kbo as Common.Objects.WorkPanel; } }

        /// <summary>
        /// Null when the key resolves to an object that is not a work panel.
        /// </summary>
        public new GxWorkPanel Get(GxKBModel model, GxEntityKey key) { return base.Get(model, key) as GxWorkPanel; }
        public new GxWorkPanel GetVersion(GxKBModel model, GxEntityKey key, int versionId) { return base.GetVersion(model, key, versionId) as GxWorkPanel; }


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

        private Parts.GxEventsPart m_eventsPart;
        public Parts.GxEventsPart Events
        {
            get
            {
                OnBeforeReadPart();
                return m_eventsPart;
            }
        }

        private Parts.GxWinFormPart m_winformPart;
        public Parts.GxWinFormPart WinForm
        {
            get
            {
                OnBeforeReadPart();
                return m_winformPart;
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

        private Parts.GxRulesPart m_rulesPart;
        public Parts.GxRulesPart Rules
        {
            get
            {
                OnBeforeReadPart();
                return m_rulesPart;
            }
        }



        /// <summary>
        /// This method will be called before reading any part and
        /// the part list will be cleared. It should instance all
        /// existing parts and add them to the list
        /// </summary>
        protected override bool CreateParts()
        {
            // Unlike the web panel, this method does not replace m_parts before adding the new
            // parts.
            m_variablesPart = new Parts.GxVariablesPart(m_workPanel.Variables, this);
            m_documentationPart = new Parts.GxDocumentationPart(m_workPanel.Documentation);
            m_winformPart = new Parts.GxWinFormPart(m_workPanel.WinForm, this);
            m_eventsPart = new Parts.GxEventsPart(m_workPanel.Events);
            m_rulesPart = new Parts.GxRulesPart(m_workPanel.Rules);
            m_conditionsPart = new Parts.GxConditionsPart(m_workPanel.Conditions);

            // Parts are added in the same order they were created above.
            AddPart(m_variablesPart);
            AddPart(m_documentationPart);
            AddPart(m_winformPart);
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
            get { return GxPropDefinitionsCache.Instance.GetDefinition(typeof(Common.Objects.WorkPanel)); }
        }

        public GxKBObject asGxKBObject()
        {
            return this;
        }
    }
}
