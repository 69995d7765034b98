/*
 * Recreates the hierarchy cross-reference for objects that have a parent but no outgoing reference
 * of that type, visiting every object of each default model through the shared base class.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.CalroRa.Resources;
using System.Linq;

namespace Jalnora.Packages.CalroRa.Conversion
{
    internal class AddMissingParentReference : BaseConversionForAllObjects
    {
        private const int HierarchyReferenceType = 2;

        public override string Id
        {
            get { return "ADD_MISSING_PARENT_REFERENCE"; }
        }

        public override string Message
        {
            get { return Messages.FixParentCrossReference; }
        }

        protected override bool ShouldExecuteOnObject(KBObject kbObject)
        {
            // Only objects with a parent and zero references of type 2 from their key qualify, so
            // objects without a parent are skipped.
            return (kbObject.Parent != null && kbObject.Model.GetReferencesFrom(kbObject.Key, HierarchyReferenceType).Count() == 0);
        }

        protected override void ExecuteOnObject(KBObject kbObject)
        {
            kbObject.Model.SaveParentReference(kbObject);
        }
    }
}
