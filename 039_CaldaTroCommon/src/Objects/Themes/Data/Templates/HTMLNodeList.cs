using System.Xml.Serialization;

namespace CaldaTro.Common.Objects.Themes.Data.Templates
{
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class HTMLNodeList
	{
		
		private HTMLNode[] hTMLTagField;
		
		private HTMLNode[] hTMLClassField;
		
		private HTMLNode[] hTMLIdField;
		
		[XmlElement("HTMLTag", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public HTMLNode[] HTMLTag
		{
			get { return this.hTMLTagField; }
			set { this.hTMLTagField = value; }
		}
		
		[XmlElement("HTMLClass", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public HTMLNode[] HTMLClass
		{
			get { return this.hTMLClassField; }
			set { this.hTMLClassField = value; }
		}
		
		[XmlElement("HTMLId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public HTMLNode[] HTMLId
		{
			get { return this.hTMLIdField; }
			set { this.hTMLIdField = value; }
		}
	}
}
