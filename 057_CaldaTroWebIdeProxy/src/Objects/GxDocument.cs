/*
 * Wraps a wiki page object as a document with a single documentation part, built from the page's
 * part. It also exposes whether the page has back links and whether it is the main page. The
 * static helpers find the main page by its fixed Guid from MainPageDefaults, or create one with
 * that Guid and name when none exists, and wrap the result through GxKBObjectFactory.
 * CastFromKbObject lets callers holding a general GxKBObject get the document view, or null.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Wiki;
using CaldaTro.WebIdeProxy.Parts;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Layers;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Helpers;
using Jalnora.Common;
using CaldaTro.WebIdeProxy.Internals;
namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxDocument:GxKBObject
    {
        private CaldaTro.Common.Wiki.WikiPageKBObject m_wikiPage
        {
            get { return m_kbo as CaldaTro.Common.Wiki.WikiPageKBObject; }
        }
        public GxDocument(CaldaTro.Common.Wiki.WikiPageKBObject obj):base(obj)
        {
        }
        public new GxDocument Get(GxKBModel model, GxEntityKey key)
        {
            return base.Get(model, key) as GxDocument;
        }
        public new GxDocument GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return base.GetVersion(model, key, versionId) as GxDocument;
        }

        /// <summary>
        /// Asked of the wiki page on every read; nothing is cached here.
        /// </summary>
        public bool HasBackLinks { get { return m_wikiPage.HasBackLinks(); } }
        
        public bool IsMain
        {
            // Read by property name, so it depends on the page defining a bool property called
            // "IsMain", the same name CreateMainDocument sets.
            get { return m_wikiPage.GetPropertyValue<bool>("IsMain"); }
        }
        private GxDocumentationPart m_documentationPart;
        public GxDocumentationPart Documentation { get { OnBeforeReadPart(); return m_documentationPart; } }
        
        /// <summary>
        /// The base parts are created first and the returned flag is ignored. The documentation
        /// part is then added on top of whatever the base registered.
        /// </summary>
        protected override bool CreateParts()
        {
            base.CreateParts();
            m_documentationPart = new GxDocumentationPart(m_wikiPage.Part);
            AddPart(m_documentationPart);
            return true;

        }
        #region Definition
        public override GxProperties.GxPropertiesObjectDefinition Definition
        {
            get { return Internals.GxPropDefinitionsCache.Instance.GetDefinition(typeof(CaldaTro.Common.Wiki.WikiPageKBObject)); }
        }
        #endregion

        /// <summary>
        /// The lookup uses the fixed main page Guid. When nothing is found, a new main page is
        /// built and wrapped instead, so a caller with a model gets a main document back whether or
        /// not one was stored before.
        /// </summary>
        public static GxKBObject MainDocument(GxKBModel model)
        {
            KBObject obj = model.InnerModel.Objects.Get(MainPageDefaults.Guid);
            if (obj == null)
            {
                obj = CreateMainDocument(model.InnerModel);
            }
            return Internals.GxKBObjectFactory.Create(obj);
        }
        /// <summary>
        /// Sets the name, the "IsMain" flag and the fixed Guid that MainDocument searches for. The
        /// flag is set with SilentSetPropertyValue instead of the ordinary setter.
        /// </summary>
        public static Jalnora.Architecture.Common.Objects.KBObject CreateMainDocument(Jalnora.Architecture.Common.Objects.KBModel model)
        {
            Jalnora.Architecture.Common.Objects.KBObject obj= Jalnora.Architecture.Common.Objects.KBObject.Create<CaldaTro.Common.Wiki.WikiPageKBObject>(model);
            obj.Name = MainPageDefaults.Name;
            obj.SilentSetPropertyValue("IsMain", true);
            obj.Guid = MainPageDefaults.Guid;
            return obj;
        }
        /// <summary>
        /// Returns null when the object is not a GxDocument, for example when it wraps another kind
        /// of object.
        /// </summary>
        public static GxDocument CastFromKbObject(GxKBObject obj)
        {
            return obj as GxDocument;
        }

        public GxKBObject asGxKBObject()
        {
            return this;
        }
    }
}
