using System.Xml.Serialization;

namespace CaldaTro.Common.Objects.Themes.Data.Templates
{
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Classes
	{
		
		private Class[] classField;
		
		[XmlElement("Class", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public Class[] Class
		{
			get { return this.classField; }
			set { this.classField = value; }
		}
	}
}
