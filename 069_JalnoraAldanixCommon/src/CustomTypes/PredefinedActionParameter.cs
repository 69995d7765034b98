/*
 * Abstract base pairing a name with a value of type T.
 */
namespace Jalnora.Aldanix.Common.CustomTypes
{
    public abstract class PredefinedActionParameter<T>
    {
        public PredefinedActionParameter(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>
        /// Stays default(T) until set, since the constructor assigns only Name.
        /// </summary>
        public T Value { get; set; }
    }
}
