namespace Jalnora.Architecture.Common.Mapping.Definition {
	using System.Xml.Serialization;
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.vendor.example/addin/mapping/v1.0")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.vendor.example/addin/mapping/v1.0", IsNullable=false)]
	public partial class Keyword {
		
		private string nameField;
		
		private string mapField;
		
		private bool mapIsPageIdField;
		
		public Keyword() {
			this.mapIsPageIdField = false;
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string map {
			get {
				return this.mapField;
			}
			set {
				this.mapField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool mapIsPageId {
			get {
				return this.mapIsPageIdField;
			}
			set {
				this.mapIsPageIdField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.vendor.example/addin/mapping/v1.0")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.vendor.example/addin/mapping/v1.0", IsNullable=false)]
	public partial class Value {
		
		private Keyword[] keywordField;
		
		private string nameField;
		
		[System.Xml.Serialization.XmlElementAttribute("Keyword")]
		public Keyword[] Keyword {
			get {
				return this.keywordField;
			}
			set {
				this.keywordField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.vendor.example/addin/mapping/v1.0")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.vendor.example/addin/mapping/v1.0", IsNullable=false)]
	public partial class Filter {
		
		private Value[] valueField;
		
		private string nameField;
		
        [System.Xml.Serialization.XmlElementAttribute("Value")]
        public Value[] Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.vendor.example/addin/mapping/v1.0")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.vendor.example/addin/mapping/v1.0", IsNullable=false)]
	public partial class Mapping {
		
		private Keyword[] keywordField;
		
		private Filter[] filterField;
		
		private string baseUrlField;
		
        [System.Xml.Serialization.XmlElementAttribute("Keyword")]
        public Keyword[] Keyword {
			get {
				return this.keywordField;
			}
			set {
				this.keywordField = value;
			}
		}
		
        [System.Xml.Serialization.XmlElementAttribute("Filter")]
        public Filter[] Filter {
			get {
				return this.filterField;
			}
			set {
				this.filterField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string baseUrl {
			get {
				return this.baseUrlField;
			}
			set {
				this.baseUrlField = value;
			}
		}
	}
}
