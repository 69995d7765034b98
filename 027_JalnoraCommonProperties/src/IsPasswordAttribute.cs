using System;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Marks a property whose value is a password, to be shown masked.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class IsPasswordAttribute : Attribute
    {
        public static readonly IsPasswordAttribute Instance = new IsPasswordAttribute();
    }
}
