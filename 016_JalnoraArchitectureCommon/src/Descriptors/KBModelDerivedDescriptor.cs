/*
 * Describes a variant of a model descriptor that shares the base's identity but matches only
 * models whose properties also hold given values.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Descriptors
{
  public class KBModelDerivedDescriptor : KBModelDescriptor
  {
    private readonly KBModelDescriptor m_BaseDescriptor;
    private Dictionary<string, object> m_Properties;

    public KBModelDerivedDescriptor(KBModelDescriptor baseDescriptor, string name, string iconResource, System.Reflection.Assembly assembly)
      : base(name, iconResource, assembly)
    {
      m_BaseDescriptor = baseDescriptor;
      m_Properties = new Dictionary<string, object>();
      // Copies id, type, package, namespace and icon from the base. The Package setter throws if
      // the base has no package, and reading the base Icon loads it or falls back to the default.
      this.Id = baseDescriptor.Id;
      this.Type = baseDescriptor.Type;
      this.Package = baseDescriptor.Package;
      this.Namespace = baseDescriptor.Namespace;
      this.Icon = baseDescriptor.Icon;
    }

    public KBModelDescriptor BaseDescriptor
    {
      get { return m_BaseDescriptor; }
    }

    public IDictionary<string, object> Properties
    {
      get { return m_Properties; }
    }

    public override bool IsModel(KBModel model)
    {
      if (BaseDescriptor.IsModel(model))
      {
        // Every entry added to Properties must equal the model's value for that key. With no
        // entries, only the base test applies. For example, with one entry whose key maps to
        // "Web", a model that the base accepts but whose value is "Win" is rejected.
        foreach(KeyValuePair<string, object> keyValuePair in m_Properties)
        {
          if (!keyValuePair.Value.Equals(model.GetPropertyValue(keyValuePair.Key)))
            return false;
        }
        return true;
      }
      return false;
    }
  }
}
