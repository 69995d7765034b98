/*
 * Describes an operation by id, name and explicit description, with no icon or resource assembly.
 */
using System;

namespace Jalnora.Architecture.Common.Descriptors
{
  public class KBOperationDescriptor : BaseDescriptor
  {
    public KBOperationDescriptor(Guid id, string name, string description)
      : base(name)
    {
      Id = id;
      Description = description;
    }
  }
}
