/*
 * Lazily yields the attributes of a requested type found on an object's runtime type, either
 * through reflection or through TypeDescriptor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;

namespace Jalnora.Aldanix.Utils
{
  public class ReflectionHelper
  {
    public static IEnumerable<TAttribute> GetAttributes<TAttribute>(object obj)
      where TAttribute : Attribute
    {
      // Passing true includes attributes inherited from base types. obj must not be null, though
      // that failure only appears when the result is enumerated.
      foreach (Attribute attr in obj.GetType().GetCustomAttributes(true))
      {
        if (attr is TAttribute)
          yield return (TAttribute)attr;
      }
    }

    //Attributes added to the object's type via the TypeDescriptor,
    //using AddAttributes(), for example.
    public static IEnumerable<TAttribute> GetDynamicAddedAttributes<TAttribute>(object obj)
      where TAttribute : Attribute
    {
      foreach (Attribute attr in TypeDescriptor.GetAttributes(obj.GetType()))
      {
        if (attr is TAttribute)
          yield return (TAttribute)attr;
      }
    }
  }
}
