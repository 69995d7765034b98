namespace CaldaTro.Common.Objects.Themes.Data.Templates
{
	using System.Xml.Serialization;

	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("GxTheme", Namespace = "", IsNullable = false)]
	public class ThemeTemplateData
	{
		private string nameField;
		private string versionField;
		private Classes classesField;
		private PredefinedTypes predefinedTypesField;
		private HTMLNodeList hTMLNodesField;
		private ThemeProperties propertiesField;

		public string Name
		{
			get { return this.nameField; }
			set { this.nameField = value; }
		}
		
		[XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Version
		{
			get { return this.versionField; }
			set { this.versionField = value; }
		}
		
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public Classes Classes
		{
			get { return this.classesField; }
			set { this.classesField = value; }
		}
		
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public PredefinedTypes PredefinedTypes
		{
			get { return this.predefinedTypesField; }
			set { this.predefinedTypesField = value; }
		}
		
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public HTMLNodeList HTMLNodes
		{
			get { return this.hTMLNodesField; }
			set { this.hTMLNodesField = value; }
		}
		
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ThemeProperties Properties
		{
			get { return this.propertiesField; }
			set { this.propertiesField = value; }
		}
	}

	internal class ThemeTemplateDataEx : ThemeTemplateData
	{
		ThemeTemplateData m_dataBase;
		string m_path;

		private ThemeTemplateDataEx(ThemeTemplateData dataBase)
		{
			m_dataBase = dataBase;
		}

		public string Path
		{
			get { return m_path; }
			set { m_path = value; }
		}

		internal static ThemeTemplateDataEx CreateFromThemeTemplateData(ThemeTemplateData dataBase)
		{
			ThemeTemplateDataEx ret = new ThemeTemplateDataEx(dataBase);

			System.Type srcType = typeof(ThemeTemplateData);
			System.Type dstType = typeof(ThemeTemplateDataEx);
			System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance;
			
			//Copio las propiedades de dataBase al mia.
			foreach (System.Reflection.PropertyInfo srcProperty in srcType.GetProperties(flags))
			{
				System.Reflection.PropertyInfo dstProperty = dstType.GetProperty(srcProperty.Name, flags);
				dstProperty.SetValue(ret, srcProperty.GetValue(dataBase, null), null);
			}
			return ret;
		}

		internal static ThemeTemplateDataEx CreateFromFile(string fileName)
		{
			ThemeTemplateData data = null;
			using (System.IO.Stream stream = System.IO.File.OpenRead(fileName))
			{
				XmlSerializer formatter = new XmlSerializer(typeof(ThemeTemplateData));
				data = formatter.Deserialize(stream) as ThemeTemplateData;
			}
			if (data == null)
				return null;

			ThemeTemplateDataEx ret = CreateFromThemeTemplateData(data);
			ret.Path = fileName;
			return ret;
		}
	}
}
