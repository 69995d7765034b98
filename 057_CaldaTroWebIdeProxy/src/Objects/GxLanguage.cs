/*
 * Wraps a language object from the knowledge base and exposes two parts, translations and
 * documentation. CreateParts first runs the base part creation, then builds both wrappers from the
 * language's sections and registers them, translations first. The part properties call
 * OnBeforeReadPart before returning their fields. The definition comes from the shared cache by
 * the Language type.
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
    public class GxLanguage:GxKBObject
    {
        private CaldaTro.Common.Objects.Language m_language
        {
            get { return m_kbo as CaldaTro.Common.Objects.Language; }
        }
        public GxLanguage(CaldaTro.Common.Objects.Language obj) : base(obj)
        {
        }
        
        /// <summary>
        /// Typed lookups that defer to the base class; `as` gives null when the result is not a
        /// GxLanguage.
        /// </summary>
        public new GxLanguage Get(GxKBModel model, GxEntityKey key)
        {
            return base.Get(model, key) as GxLanguage;
        }
        public new GxLanguage GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return base.GetVersion(model, key, versionId) as GxLanguage;
        }
        private GxDocumentationPart m_documentationPart;
        public GxDocumentationPart Documentation { get { OnBeforeReadPart(); return m_documentationPart; } }
        
        public GxTranslationsPart Translations { get {OnBeforeReadPart(); return m_translationsPart; } }
        private GxTranslationsPart m_translationsPart;
        
        /// <summary>
        /// The base parts are created first and the returned flag is ignored. The translations part
        /// is given this wrapper as its owner, while the documentation part only gets its section.
        /// </summary>
        protected override bool CreateParts()
        {
            base.CreateParts();
            m_translationsPart = new GxTranslationsPart(m_language.LNGStructure, this);
            m_documentationPart = new GxDocumentationPart(m_language.Documentation);
            AddPart(m_translationsPart);
            AddPart(m_documentationPart);

            return true;
        }
        public override GxProperties.GxPropertiesObjectDefinition Definition
        {
            get { return Internals.GxPropDefinitionsCache.Instance.GetDefinition(typeof(CaldaTro.Common.Objects.Language)); }
        }

        public GxKBObject asGxKBObject()
        {
            return this;
        }
    }
}
