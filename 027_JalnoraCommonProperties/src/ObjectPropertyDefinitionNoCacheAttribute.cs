namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Attribute indicating that this type of object does not use property cache hash tables.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ObjectPropertyDefinitionNoCacheAttribute : System.Attribute
    {
        /// <summary>
        /// Marker only; the class carries no state, so checking for its presence is all that
        /// matters.
        /// </summary>
        public ObjectPropertyDefinitionNoCacheAttribute()
        {
        }
    }
}
