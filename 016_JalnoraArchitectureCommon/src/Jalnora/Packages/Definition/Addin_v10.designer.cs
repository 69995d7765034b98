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
		// Names the callers also use (values of their own).
		ContextMenu = 1000,
		Mainmenu = 1001,
		Toolbar = 1002,
	}
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/addin/v1.0")]
    public enum PopupContext {
        
        /// <remarks/>
        selection,
		// Names the callers also use (values of their own).
		QuickNavigation = 1000,
	}
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/addin/v1.0")]
    public enum CommandDefinitionContext {
        
        /// <remarks/>
        selection,
		// Names the callers also use (values of their own).
		Navigator = 1000,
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
		// Names the callers also use (values of their own).
		RadioButton = 1000,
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
		// Names the callers also use (values of their own).
		Icon = 1000,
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
		// Names the callers also use (values of their own).
		Button = 1000,
		Color = 1001,
		Combolist = 1002,
		Font = 1003,
		List = 1004,
		State = 1005,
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
