using System.Xml.Serialization;
namespace CaldaTro.Common.Objects.Themes.Data.Templates
{
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class ApplyTo
	{
		
		private string idrefField;
		
		private string[] textField;
		
		[XmlAttribute()]
		public string idref
		{
			get { return this.idrefField; }
			set { this.idrefField = value; }
		}
		
		[XmlText()]
		public string[] Text
		{
			get { return this.textField; }
			set { this.textField = value; }
		}
	}
}
