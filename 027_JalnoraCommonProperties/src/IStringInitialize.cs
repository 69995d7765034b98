namespace Jalnora.Common.Properties
{
    /// <summary>
    /// A form in which property values are kept as text; the serializers are generic over it, so
    /// converters know which form they read and write.
    /// </summary>
    public interface IStringInitialize
    {
        void Initialize(string data);
    }
}
