namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Told after a property has been set or reset, to update what depends on it.
    /// </summary>
    public interface IAfterSetValueHandler
    {
        void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e);
        void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e);
    }
}
