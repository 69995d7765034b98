/*
 * Wraps a Module knowledge-base object through the GxKBObject base, giving typed lookups and the
 * module property definition.
 */
using Jalnora.Architecture.Common.Objects;

using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.WebIdeProxy.Internals;

namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxModule : GxKBObject
    {
        /// <summary>
        /// Null when the base object is not a Module.
        /// </summary>
        Jalnora.Architecture.Common.Objects.Module m_module { get { return m_kbo as Jalnora.Architecture.Common.Objects.Module; } }

        public GxModule(Jalnora.Architecture.Common.Objects.Module obj)
            : base(obj)
        {
        }

        public GxModule Get(GxKBModel model, GxEntityKey key)
        {
            // The base result is narrowed with as, so an object of another type comes back as
            // null.
            return base.Get(model, key) as GxModule;
        }

        public GxModule GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return base.GetVersion(model, key, versionId) as GxModule;
        }

        public override GxPropertiesObjectDefinition Definition
        {
            // The definition is looked up by the Module type alone, not by this instance.
            get { return GxPropDefinitionsCache.Instance.GetDefinition(typeof(Jalnora.Architecture.Common.Objects.Module)); }
        }

        public GxKBObject asGxKBObject()
        {
            return this;
        }

        public static GxModule CastFromKBObject(GxKBObject obj)
        {
            // Returns null for anything that is not a GxModule, including null.
            return obj as GxModule;
        }
    }
}
