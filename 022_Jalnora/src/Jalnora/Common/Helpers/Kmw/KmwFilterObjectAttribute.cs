using System;

namespace Jalnora.Common.Helpers.Kmw
{
    /// <summary>
    /// Keeps an object out of the export markup: on a class, every instance is left out; on a bool
    /// property, the instance is left out when the property is true.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class KmwFilterObjectAttribute : Attribute
    {
    }
}
