using System.Xml.Serialization;
namespace CaldaTro.Common.Objects.Themes.Data.Templates
{
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Properties
	{
		
		private Property[] propertyField;

		[XmlElement("Property", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public Property[] Property
		{
			get { return this.propertyField; }
			set { this.propertyField = value; }
		}
	}
}
