using System.Xml.Serialization;
namespace CaldaTro.Common.Objects.Themes.Data.Templates
{
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class PredefinedTypes
	{
		
		private PredefinedTypesType[] typeField;

		[XmlElement("Type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public PredefinedTypesType[] Type
		{
			get { return this.typeField; }
			set { this.typeField = value; }
		}
	}
}
