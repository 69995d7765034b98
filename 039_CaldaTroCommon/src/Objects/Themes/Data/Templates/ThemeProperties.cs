using System.Xml.Serialization;
namespace CaldaTro.Common.Objects.Themes.Data.Templates
{
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class ThemeProperties
	{
		
		private string xMLTemplateField;
		
		private string baseImagePathField;
		
		private object customColorsField;

		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string XMLTemplate
		{
			get { return this.xMLTemplateField; }
			set { this.xMLTemplateField = value; }
		}
		
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string BaseImagePath
		{
			get { return this.baseImagePathField; }
			set { this.baseImagePathField = value; }
		}
		
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public object CustomColors
		{
			get { return this.customColorsField; }
			set { this.customColorsField = value; }
		}
	}
}
