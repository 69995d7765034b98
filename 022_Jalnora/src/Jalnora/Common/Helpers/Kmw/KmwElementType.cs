using System;

namespace Jalnora.Common.Helpers.Kmw
{
    /// <summary>
    /// Selects the markup form that WriteValue uses for a named value.
    /// </summary>
    public enum KmwElementType
    {
        Attribute,
        Element,
        CData,
        Text
    }
}
