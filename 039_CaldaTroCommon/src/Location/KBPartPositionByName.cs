/*
 * Identifies a place within an object part by a free name, looking up the part type's description
 * once at construction so ToString can format the description and the name together.
 */
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Location;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Location
{
    public class KBPartPositionByName : KBObjectPosition
    {
        public KBPartPositionByName(KBObjectPart part, string name)
            : base(part)
        {
            Name = name;
            PartDescription = KBObjectPartDescriptor.Get(part.Type).Description;
        }

        private string PartDescription { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Messages.FormatObjectPartPosition(PartDescription, Name);
        }
    }
}
