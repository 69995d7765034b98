/*
 * Marker attribute for properties that carries no data; Instance is a shared ready-made copy.
 */
using System;

namespace Jalnora.Common.Properties
{
    [AttributeUsage (AttributeTargets.Property)]
    public class RuntimePropertiesAttribute : Attribute
    {
        public static readonly RuntimePropertiesAttribute Instance = new RuntimePropertiesAttribute();
    }
}
