using System;
using System.IO;
using Jalnora.Helper;

namespace Jalnora.TemplateEngine
{
	/// <summary>
	/// What a compiled template class does: renders its code and fills a fresh properties table.
	/// </summary>
	public interface ITemplateInterface
	{
		void RenderCode(TextWriter writer);
		void CreateEmptyPropertiesTable();
		void DisposeDomain();
	}

	/// <summary>
	/// What a compiled template tells about itself, and its property values.
	/// </summary>
	public interface ITemplateInfoInterface
	{
		string DirectoryName { get; set; }
		string LanguageString { get; set; }
		string Description { get; set; }
		string TargetLanguage { get; set; }
		PropertyTable PropertiesObject { get; set; }
	}

	/// <summary>
	/// Marks the class of the template that was compiled (not one of its sub-templates).
	/// </summary>
	public interface IMainTemplateInterface
	{
		bool IsMainTemplate { get; }
	}

	/// <summary>
	/// Base of the classes the template compiler generates: writes the template's text and values,
	/// indenting every line by IndentLevel spaces, and renders its sub-templates into the same
	/// output.
	/// </summary>
	[Serializable]
	public abstract class Template
	{
		/// <summary>
		/// The writer being rendered to; sub-templates render to it too.
		/// </summary>
		protected TextWriter Response;

		/// <summary>
		/// True when the next text written starts a line (so it is indented).
		/// </summary>
		protected bool m_NewLinePending = true;

		private ITemplateResolver m_TemplateResolver = new DefaultTemplateEngineResolver();

		public ITemplateResolver TemplateResolver
		{
			get { return m_TemplateResolver; }
			set { m_TemplateResolver = value; }
		}

		public int IndentLevel { get; set; }

		public int IndentSize { get; set; } = 4;

		public ITemplateInfoInterface GetTemplateInfo()
		{
			return (ITemplateInfoInterface)this;
		}

		public void Render(TextWriter writer)
		{
			bool newLinePending = true;
			Render(writer, ref newLinePending);
		}

		/// <summary>
		/// Renders into the writer of the template that calls it, carrying on its line state.
		/// </summary>
		public void Render(TextWriter writer, ref bool newLinePending)
		{
			Response = writer;
			m_NewLinePending = newLinePending;
			((ITemplateInterface)this).RenderCode(writer);
			newLinePending = m_NewLinePending;
		}

		public void SetProperty(string name, object value)
		{
			if (name == "IndentLevel")
			{
				IndentLevel = Convert.ToInt32(value);
				return;
			}
			GetTemplateInfo().PropertiesObject[name] = value;
		}

		/// <summary>
		/// Takes the values of the properties this template also declares from another table.
		/// </summary>
		public void CopyPropertiesTable(PropertyTable table)
		{
			PropertyTable properties = GetTemplateInfo().PropertiesObject;
			foreach (PropertySpec spec in table.Properties)
			{
				if (properties.Contains(spec.Name))
					properties[spec.Name] = table[spec.Name];
			}
		}

		protected void Write(TextWriter writer, object value)
		{
			if (value == null)
				return;
			string text = value.ToString();
			string indent = new string(' ', IndentLevel);
			int start = 0;
			while (start < text.Length)
			{
				int end = text.IndexOf('\n', start);
				string line = end == -1 ? text.Substring(start) : text.Substring(start, end - start + 1);
				if (m_NewLinePending && IndentLevel > 0 && line.Trim().Length > 0)
					writer.Write(indent);
				writer.Write(line);
				m_NewLinePending = end != -1;
				start += line.Length;
			}
		}
	}
}
