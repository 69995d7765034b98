/*
 * A KBObject part that starts in view mode and persists nothing: Save and Delete do nothing, and
 * SerializeData returns null. Mode is sealed, so subclasses cannot change how it reaches the base.
 */
using System;

namespace Jalnora.Architecture.Common.Objects
{
    public class VirtualKBObjectPart : KBObjectPart
    {
        public VirtualKBObjectPart(KBObject kbObject, Guid guid) : base(guid, kbObject)
        {
            Mode = Jalnora.Common.Mode.View;
        }

        public sealed override Jalnora.Common.Mode Mode
        {
            get
            {
                return base.Mode;
            }
            set
            {
                 base.Mode = value;
            }
        }

        public override void Save()
        {
        }

        public override void Delete()
        {
        }

        protected override byte[] SerializeData()
        {
            return null;
        }
    }

}
