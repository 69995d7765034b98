/*
 * Returns an object's EntityReferenceTo references, given a type descriptor context.
 */
namespace Jalnora.Architecture.Common.Objects
{
using System.Collections.Generic;
using Jalnora.Udm.Framework.References;
using System.ComponentModel;

public interface IHasEntityReferences
{
    IEnumerable<EntityReferenceTo> GetReferences(ITypeDescriptorContext context);
}
}
