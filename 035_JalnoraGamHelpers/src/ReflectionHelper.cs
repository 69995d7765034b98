/*
 * Yields the attributes of a requested type found on an object's runtime type. One method reads
 * the compiled metadata, including inherited attributes. The other reads TypeDescriptor's view,
 * which also includes attributes registered at runtime.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Gam.Helpers
{
    public class ReflectionHelper
    {
        public static IEnumerable<TAttribute> GetAttributes<TAttribute>(object obj)
            where TAttribute : Attribute
        {
            // These are iterators, so a null obj throws only when enumeration starts, not at the
            // call.
            foreach (Attribute attr in obj.GetType().GetCustomAttributes(true))
            {
                if (attr is TAttribute)
                {
                    yield return (TAttribute)attr;
                }
            }
        }

        public static IEnumerable<TAttribute> GetDynamicAddedAttributes<TAttribute>(object obj)
            where TAttribute : Attribute
        {
            foreach (Attribute attr in System.ComponentModel.TypeDescriptor.GetAttributes(obj.GetType()))
            {
                if (attr is TAttribute)
                {
                    yield return (TAttribute)attr;
                }
            }
        }
    }
}
