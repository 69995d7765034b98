namespace CaldaTro.Common.Objects.Themes.Data.Templates
{
	using System.Xml.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Class
	{
		
		private string nameField;
		
		private ApplyTo applyToField;
		
		private string derivedFromField;
		
		private ClassProperties propertiesField;
		
		private string idField;
		
		public string Name
		{
			get { return this.nameField; }
			set { this.nameField = value; }
		}
		
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ApplyTo ApplyTo
		{
			get { return this.applyToField; }
			set { this.applyToField = value; }
		}
		
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string DerivedFrom
		{
			get { return this.derivedFromField; }
			set { this.derivedFromField = value; }
		}
		
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ClassProperties Properties
		{
			get { return this.propertiesField; }
			set { this.propertiesField = value; }
		}
		
		[XmlAttribute()]
		public string id
		{
			get { return this.idField; }
			set { this.idField = value; }
		}
	}
}
