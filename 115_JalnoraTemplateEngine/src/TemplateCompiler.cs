using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Jalnora.Template.Helper;

namespace Jalnora.TemplateEngine
{
	/// <summary>
	/// Compiles a template file: parses it, has the TemplateGenerator write its class (and those
	/// of its sub-templates), builds that with the template language's compiler, and creates
	/// instances of it to render. Errors holds the syntax and compiler errors of the last Compile.
	/// </summary>
	public class TemplateCompiler
	{
		private readonly string m_TemplatePath;
		private readonly bool m_GenerateDebug;
		private readonly List<string> m_Errors = new List<string>();
		private TemplateFileInfo m_FileInfo;
		private string m_ClassName;

		/// <summary>
		/// Build the template's assembly in memory rather than in a temporary file.
		/// </summary>
		public bool GenerateInMemory = true;

		public ITemplateResolver TemplateResolver = new DefaultTemplateEngineResolver();

		public TemplateCompiler(string templatePath)
			: this(templatePath, false)
		{
		}

		public TemplateCompiler(string templatePath, bool generateDebug)
		{
			m_TemplatePath = templatePath;
			m_GenerateDebug = generateDebug;
		}

		public List<string> Errors
		{
			get { return m_Errors; }
		}

		public TemplateFileInfo TemplateInfo
		{
			get { return m_FileInfo; }
		}

		public void Compile()
		{
			m_Errors.Clear();
			string fullPath = Path.GetFullPath(m_TemplatePath);
			if (!File.Exists(fullPath))
			{
				m_Errors.Add(string.Format("Template file '{0}' not found", m_TemplatePath));
				return;
			}

			TemplateObject template;
			using (FileStream stream = File.Open(fullPath, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				TemplateParser parser = new TemplateParser(Path.GetFileName(fullPath), fullPath, stream);
				int syntaxErrors = parser.parse();
				if (syntaxErrors > 0)
				{
					m_Errors.Add("Input file has " + syntaxErrors + " syntacticals errors" + '\n' + Report.ErrorsString);
					return;
				}
				template = parser.ParserTemplateObject;
			}

			m_ClassName = template.TemplateName;
			List<string> references = new List<string>();
			List<string> referencedTemplates = new List<string>();
			List<string> referencedIncludes = new List<string>();
			TemplateFileInfo fileInfo = new TemplateFileInfo();
			TemplateGenerator generator = new TemplateGenerator(m_GenerateDebug, true, new List<Debugger.BreakPoint>(), true, new List<string>(), new List<string>());
			generator.TemplateResolver = TemplateResolver;
			CodeCompileUnit unit = generator.GenerateTemplateCode(m_ClassName, template, m_Errors, references, false, false, referencedTemplates, referencedIncludes, fileInfo);
			if (m_Errors.Count > 0)
				return;

			Language language = template.Directives.Language;
			CompilerParameters parameters = new CompilerParameters();
			parameters.GenerateInMemory = GenerateInMemory;
			parameters.GenerateExecutable = false;
			parameters.IncludeDebugInformation = m_GenerateDebug;
			foreach (string reference in new[] { "System", "System.Data", "System.Drawing", "System.Xml" })
				AddReference(parameters, reference);
			parameters.ReferencedAssemblies.Add(typeof(TemplateCompiler).Assembly.Location);
			foreach (string reference in references)
				AddReference(parameters, reference);

			CompilerResults results;
			using (CodeDomProvider provider = language.CreateProvider())
				results = provider.CompileAssemblyFromDom(parameters, unit);
			foreach (CompilerError error in results.Errors)
			{
				if (!error.IsWarning)
					m_Errors.Add(error.ToString());
			}
			if (m_Errors.Count > 0)
				return;

			m_FileInfo = new TemplateFileInfo(fullPath, m_ClassName, File.GetLastWriteTime(fullPath), results.CompiledAssembly, results, language,
				new List<string[]>(), referencedTemplates, referencedIncludes);
			m_FileInfo.ReferencedTemplatesInfo = fileInfo.ReferencedTemplatesInfo;
			m_FileInfo.ReferencedIncludesFilesInfo = fileInfo.ReferencedIncludesFilesInfo;
		}

		/// <summary>
		/// A new instance of the compiled template; null when it did not compile.
		/// </summary>
		public Template CreateInstance()
		{
			if (m_FileInfo == null)
				return null;
			Type type = m_FileInfo.Assembly.GetType("Jalnora.TemplateEngine." + m_ClassName, true);
			Template instance = (Template)Activator.CreateInstance(type);
			instance.TemplateResolver = TemplateResolver;
			return instance;
		}

		/// <summary>
		/// An assembly named by a template is referenced from where it is loaded, else from where
		/// it can be loaded, else by its file name.
		/// </summary>
		private static void AddReference(CompilerParameters parameters, string name)
		{
			string location = null;
			foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (!loaded.IsDynamic && string.Equals(loaded.GetName().Name, name, StringComparison.OrdinalIgnoreCase))
				{
					location = loaded.Location;
					break;
				}
			}
			if (string.IsNullOrEmpty(location))
			{
				try
				{
					location = Assembly.Load(name).Location;
				}
				catch (IOException)
				{
				}
			}
			if (string.IsNullOrEmpty(location))
				location = name.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) ? name : name + ".dll";
			if (!parameters.ReferencedAssemblies.Contains(location))
				parameters.ReferencedAssemblies.Add(location);
		}
	}
}
