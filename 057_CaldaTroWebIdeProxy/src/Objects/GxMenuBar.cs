/*
 * Wraps a menu bar object from the knowledge base. It offers typed Get and GetVersion lookups,
 * which narrow the base result with `as` and give null on a mismatch, and a property definition
 * taken from the shared cache by the Menubar type. No parts are defined for it here.
 */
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
    public class GxMenuBar:GxKBObject
    {
        /// <summary>
        /// Typed view of the base field m_kbo; null when the wrapped object is not a Menubar.
        /// </summary>
        private CaldaTro.Common.Objects.Menubar  m_menuBar
        {
            get { return m_kbo as CaldaTro.Common.Objects.Menubar; }
        }

        public GxMenuBar(CaldaTro.Common.Objects.Menubar  obj) : base(obj)
        {
        }
        public new GxMenuBar Get(GxKBModel model, GxEntityKey key)
        {
            return base.Get(model, key) as GxMenuBar;
        }
        public new GxMenuBar GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return base.GetVersion(model, key, versionId) as GxMenuBar;
        }

        /// <summary>
        /// Keyed by the underlying Menubar type rather than this wrapper type.
        /// </summary>
        public override GxProperties.GxPropertiesObjectDefinition Definition
        {
            get { return Internals.GxPropDefinitionsCache.Instance.GetDefinition(typeof(CaldaTro.Common.Objects.Menubar)); }
        }

        public GxKBObject asGxKBObject()
        {
            return this;
        }
    }
}
