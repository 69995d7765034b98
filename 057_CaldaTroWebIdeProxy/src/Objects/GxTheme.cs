using System.Collections.Generic;


using CaldaTro.WebIdeProxy.Internals;


namespace CaldaTro.WebIdeProxy.Objects
{
    /// <summary>
    /// Wraps a theme: documentation and styles parts, plus category lookups from its type info.
    /// </summary>
    public class GxTheme : GxKBObject
    {

        public GxTheme(Common.Objects.Theme obj)
            : base(obj)
        {
        }



        Common.Objects.Theme m_theme { get { return m_kbo as Common.Objects.Theme; } }

        public new GxTheme Get(GxKBModel model, GxEntityKey key) { return base.Get(model, key) as GxTheme; }
        public new GxTheme GetVersion(GxKBModel model, GxEntityKey key, int versionId) { return base.GetVersion(model, key, versionId) as GxTheme; }

        
        private Parts.GxDocumentationPart m_documentationPart;
        public Parts.GxDocumentationPart Documentation
        {
            get
            {
                OnBeforeReadPart();
                return m_documentationPart;
            }
        }

        private Parts.SolnoNotylePart m_stylesPart;
        public Parts.SolnoNotylePart Styles
        {
            get
            {
                OnBeforeReadPart();
                return m_stylesPart;
            }
        }

        /// <summary>
        /// Documentation is added before styles, and true is returned without calling the base
        /// implementation.
        /// </summary>
        protected override bool CreateParts()
        {
            m_documentationPart = new Parts.GxDocumentationPart(m_theme.Documentation);
            m_stylesPart = new Parts.SolnoNotylePart(m_theme.ThemeStyles, this);

            //add for operations that open the edit but not reads the part
            AddPart(m_documentationPart);
            AddPart(m_stylesPart);

            return true;
        }

        /// <summary>
        /// This property defines qhich parts schould be read automatically based on object type.
        ///  For example if we request to read an instance of the Procedure object the definition
        ///  specifies the paths of the part that is expected to be readed imediatley.
        /// </summary>
        public override CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObjectDefinition Definition
        {
            get { return GxPropDefinitionsCache.Instance.GetDefinition(typeof(Common.Objects.Theme)); }
        }

        public GxKBObject asGxKBObject()
        {
            return this;
        }

        /// <summary>
        /// Copies the categories into a fresh list on each call, so changing the result does not
        /// alter the sequence it came from.
        /// </summary>
        public List<string> GetCategories()
        {
            return new List<string>(m_theme.TypeInfo.GetCategories());
        }

        /// <summary>
        /// The lookup uses the wrapped inner style, so style must not be null.
        /// </summary>
        public string GetStyleCategory(Parts.SolnoNotyle style)
        {
            return m_theme.TypeInfo.GetStyleCategory(style.InnerStyle);
        }


        /// <summary>
        /// Requires a ThemeType property with a non-null value; a missing property or a null value
        /// throws NullReferenceException.
        /// </summary>
        public string GetThemeType()
        {
            string reference = m_theme.GetProperty("ThemeType").Value.ToString();
            return reference;
        }
    }
}
