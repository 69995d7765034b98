/*
 * Plain data object for one template property, holding its name, type, description, category and
 * editor as strings. The default constructor sets all five to empty strings, so unset fields read
 * as "" rather than null, while the five-argument constructor stores its arguments as given.
 */
using System;

namespace Jalnora.TemplateEngine
{
	public class TemplateObjectProperty
	{
		private string m_Name;				//Name or Unique Identifier of the property
		/// <summary>
		/// Type name as text; TemplateObjectDirectives.AddProperty stores the full CLR name here
		/// for basic C# keywords.
		/// </summary>
		private string m_Type;
		private string m_Description;
		private string m_Category;			//Category of the property
		private string m_Editor;			//String with the name of the editor

		public TemplateObjectProperty()
		{
			m_Name = "";
			m_Type = "";
			m_Description = "";
			m_Category = "";
			m_Editor = "";
		}

		#region Public Properties

		public virtual string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		public virtual string Type
		{
			get
			{
				return m_Type;
			}
			set
			{
				m_Type = value;
			}
		}

		public virtual string Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				m_Description = value;
			}
		}

		public virtual string Category
		{
			get
			{
				return m_Category;
			}
			set
			{
				m_Category = value;
			}
		}

		public virtual string Editor
		{
			get
			{
				return m_Editor;
			}
			set
			{
				m_Editor = value;
			}
		}
		#endregion

		public TemplateObjectProperty(string name, string type, string description, string category, string editor)
		{
			m_Name = name;
			m_Type = type;
			m_Description = description;
			m_Category = category;
			m_Editor = editor;
			
		}

	}
}
