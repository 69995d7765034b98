namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Tells when one of its property values changes.
    /// </summary>
    public interface INotifyPropertyValueChanged
    {
        event PropertyValueChangedHandler PropertyValueChanged;
    }
}
