/*
 * Pairs a knowledge base location with the entity descriptor that is missing there.
 */
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Packages
{
    public class KBMissingDescriptor
    {
        public string KBLocation { get; set; }
        public IEntityDescriptor MissingDescriptor { get; set; }
    }
}
