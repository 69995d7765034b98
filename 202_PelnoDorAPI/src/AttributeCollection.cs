/*
 * Typed collection of Attribute items, with only a parameterless constructor.
 */
using System;

namespace PelnoDor.API
{
    public class AttributeCollection : Collection<Attribute>
    {
        public AttributeCollection() : base()
        {
        }
    }
}
