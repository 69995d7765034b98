using System;
using System.Collections.Generic;

namespace Jalnora.Helper
{
	/// <summary>
	/// The properties a template declares (Properties) and their values, by name. A name with no
	/// value reads as null.
	/// </summary>
	[Serializable]
	public class PropertyTable
	{
		private readonly List<PropertySpec> m_Properties = new List<PropertySpec>();
		private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

		public List<PropertySpec> Properties
		{
			get { return m_Properties; }
		}

		public object this[string name]
		{
			get
			{
				object value;
				return m_Values.TryGetValue(name, out value) ? value : null;
			}
			set { m_Values[name] = value; }
		}

		public bool Contains(string name)
		{
			return m_Properties.Exists(spec => spec.Name == name);
		}
	}

	/// <summary>
	/// One property a template declares: its name, type, category, description and editor.
	/// </summary>
	[Serializable]
	public class PropertySpec
	{
		public PropertySpec(string name, Type type, string category, string description)
		{
			Name = name;
			Type = type;
			Category = category;
			Description = description;
		}

		public string Name { get; private set; }
		public Type Type { get; private set; }
		public string Category { get; private set; }
		public string Description { get; private set; }
		public string EditorTypeName { get; set; }
	}
}
