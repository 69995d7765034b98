/*
 * Describes a composable entity: a descriptor that also records a namespace and the Guids of the
 * parts it is made of, and refuses to list the same part twice.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Architecture.Common.Resources;

namespace Jalnora.Architecture.Common.Descriptors
{
  public class KBComposableEntityDescriptor : KBEntityDescriptor
  {
    private List<Guid> m_Parts = new List<Guid>();
    private string m_NamespaceDescription;

    public KBComposableEntityDescriptor(string name, string iconResource, System.Reflection.Assembly resourceAssembly)
      : base(name, iconResource, resourceAssembly)
    {
      // Both constructors default the namespace to "Objects".
      Namespace = "Objects";
    }

    public KBComposableEntityDescriptor(string name, string iconResource, Type resourceType)
      : base(name, iconResource, resourceType)
    {
      Namespace = "Objects";
    }

    /// <summary>
    /// If the model is not specific, use the base of them. If the model is specific, use it's specific namespace
    /// </summary>
    public string Namespace { get; set; }

    public string NamespaceDescription
    {
      get { return m_NamespaceDescription ?? Format.GetDescription(Namespace); }
      set { m_NamespaceDescription = value; }
    }

    public virtual ICollection<Guid> Parts
    {
      get { return m_Parts; }
    }

    public void AddPart(Guid part)
    {
      // The check and the add both go through the virtual Parts, so an override's collection is
      // the one used. A duplicate Guid throws a GxException that names the part and this
      // descriptor.
      if (Parts.Contains(part))
        throw new GxException(Messages.FormatDuplicatePartInDescriptor(part, Name, Id));
      Parts.Add(part);
    }
  }
}
