namespace Jalnora.Common.Helpers.Kmw
{
    /// <summary>
    /// Says which properties of the items of a collection are written.
    /// </summary>
    public abstract class KmwPropertyFilter
    {
        internal static readonly KmwPropertyFilter All = new AllProperties();

        public virtual bool ShouldSerialize(object container, string property, object value, SerializationContext context)
        {
            return true;
        }

        private sealed class AllProperties : KmwPropertyFilter
        {
            public override bool ShouldSerialize(object container, string property, object value, SerializationContext context)
            {
                return true;
            }
        }
    }
}
