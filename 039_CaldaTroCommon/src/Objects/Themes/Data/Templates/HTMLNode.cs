using System.Xml.Serialization;

namespace CaldaTro.Common.Objects.Themes.Data.Templates
{
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class HTMLNode
	{
		
		private string nameField;
		
		private Properties propertiesField;
		
		private HTMLNodeList contextualTagsField;
		
		public string Name
		{
			get { return this.nameField; }
			set { this.nameField = value; }
		}
		
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public Properties Properties
		{
			get { return this.propertiesField; }
			set { this.propertiesField = value; }
		}
		
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public HTMLNodeList ContextualTags
		{
			get { return this.contextualTagsField; }
			set { this.contextualTagsField = value; }
		}
	}
}
