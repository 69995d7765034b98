using System.Xml.Serialization;

namespace CaldaTro.Common.Objects.Themes.Data.Templates
{
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class PredefinedTypesType
	{
		
		private string defaultField;
		
		private string idField;
		
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Default
		{
			get { return this.defaultField; }
			set { this.defaultField = value; }
		}
		
		[XmlAttribute()]
		public string ID
		{
			get { return this.idField; }
			set { this.idField = value; }
		}
	}
}
