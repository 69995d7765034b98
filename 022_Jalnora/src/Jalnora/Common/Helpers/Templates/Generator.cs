using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace Jalnora.Common.Helpers.Templates
{
	/// <summary>
	/// Front end to the template engine (Jalnora.TemplateEngine): compiles .dkt templates once per
	/// file version, keeps them, and renders them with the properties of the parameters.
	/// The engine is reached through its TemplateCompiler, as TemplateUtil uses it: constructed on
	/// the template path, Compile(), Errors, CreateInstance(), the instance's
	/// GetTemplateInfo().PropertiesObject and Render(TextWriter).
	/// </summary>
	public static class Generator
	{
		private const string CompilerTypeName = "Jalnora.TemplateEngine.TemplateCompiler";
		private const string EngineAssemblyName = "Jalnora.TemplateEngine";

		/// <summary>
		/// What a template is rendered with: the values of its properties, the assemblies it
		/// references and the namespaces it imports, and the encoding of the file written.
		/// </summary>
		public class GeneratorParameters
		{
			private readonly Dictionary<string, object> m_Properties = new Dictionary<string, object>();
			private readonly List<string> m_Assemblies = new List<string>();
			private readonly List<string> m_Imports = new List<string>();
			private Encoding m_Encoding = Encoding.UTF8;

			public Dictionary<string, object> Properties { get { return m_Properties; } }
			public List<string> Assemblies { get { return m_Assemblies; } }
			public List<string> Imports { get { return m_Imports; } }

			public Encoding Encoding
			{
				get { return m_Encoding; }
				set { m_Encoding = value ?? Encoding.UTF8; }
			}
		}

		private class CompiledTemplate
		{
			public DateTime LastWriteTime;
			public object Compiler;
		}

		private static readonly Dictionary<string, CompiledTemplate> s_Compiled = new Dictionary<string, CompiledTemplate>(StringComparer.OrdinalIgnoreCase);
		private static readonly object s_Lock = new object();

		/// <summary>Compiles the template in the background, so that a later generation finds it ready.</summary>
		public static void Precompile(string templatePath, GeneratorParameters parameters)
		{
			BackgroundCompiler.Precompile(templatePath, parameters);
		}

		/// <summary>
		/// Compiles the template unless the same version of its file is already compiled. Returns
		/// the template compiler, or null when the template has errors (given in
		/// <paramref name="errors"/>).
		/// </summary>
		public static object Compile(string templatePath, GeneratorParameters parameters, out List<string> errors)
		{
			errors = new List<string>();
			string fullPath = Path.GetFullPath(templatePath);
			if (!File.Exists(fullPath))
			{
				errors.Add(string.Format("Template file '{0}' not found", templatePath));
				return null;
			}
			DateTime lastWrite = File.GetLastWriteTimeUtc(fullPath);
			lock (s_Lock)
			{
				CompiledTemplate compiled;
				if (s_Compiled.TryGetValue(fullPath, out compiled) && compiled.LastWriteTime == lastWrite)
					return compiled.Compiler;

				Type compilerType = FindCompilerType();
				if (compilerType == null)
				{
					errors.Add(string.Format("The template engine ({0}) is not available to compile '{1}'", EngineAssemblyName, templatePath));
					return null;
				}
				object compiler = Activator.CreateInstance(compilerType, fullPath, false);
				Invoke(compiler, "Compile");
				foreach (object error in (IEnumerable)Get(compiler, "Errors"))
				{
					errors.Add(error.ToString());
				}
				if (errors.Count > 0)
				{
					s_Compiled.Remove(fullPath);
					return null;
				}
				s_Compiled[fullPath] = new CompiledTemplate { LastWriteTime = lastWrite, Compiler = compiler };
				return compiler;
			}
		}

		/// <summary>Renders the template to the writer; false when it does not compile.</summary>
		public static bool Generate(TextWriter writer, string templatePath, GeneratorParameters parameters, out List<string> errors)
		{
			object compiler = Compile(templatePath, parameters, out errors);
			if (compiler == null)
				return false;

			object instance = Invoke(compiler, "CreateInstance");
			object templateInfo = Invoke(instance, "GetTemplateInfo");
			object properties = Get(templateInfo, "PropertiesObject");
			PropertyInfo indexer = properties.GetType().GetProperty("Item", new Type[] { typeof(string) });
			foreach (KeyValuePair<string, object> property in parameters.Properties)
			{
				indexer.SetValue(properties, property.Value, new object[] { property.Key });
			}
			templateInfo.GetType().GetProperty("PropertiesObject").SetValue(templateInfo, properties, null);
			Invoke(instance, "Render", writer);
			return true;
		}

		public static string GenerateToString(string templatePath, GeneratorParameters parameters, out List<string> errors)
		{
			using (StringWriter writer = new StringWriter())
			{
				Generate(writer, templatePath, parameters, out errors);
				return writer.ToString();
			}
		}

		/// <summary>Renders the template to the output file, written in the parameters' encoding.</summary>
		public static bool GenerateFile(string templatePath, string outputFile, GeneratorParameters parameters, out List<string> errors)
		{
			using (StreamWriter writer = new StreamWriter(outputFile, false, parameters.Encoding))
			{
				return Generate(writer, templatePath, parameters, out errors);
			}
		}

		private static Type FindCompilerType()
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(CompilerTypeName, false);
				if (type != null)
					return type;
			}
			try
			{
				return Assembly.Load(EngineAssemblyName).GetType(CompilerTypeName, false);
			}
			catch (IOException)
			{
				return null;
			}
			catch (BadImageFormatException)
			{
				return null;
			}
		}

		private static object Invoke(object target, string method, params object[] args)
		{
			try
			{
				// Chosen by the arguments' types: the engine's templates render alone or as a
				// sub-template of another, under the same name.
				return target.GetType().GetMethod(method, Array.ConvertAll(args, arg => arg.GetType())).Invoke(target, args);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		private static object Get(object target, string property)
		{
			return target.GetType().GetProperty(property).GetValue(target, null);
		}
	}
}
