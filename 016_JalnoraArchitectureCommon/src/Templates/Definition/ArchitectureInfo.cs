namespace Jalnora.Architecture.Common.Templates.Definition
{
    
    
    /// <summary>
    /// A declaration target for a knowledge base template. Tell what platform(s) the template is valid for. The None value is used for misconfigured templates.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum KbTemplateTarget {
        
        /// <remarks/>
        Web,

        /// <remarks/>
        Win,

        /// <remarks/>
        WinAndWeb,

        /// <remarks/>
        None,
    }

    /// <summary>
    /// The set of valid targets for a knowledge base template, it can't be 'None'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum KbTemplateValidTargets {
        
        /// <remarks/>
        Web,

        /// <remarks/>
        Win,
        
        /// <remarks/>
        WinAndWeb,
    }
}
