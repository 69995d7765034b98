using System;
using System.Drawing;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Entities
{
	/// <summary>
	/// A model's environment: a generator category with the generator it uses and that generator's
	/// properties. The property set belongs to the generator, so changing the generator starts a
	/// new, default set. Any change raises EnvironmentChanged, which marks the environments part
	/// modified.
	/// </summary>
	public class GxEnvironment
	{
		readonly KBModel m_Model;
		int m_Generator;
		GeneratorCategory m_Category;
		PropertiesObject m_Properties;

		public GxEnvironment(KBModel model)
		{
			m_Model = model;
		}

		public event EventHandler EnvironmentChanged;

		public KBModel Model
		{
			get { return m_Model; }
		}

		public int Generator
		{
			get { return m_Generator; }
			set
			{
				if (m_Generator == value)
					return;
				m_Generator = value;
				DetachProperties();
				m_Properties = null;
				OnEnvironmentChanged();
			}
		}

		/// <summary>
		/// The user interface the environment is made for; no file sets another, so every
		/// environment is an MsBuild one.
		/// </summary>
		public UIType UIType { get; set; }

		public GeneratorType GeneratorType
		{
			get { return (GeneratorType)m_Generator; }
		}

		public GeneratorCategory EnvironmentCategory
		{
			get { return m_Category; }
			set
			{
				m_Category = value;
				OnEnvironmentChanged();
			}
		}

		public Guid EnvironmentCategoryGuid
		{
			get { return m_Category != null ? m_Category.Guid : Guid.Empty; }
		}

		public string Description
		{
			get { return m_Category != null ? m_Category.Name : null; }
		}

		public bool IsDefault
		{
			get { return m_Category != null && m_Category.IsDefault; }
		}

		public bool IsReorgGen
		{
			get { return m_Category != null && m_Category.IsReorg; }
		}

		public Icon Icon
		{
			get { return GetIcon(m_Generator); }
		}

		/// <summary>
		/// Every generator shows the environments icon.
		/// </summary>
		public static Icon GetIcon(int generator)
		{
			return Resources.Images.Environments;
		}

		/// <summary>
		/// The generator's properties, defined by its definition loader; null for a generator that
		/// the model definitions do not know.
		/// </summary>
		public PropertiesObject Properties
		{
			get
			{
				if (m_Properties == null)
				{
					string obj, friendlyName;
					PropDefinitionCollection definition = EnvironmentDefinitionFactory.GetEnvironmentDefinition(m_Generator, out obj, out friendlyName);
					if (definition != null)
					{
						m_Properties = new PropertiesObject(this, definition);
						m_Properties.PropertyValueChanged += PropertiesValueChanged;
					}
				}
				return m_Properties;
			}
		}

		void DetachProperties()
		{
			if (m_Properties != null)
				m_Properties.PropertyValueChanged -= PropertiesValueChanged;
		}

		void PropertiesValueChanged(object sender, PropertyValueChangedArgs e)
		{
			OnEnvironmentChanged();
		}

		void OnEnvironmentChanged()
		{
			EventHandler handler = EnvironmentChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Takes the template's property values; names the generator does not define are skipped.
		/// </summary>
		public void SetProperties(Jalnora.Architecture.Common.Templates.Definition.PropertiesProperty[] properties)
		{
			if (properties == null || Properties == null)
				return;
			foreach (var property in properties)
			{
				if (Properties.ContainsKey(property.Name))
					Properties.SetPropertyValue(property.Name, property.Value);
			}
		}

		/// <summary>
		/// The environments' properties may depend on the model's (its generator among them): a
		/// model change is passed on as a change of this environment.
		/// </summary>
		internal void ModelPropertyChanged(object sender, PropertyValueChangedArgs args)
		{
			OnEnvironmentChanged();
		}

		/// <summary>
		/// Writes &lt;Environment Category="id" Generator="n"&gt; holding the properties' XML.
		/// </summary>
		internal void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("Environment");
			writer.WriteAttributeString("Category", m_Category.Id.ToString());
			writer.WriteAttributeString("Generator", m_Generator.ToString());
			if (Properties != null)
				writer.WriteRaw(Properties.SerializeToXml());
			writer.WriteEndElement();
		}

		internal void Deserialize(XmlNode node, GeneratorCategory category)
		{
			m_Category = category;
			XmlAttribute generator = node.Attributes["Generator"];
			m_Generator = generator != null ? int.Parse(generator.Value) : 0;
			DetachProperties();
			m_Properties = null;
			if (node.HasChildNodes && Properties != null)
				Properties.DeserializeFromXml(node.InnerXml);
		}

		/// <summary>
		/// Generators whose programs are all compiled, main or not (the .NET and Java ones).
		/// </summary>
		public bool ShouldCompileNoMains()
		{
			return ShouldCompileNoMainsGenerator(GeneratorType);
		}

		public static bool ShouldCompileNoMainsGenerator(GeneratorType generatorType)
		{
			switch (generatorType)
			{
				case GeneratorType.CSharpWeb:
				case GeneratorType.CSharpWin:
				case GeneratorType.NetCore:
				case GeneratorType.JavaWeb:
				case GeneratorType.JavaWin:
					return true;
				default:
					return false;
			}
		}

		public override string ToString()
		{
			return Description ?? m_Generator.ToString();
		}
	}
}
