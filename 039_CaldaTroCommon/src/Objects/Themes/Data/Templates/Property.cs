using System.Xml.Serialization;

namespace CaldaTro.Common.Objects.Themes.Data.Templates
{
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Property
	{
		
		private string valueField;
		
		private string idrefField;
		
		private string statusField;
		
		private string parentField;

		private string inheritedField;
		
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Value
		{
			get { return this.valueField; }
			set { this.valueField = value; }
		}
		
		[XmlAttribute()]
		public string idref
		{
			get { return this.idrefField; }
			set { this.idrefField = value; }
		}
		
		[XmlAttribute()]
		public string status
		{
			get { return this.statusField; }
			set { this.statusField = value; }
		}
		
		[XmlAttribute()]
		public string parent
		{
			get { return this.parentField; }
			set { this.parentField = value; }
		}
				
		[XmlAttribute()]
		public string Inherited
		{
			get { return this.inheritedField; }
			set { this.inheritedField = value; }
		}
	}
}
