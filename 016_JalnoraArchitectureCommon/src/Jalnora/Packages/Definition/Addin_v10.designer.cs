#pragma warning disable 1591

namespace Jalnora.Packages.Definition {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/addin/v1.0")]
    public enum MenuType {
        
        /// <remarks/>
        menubar,
        
        /// <remarks/>
        toolbar,
        
        /// <remarks/>
        context,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/addin/v1.0")]
    public enum PopupContext {
        
        /// <remarks/>
        selection,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/addin/v1.0")]
    public enum CommandDefinitionContext {
        
        /// <remarks/>
        selection,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/addin/v1.0")]
    public enum CommandStyle {
        
        /// <remarks/>
        text,
        
        /// <remarks/>
        image,
        
        /// <remarks/>
        imageAndText,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/addin/v1.0")]
    public enum CommandDefinitionImageType {
        
        /// <remarks/>
        ico,
        
        /// <remarks/>
        list,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/addin/v1.0")]
    public enum CommandDefinitionType {
        
        /// <remarks/>
        check,

        /// <remarks/>
        button,
        
        /// <remarks/>
        color,
        
        /// <remarks/>
        fontlist,
        
        /// <remarks/>
        combo,
        
        /// <remarks/>
        edit,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/addin/v1.0")]
    public enum ToolWindowLocation {
        
        /// <remarks/>
        bottom,
        
        /// <remarks/>
        top,
        
        /// <remarks/>
        left,
        
        /// <remarks/>
        right,
        
        /// <remarks/>
        navigator,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.example/addin/v1.0")]
    public enum ResourceType
    {

        /// <remarks/>
        images,

        /// <remarks/>
        strings,
    }


}

#pragma warning restore 1591
