namespace Jalnora.Common.Properties
{
    /// <summary>
    /// A property of type T seen through another property, of type TBase, stored in the bag under
    /// the base name: reading converts the stored value, writing converts back and stores it.
    /// </summary>
    public abstract class PropertyWrapper<TBase, T> : IPropertyWrapper
    {
        protected PropertyWrapper(string name, string basePropertyName)
        {
            Name = name;
            BasePropertyName = basePropertyName;
        }

        public string Name { get; private set; }
        public string BasePropertyName { get; private set; }

        public T GetValue(IPropertyBag properties)
        {
            return ConvertFromBase(properties, properties.GetPropertyValue<TBase>(BasePropertyName));
        }

        public void SetValue(IPropertyBag properties, T value)
        {
            properties.SetPropertyValue(BasePropertyName, ConvertToBase(properties, value));
        }

        protected abstract T ConvertFromBase(IPropertyBag properties, TBase baseValue);
        protected abstract TBase ConvertToBase(IPropertyBag properties, T value);
    }
}
