/*
 * Gathers one template's directive settings. It parses directive attribute text into lists of
 * properties, assembly names, imported namespaces, include file names, scripts and sub-templates,
 * and records the language, target language and description. Most Add methods split the text on
 * spaces, split each piece on '=', and keep the value with its first and last characters (the
 * quotes) cut off. Description is instead found by searching for quotes, so it may contain spaces.
 * The lists are handed out by reference, so callers see later additions.
 */
using System;
using System.Collections;
using Jalnora.Template.Helper;


namespace Jalnora.TemplateEngine
{
	public class TemplateObjectDirectives
	{
		private string m_LanguageString;
		private string m_TargetLanguage;
		private string m_Description;

		private ArrayList properties;
		private ArrayList imports;
		private ArrayList includes;
		private ArrayList assembly;
		private ArrayList scripts;
		private ArrayList subTemplates;
		
		/// <summary>
		/// Starts as the first C# entry from Language.FilterLanguages, so a template with no
		/// Language attribute is treated as C#.
		/// </summary>
		private Language m_Language = (Language)(Language.FilterLanguages(LanguageId.Csharp)[0]);

		public TemplateObjectDirectives()
		{
			properties = new ArrayList();
			imports = new ArrayList();
			includes = new ArrayList();
			assembly = new ArrayList();
			scripts = new ArrayList();
			subTemplates = new ArrayList();
		}

		#region Public Properties

		public Language Language
		{
			get
			{
				return m_Language;
			}
		}

		public string LanguageString
		{
			get {return m_LanguageString;}
		}
		
		public string TargetLanguage
		{
			get {return m_TargetLanguage;}
		}

		public string Description
		{
			get {return m_Description;}
		}

		public virtual ArrayList SubTemplates
		{
			get
			{
				return subTemplates;
			}
		}

		public virtual ArrayList Scripts
		{
			get
			{
				return scripts;
			}
		}

		public virtual ArrayList Imports
		{
			get
			{
				return imports;
			}
		}

		public virtual ArrayList Includes
		{
			get
			{
				return includes;
			}
		}

		public virtual ArrayList Assembly
		{
			get
			{
				return assembly;
			}
		}

		public virtual ArrayList Properties
		{
			get
			{
				return properties;
			}
		}

		#endregion

		/// <summary>
		/// Keeps the given lists by reference rather than copying them, so Add calls on this object
		/// also change the caller's lists.
		/// </summary>
		public TemplateObjectDirectives(ArrayList properties, ArrayList assembly, ArrayList includes, ArrayList imports, ArrayList scripts, ArrayList subTemplates)
		{
			this.properties = properties;
			this.assembly = assembly;
			this.imports = imports;
			this.includes = includes;
			this.scripts = scripts;
			this.subTemplates = subTemplates;
		}

		/// <summary>
		/// Parses a property directive such as Name="Count" Type="int" Category="Misc". The piece
		/// Type="int" splits into Type and "int", the quotes are cut to give int, and
		/// ConvertBasicTypes turns that into System.Int32. Keys are case-sensitive and unknown keys
		/// are ignored.
		/// </summary>
		public void AddProperty(string propertyString)
		{
			string[] elements = propertyString.Split(' ');
			TemplateObjectProperty property = new TemplateObjectProperty();
			foreach(string element in elements)
			{
				string[] nameValue = element.Split('=');
				// Pieces without '=' are skipped, and a value shorter than two characters after
				// trimming makes Substring throw.
				if(nameValue.Length > 1)
				{
					if(nameValue[0].Trim() == "Name")
						property.Name = nameValue[1].Trim().Substring(1, nameValue[1].Trim().Length-2);
					if(nameValue[0].Trim()== "Type")
						property.Type = ConvertBasicTypes(nameValue[1].Trim().Substring(1, nameValue[1].Trim().Length-2));
					if(nameValue[0].Trim()=="Category")
						property.Category = nameValue[1].Trim().Substring(1, nameValue[1].Trim().Length-2);
					if(nameValue[0].Trim()=="Editor")
						property.Editor = nameValue[1].Trim().Substring(1, nameValue[1].Trim().Length-2);
				}
			}

			// Description runs from the first quote after Description= to the next quote, so
			// Description="Row count" gives Row count. Without a closing quote it keeps its empty
			// default.
			int photoStart = propertyString.IndexOf("Description=");
			if(photoStart != -1)
			{
				int textStart = propertyString.IndexOf("\"",photoStart);
				if(textStart != -1)
				{
					textStart += 1;
					int textEnd    = propertyString.IndexOf("\"",textStart);

					if(textEnd != -1)
					{
						string text = propertyString.Substring(textStart,textEnd-textStart);
						property.Description = text;
					}
				}
			}

			// A property whose name is already listed is dropped, so the first declaration of a
			// name wins.
			if(!Find(property.Name,properties))
				properties.Add(property);
		}

		private bool Find(string name, ArrayList myProperties)
		{
			foreach(TemplateObjectProperty myProperty in myProperties)
			{
				if(myProperty.Name == name)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Keeps the value of the last Name attribute. With none the result stays empty and nothing
		/// is added, and repeated names are not filtered, unlike properties.
		/// </summary>
		public void AddAssembly(string assemblyString)
		{
			string[] elements = assemblyString.Split(' ');
			string result = "";
			foreach(string element in elements)
			{
				string[] nameValue = element.Split('=');
				if(nameValue.Length > 1)
				{
					if(nameValue[0].Trim() == "Name")
						result = nameValue[1].Trim().Substring(1, nameValue[1].Trim().Length-2);
					
				}

			}
			if(result != "")
				assembly.Add(result);
		}

		/// <summary>
		/// Parses the same way as AddAssembly but reads the Namespace attribute into the imports
		/// list.
		/// </summary>
		public void AddImport(string importString)
		{
			string[] elements = importString.Split(' ');
			string result = "";

			foreach(string element in elements)
			{
				string[] nameValue = element.Split('=');
				if(nameValue.Length > 1)
				{
					if(nameValue[0].Trim() == "Namespace")
						result = nameValue[1].Trim().Substring(1, nameValue[1].Trim().Length-2);
				}
			}
			if(result != "")
				imports.Add(result);
		}

		public void AddInclude(string importString)
		{
			string result = GetIncludeFile(importString);
			if(result != "")
				includes.Add(result);
		}

		/// <summary>
		/// Static, so the include name can be read without an instance. It returns the last Name
		/// value, or an empty string when there is none.
		/// </summary>
		public static string GetIncludeFile(string importString)
		{
			string[] elements = importString.Split(' ');
			string result = "";

			foreach(string element in elements)
			{
				string[] nameValue = element.Split('=');
				if(nameValue.Length > 1)
				{
					if(nameValue[0].Trim() == "Name")
						result = nameValue[1].Trim().Substring(1, nameValue[1].Trim().Length-2);
				}
			}

			return result;
		}

		public void AddScript(string text)
		{
			scripts.Add(text);
		}

		/// <summary>
		/// Language selects m_Language, while TargetLanguage and Description are stored only as
		/// text.
		/// </summary>
		public void AddCodeTemplate(string text)
		{
			string[] elements = text.Split(' ');
			foreach(string element in elements)
			{
				string[] nameValue = element.Split('=');
				if(nameValue.Length > 1)
				{
					if(nameValue[0].Trim() ==  "Language")
					{
						string language = nameValue[1].Trim().Substring(1, nameValue[1].Trim().Length-2);
						// Matching is case-sensitive: C# gives C#, VB or Vb gives Visual Basic,
						// and anything else falls back to C#. LanguageString still keeps the raw
						// text, so vb yields C# with LanguageString vb.
						switch(language)
						{
							case "C#":
								m_Language = (Language)(Language.FilterLanguages(LanguageId.Csharp)[0]);
								break;
							case "VB":
								m_Language = (Language)(Language.FilterLanguages(LanguageId.VisualBasic)[0]);
								break;
							case "Vb":
								m_Language = (Language)(Language.FilterLanguages(LanguageId.VisualBasic)[0]);
								break;
							default:
								m_Language = (Language)(Language.FilterLanguages(LanguageId.Csharp)[0]);
								break;
						}
						m_LanguageString = language;
					}

					if(nameValue[0].Trim() == "TargetLanguage")
						m_TargetLanguage = nameValue[1].Trim().Substring(1, nameValue[1].Trim().Length-2);
				}
			}

			// Uses the same quote search as AddProperty; without a closing quote the description
			// keeps its earlier value.
			int photoStart = text.IndexOf("Description=");
			if(photoStart != -1)
			{
				int textStart = text.IndexOf("\"",photoStart);
				if(textStart != -1)
				{
					textStart += 1;
					int textEnd    = text.IndexOf("\"",textStart);

					if(textEnd != -1)
					{
						string value = text.Substring(textStart,textEnd-textStart);
						m_Description = value;
					}
				}
			}
		}

		public void AddSubTemplate(string text, int line, string sourcePath)
		{
			string[] elements = text.Split(' ');
			TemplateObjectSubTemplate subTemplate = new TemplateObjectSubTemplate();
			foreach(string element in elements)
			{
				string[] nameValue = element.Split('=');
				if(nameValue.Length > 1)
				{
					if(nameValue[0].Trim() == "Name")
						subTemplate.Name = nameValue[1].Trim().Substring(1, nameValue[1].Trim().Length-2);
					if(nameValue[0].Trim() == "File")
						subTemplate.File = nameValue[1].Trim().Substring(1, nameValue[1].Trim().Length-2);
					if(nameValue[0].Trim() == "MergeProperties")
					{
						string mergeProperties = nameValue[1].Trim().Substring(1, nameValue[1].Trim().Length-2);
						// Only the exact texts True or true switch merging on; any other value,
						// such as TRUE, sets it false.
						subTemplate.UseProperties = (mergeProperties == "True" || mergeProperties == "true");
					}
				}
				
			}
			subTemplate.Line = line;
			// Resolves the file next to the source template: sourcePath C:\t\main.tpl with File
			// sub.tpl gives C:\t\sub.tpl. Path.Combine returns a rooted File unchanged.
			subTemplate.FullPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sourcePath)+"\\",subTemplate.File);
			subTemplates.Add(subTemplate);
		}

		/// <summary>
		/// Maps C# keyword aliases to full CLR type names, such as float to System.Single; any
		/// other text, such as a name that is already full, is returned unchanged.
		/// </summary>
		private string ConvertBasicTypes(string basicType)
		{
			if(basicType == "int")
				return "System.Int32";
			if(basicType == "byte")
				return "System.Byte";
			if(basicType == "sbyte")
				return "System.SByte";
			if(basicType == "char")
				return "System.Char";
			if(basicType == "decimal")
				return "System.Decimal";
			if(basicType == "double")
				return "System.Double";
			if(basicType == "float")
				return "System.Single";
			if(basicType == "uint")
				return "System.UInt32";
			if(basicType == "long")
				return "System.Int64";
			if(basicType == "ulong")
				return "System.UInt64";
			if(basicType == "object")
				return "System.Object";
			if(basicType == "short")
				return "System.Int16";
			if(basicType == "ushort")
				return "System.UInt16";
			if(basicType == "string")
				return "System.String";
			return basicType;
		}
	}
}
