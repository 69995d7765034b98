/*
 * Supplies a default reference to the procedure "GxOfflineEventReplicator" in the owner's model.
 * When the model has no such procedure, the value is KBObjectReference.None. The method returns
 * true in both cases.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers.Default
{
    public class EventReplicatorDefaultResolver : IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = KBObjectReference.None;
            // The bag must be a PropertyManager, because the cast throws otherwise. The model
            // comes from the manager's owner.
            KBModel kbModel = Jalnora.Architecture.Common.Converters.ConverterHelper.GetModelFromObject(((PropertyManager)properties).Owner);
            EntityKey key = kbModel.Objects.GetKey(ObjClass.Procedure, new QualifiedName("GxOfflineEventReplicator"));
            // A missing procedure gives a null key, which leaves the None reference in place.
            if (key != null)
            {
                value = new KBObjectReference(key);
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
