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
        Text,
        Default,
        Simple,
        SimpleAttribute,
        AttributeOnly,
        Property,
        String,
        Data,
        Content,
        Inner,
        Value,
        Transient,
        Definition,
        DateTime,
        Id,
        Reference,
        HTML,
        XmlAttribute,
        XmlElement,
        XmlCData
    }
}
