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
    /// <summary>
    /// Wraps a menu object from the knowledge base. It offers typed Get and GetVersion lookups,
    /// which narrow the base result with `as`, and a property definition taken from the shared
    /// cache by the underlying Menu type. The menu has no parts of its own here.
    /// </summary>
    public class GxMenu:GxKBObject
    {
        private CaldaTro.Common.Objects.Menu  m_menu
        {
            get { return m_kbo as CaldaTro.Common.Objects.Menu; }
        }
        public GxMenu(CaldaTro.Common.Objects.Menu  obj) : base(obj)
        {
        }
        public new GxMenu Get(GxKBModel model, GxEntityKey key)
        {
            return base.Get(model, key) as GxMenu;
        }
        public new GxMenu GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return base.GetVersion(model, key, versionId) as GxMenu;
        }

        /// <summary>
        /// Keyed by the underlying Menu type, so all menu wrappers share one cached definition.
        /// </summary>
        public override GxProperties.GxPropertiesObjectDefinition Definition
        {
            get { return Internals.GxPropDefinitionsCache.Instance.GetDefinition(typeof(CaldaTro.Common.Objects.Menu)); }
        }

        /// <summary>
        /// Returns this same instance typed as the base class.
        /// </summary>
        public GxKBObject asGxKBObject()
        {
            return this;
        }
    }
}
