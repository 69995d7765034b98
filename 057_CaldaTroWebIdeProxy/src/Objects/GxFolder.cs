/*
 * Wraps a folder object from the knowledge base. It adds typed Get and GetVersion lookups, a
 * property definition taken from the shared cache by the Folder type, and a cast helper. A folder
 * has no parts of its own here.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.WebIdeProxy.Parts;
using Jalnora.Architecture.Common.Layers;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers;
using Jalnora.Common;
namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxFolder : GxKBObject
    {
        /// <summary>
        /// Typed view of the base field m_kbo; not used by the members shown below.
        /// </summary>
        private Jalnora.Architecture.Common.Objects.Folder m_folder
        {
            get { return m_kbo as Jalnora.Architecture.Common.Objects.Folder; }
        }
        public GxFolder(Jalnora.Architecture.Common.Objects.Folder obj) : base(obj)
        {
        }


        /// <summary>
        /// Both lookups defer to the base class and narrow the result with `as`, giving null if the
        /// result is missing or not a folder.
        /// </summary>
        public new GxFolder Get(GxKBModel model, GxEntityKey key)
        {
            return base.Get(model, key) as GxFolder;
        }
        public new GxFolder GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return base.GetVersion(model, key, versionId) as GxFolder;
        }

        public override GxProperties.GxPropertiesObjectDefinition  Definition
        {
            get { return Internals.GxPropDefinitionsCache.Instance.GetDefinition(typeof(Jalnora.Architecture.Common.Objects.Folder)); }
        }

        public GxKBObject asGxKBObject()
        {
            return this;
        }

        /// <summary>
        /// Returns null instead of throwing when the wrapper is not a GxFolder.
        /// </summary>
        public static GxFolder CastFromKBObject(GxKBObject obj)
        {
            return obj as GxFolder;
        }
    }
}
