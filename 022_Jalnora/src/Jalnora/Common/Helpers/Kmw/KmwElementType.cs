using System;

namespace Jalnora.Common.Helpers.Kmw
{
    /// <summary>
    /// Selects the markup form that WriteValue uses for a named value.
    /// </summary>
    public enum KmwElementType
    {
        Attribute,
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
        // The forms the export writer and reader name: a value marked with no form is an element.
        Element = Default,
        XmlAttribute = Attribute,
        XmlElement = Default,
        XmlCData = CData
    }
}
