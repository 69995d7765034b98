using System.Collections.Generic;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// The values a property may take, each with the name shown for it.
    /// </summary>
    public interface IValuesResolver : IResolver
    {
        IEnumerable<ValuesItem> GetValues(IPropertyBag properties);
        object GetValueFromName(string name);
        string GetNameFromValue(object value);
        /// <summary>True when values outside the list are allowed too.</summary>
        bool GetNonExclusiveValuesSupported();
    }
}
