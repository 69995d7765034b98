/*
 * Turns a parsed template into a CodeDom compile unit that a compiler can build into runnable
 * template classes. GenerateTemplateCode is the entry point. It sets up the namespace and imports,
 * has TemplateClass emit the main class, then lets SubTemplateClasses parse each referenced
 * sub-template file and emit its class recursively, and finally adds a factory that creates
 * instances by name. Inside each class, Properties emits the property plumbing and Calls emits
 * RenderCode, which writes literal text, runs code blocks and drives sub-template calls. The
 * caller's lists of errors, assemblies and referenced files are filled in place as the walk
 * proceeds.
 */
#region Using directives
using System;
using System.IO;
using Jalnora.TemplateEngine.CodeSnippets;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Helper;
using System.CodeDom.Compiler;
using System.CodeDom;
using System.Resources;
using Jalnora.TemplateEngine.Debugger;
using System.Text.RegularExpressions;
using Jalnora.Template.Helper;

#endregion

namespace Jalnora.TemplateEngine
{
	public class TemplateGenerator {		

		/// <summary>
		/// When true, breakpoint statements are emitted. It also suppresses #line directives unless
		/// m_DebugDkt is set.
		/// </summary>
		private readonly bool m_GenerateDebug;
		/// <summary>
		/// Only consulted together with m_GenerateDebug: line directives are written when debugging
		/// is off or this flag is on. The initializer value holds only for the parameterless
		/// constructor.
		/// </summary>
		private readonly bool m_DebugDkt = true;
		/// <summary>
		/// Matched against template elements by file and line, and each match is removed from this
		/// list. When the list is passed to the constructor it is the caller's own list, so the
		/// removals show there too.
		/// </summary>
		private readonly List<BreakPoint> m_BreakPoints = new List<BreakPoint>();
		/// <summary>
		/// Master switch for every #line directive this class writes; the debug flags only narrow
		/// it further.
		/// </summary>
		private readonly bool m_GenerateLineCompilerDirective = true;
        /// <summary>
        /// Added to the generated namespace imports after the template's own import directives.
        /// </summary>
        private readonly List<string> m_CustomImportNamespaces = new List<string>();
        /// <summary>
        /// Directories tried in order when a sub-template file is not found beside the template
        /// that declares it.
        /// </summary>
        private readonly List<string> m_CustomSearchPaths = new List<string>();

		/// <summary>
		/// Resolves template names to file paths and $attribute$ names to text. It is used while
		/// generating, and generated RenderCode also passes it on to run-time sub-template
		/// compilers.
		/// </summary>
		public ITemplateResolver TemplateResolver
		{
            get { return m_TemplateResolver;}
			set { m_TemplateResolver = value; }
		}

        private ITemplateResolver m_TemplateResolver = new DefaultTemplateEngineResolver();

        /// <summary>
        /// customImportNamespaces must not be null, because GenerateTemplateCode always enumerates
        /// it. customSearchPaths is only read when a sub-template is missing beside its parent.
        /// </summary>
        public TemplateGenerator(bool generateDebug, bool debugDkt, List<BreakPoint> breakPoints, bool generateLineCompilerDirective, List<string> customImportNamespaces, List<string> customSearchPaths)
		{
            this.m_GenerateDebug = generateDebug;
            this.m_DebugDkt = debugDkt;
            this.m_BreakPoints = breakPoints;
            this.m_GenerateLineCompilerDirective = generateLineCompilerDirective;
            this.m_CustomImportNamespaces = customImportNamespaces;
            this.m_CustomSearchPaths = customSearchPaths;
		}

		/// <summary>
		/// Keeps the field defaults: no debug, line directives on, and empty import, search-path
		/// and breakpoint lists.
		/// </summary>
		public TemplateGenerator()
		{
			
		}

		/// <summary>
		/// errors, refAssemblies, referencedTemplates, referencedIncludesFiles and
		/// templateInfoCache are all filled in place. The returned unit holds the main class, every
		/// reachable sub-template class and a TemplatesClassesFactory type. useMetadata and
		/// useTemplateHelper only add extra namespace imports.
		/// </summary>
		public CodeCompileUnit GenerateTemplateCode(String className, TemplateObject template, List<string> errors, List<string> refAssemblies, bool useMetadata, bool useTemplateHelper, List<string> referencedTemplates, List<string> referencedIncludesFiles, TemplateFileInfo templateInfoCache)
		{
			CodeCompileUnit compileUnit = new CodeCompileUnit();
			// Declare the namespace.
			CodeNamespace samples = new CodeNamespace("Jalnora.TemplateEngine");

			compileUnit.Namespaces.Add(samples);

			// Add namespaces to import.
			CodeDomTemplateHelper.AddImports(samples, new string[] {"System", "System.Collections", "System.Data", "System.Resources","System.ComponentModel","System.Drawing.Design", "Jalnora.Helper"});
			//Metadata Assembly
			if (useMetadata)
			{
				samples.Imports.Add(new CodeNamespaceImport("Vallevan.Metadata"));
				samples.Imports.Add(new CodeNamespaceImport("Vallevan.Metadata.SerializedInfo"));				
			}
			//Template Helper Assembly
			if (useTemplateHelper)
			{
				samples.Imports.Add(new CodeNamespaceImport("Vallevan.AddIns.Helper"));				
			}

			foreach (String importNmspc in template.Directives.Imports)
			{				
				samples.Imports.Add(new CodeNamespaceImport(importNmspc));
            }

            // Custom imports follow the template's own imports and apply to every class in the
            // unit, sub-templates included.
            foreach (String importNmspc in m_CustomImportNamespaces)
            {
                samples.Imports.Add(new CodeNamespaceImport(importNmspc));
            }
            
			// Assembly directives are merged without duplicates, so an assembly named in several
			// places is referenced once.
			foreach (string assemblyName in template.Directives.Assembly)
			{
				if (!refAssemblies.Contains(assemblyName))
					refAssemblies.Add(assemblyName);
			}

			// The main class is added first, with isMain true. SubTemplateClasses skips any
			// sub-template whose type name is already in samples.Types, so this class counts among
			// those names.
			TemplateClass(samples, template, className, errors, referencedIncludesFiles, templateInfoCache, true);

			//Write the sub templates
			SubTemplateClasses(samples, template, errors, refAssemblies, referencedTemplates, referencedIncludesFiles, templateInfoCache);

			// Declare the Instances Class.
			CodeTypeDeclaration templates_classes = new CodeTypeDeclaration("TemplatesClassesFactory");
			// The factory is added after all template classes, so its branches can refer to every
			// class emitted above.
			samples.Types.Add(templates_classes);
			templates_classes.CustomAttributes.Add(new CodeAttributeDeclaration("Serializable"));


			// Declare the constructor
			CodeConstructor factoryConstructor = new CodeConstructor();
			factoryConstructor.Name = "TemplatesClassesFactory";
			// With a private constructor, code outside the factory can only reach it through its
			// static GetTemplateInstance method.
			factoryConstructor.Attributes =  MemberAttributes.Private  ;
			templates_classes.Members.Add(factoryConstructor);

			CodeMemberMethod method_getTemplateInstance = new CodeMemberMethod();
			method_getTemplateInstance.Name = "GetTemplateInstance";
			method_getTemplateInstance.Attributes = MemberAttributes.Public | MemberAttributes.Static;
			method_getTemplateInstance.Parameters.Add(new CodeParameterDeclarationExpression(typeof(String), "templateName"));
			method_getTemplateInstance.ReturnType = new CodeTypeReference("Template");
			templates_classes.Members.Add(method_getTemplateInstance);
			// referencedTemplates has already been filled by SubTemplateClasses. Each file that
			// still exists gets one if branch that compares templateName with the name
			// PathUtil.GetName derives from the file name, and returns a new instance of the class
			// with that name. For example, a derived name Header yields a branch returning new
			// Header().
			foreach (string templateName in referencedTemplates)
			{
				FileInfo file = new FileInfo(templateName);

				if (file.Exists)
				{
					String name = file.Name;
					name = PathUtil.GetName(name);
					CodeStatementCollection stm = new CodeStatementCollection();
					stm.Add(new CodeMethodReturnStatement(new CodeObjectCreateExpression(name)));
					CodeStatement[] then = CodeDomTemplateHelper.CodeStamentCollectionToArray(stm);
					CodeConditionStatement cond = new CodeConditionStatement(new CodeBinaryOperatorExpression(new CodeVariableReferenceExpression("templateName"), CodeBinaryOperatorType.IdentityEquality, new CodePrimitiveExpression(name)), then);
					method_getTemplateInstance.Statements.Add(cond);
				}
			}

			// When no branch matches, including when no templates were referenced, the generated
			// method returns null.
			method_getTemplateInstance.Statements.Add(new CodeMethodReturnStatement(CodeDomTemplateHelper.nullexp));
			
			return compileUnit;
		}

		/// <summary>
		/// Emits one class named className into samples, deriving from Template and the template
		/// interfaces. It declares one field per sub-template, the property plumbing and the render
		/// methods. Script blocks and include file contents follow as verbatim members. Include
		/// files found on disk are recorded in m_ReferencedIncludesFiles and, with their last write
		/// time, in templateInfoCache.
		/// </summary>
		private void TemplateClass(CodeNamespace samples, TemplateObject template,String className, List<string> errors, List<string> m_ReferencedIncludesFiles, TemplateFileInfo templateInfoCache, bool isMain)
		{
			// Declare the main clase.
			CodeTypeDeclaration class1 = new CodeTypeDeclaration(className);
			class1.BaseTypes.Add(typeof (Template));
			class1.BaseTypes.Add("Jalnora.TemplateEngine.ITemplateInterface");
			class1.BaseTypes.Add("Jalnora.TemplateEngine.ITemplateInfoInterface");

			samples.Types.Add(class1);
			class1.CustomAttributes.Add(new CodeAttributeDeclaration("Serializable"));

			// Declare the constructor
			CodeConstructor constructor = new CodeConstructor();
			constructor.Name = className;
			constructor.Attributes =  MemberAttributes.Public | MemberAttributes.Final;
			if (m_GenerateLineCompilerDirective)
			{
				if (!m_GenerateDebug || m_DebugDkt)
				{
					CodeSnippetStatement line = new CodeSnippetStatement("#line 1 \"" + Path.GetFullPath(template.SourcePath) + "\"");
					constructor.Statements.Add(line);
				}
			}
			class1.Members.Add(constructor);

			Declarations(class1,template);

			// Only the main template implements IMainTemplateInterface, and its IsMainTemplate
			// getter always returns true. Sub-template classes get neither.
			if (isMain)
			{
				class1.BaseTypes.Add("Jalnora.TemplateEngine.IMainTemplateInterface");

				CodeMemberProperty property_IsMain = new CodeMemberProperty();
				property_IsMain.Name = "IsMainTemplate";
				class1.Members.Add(property_IsMain);
				property_IsMain.Attributes = MemberAttributes.Public;
				property_IsMain.ImplementationTypes.Add("Jalnora.TemplateEngine.IMainTemplateInterface");
				property_IsMain.Type = new CodeTypeReference("System.Boolean");
				property_IsMain.GetStatements.Add(new CodeMethodReturnStatement(CodeDomTemplateHelper.trueexp));

			}

			CodeMemberMethod method_CreateEmptyPropertiesTable = new CodeMemberMethod();
			method_CreateEmptyPropertiesTable.Name = "CreateEmptyPropertiesTable";
			method_CreateEmptyPropertiesTable.ImplementationTypes.Add("Jalnora.TemplateEngine.ITemplateInterface");
			method_CreateEmptyPropertiesTable.Attributes =  MemberAttributes.Public;
			class1.Members.Add(method_CreateEmptyPropertiesTable);
			// The generated method replaces m_Properties with a fresh table from the class's
			// static CreatePropertiesTable, dropping any values set earlier.
			CodeDomTemplateHelper.InsertAssign(method_CreateEmptyPropertiesTable, new CodeVariableReferenceExpression("m_Properties"), new CodeMethodInvokeExpression(new CodeTypeReferenceExpression(className), "CreatePropertiesTable"));

			//Write the properties definitions
			Properties(class1, template, className);

			//Write the Calls definition
			Calls(class1,template, errors);

			// Script elements become class members rather than statements, so they can declare
			// fields and methods that RenderCode uses. Each one is wrapped in a #line for its
			// template line and a #line default afterwards.
			foreach(TemplateObjectElement templateElement in template.TemplateElementsList)
			{
				if (templateElement.Type==TemplateElementType.Script)				
				{
					GenerateLineStatement(template, templateElement, class1);
					CodeSnippetTypeMember code = new CodeSnippetTypeMember(templateElement.Text);
					class1.Members.Add(code);
					GenerateLineStatementDefault(template, class1);
				}
			}

			// Includes are handled in a second pass after all scripts, so included members always
			// follow script members wherever they appear in the template.
			foreach(TemplateObjectElement templateElement in template.TemplateElementsList)
			{
				if (templateElement.Type==TemplateElementType.Include)				
				{
					string incName = TemplateObjectDirectives.GetIncludeFile(templateElement.Text);
					// The include name is resolved relative to the directory of the template that
					// contains it. When that file does not exist, the include is skipped and no
					// error is added.
					string inc = Path.Combine(Path.GetDirectoryName(template.SourcePath), incName);					
					if (File.Exists(inc))
					{
						//Append the include file name
						if (!m_ReferencedIncludesFiles.Contains(inc))
						{
							m_ReferencedIncludesFiles.Add(inc);
						}
						// Only the first sighting stores the last write time, so later includes of
						// the same path keep the earlier timestamp.
						if (!templateInfoCache.ReferencedIncludesFilesInfo.ContainsKey(inc))
						{
							templateInfoCache.ReferencedIncludesFilesInfo.Add(inc, File.GetLastWriteTime(inc));
						}
						// The whole file is read now and embedded as a type member, so the
						// included text must be valid class-member code in the template's
						// language.
						StreamReader incFile = new StreamReader(inc);
						string incText = incFile.ReadToEnd();
						incFile.Close();

						//Write the line statement before
						this.GenerateLineStatementFromString(template, class1, "#line 1 \"" + Path.GetFullPath(inc) + "\"");
						CodeSnippetTypeMember include = new CodeSnippetTypeMember(incText);
						class1.Members.Add(include);
						GenerateLineStatementDefault(template, class1);
					}
				}
			}
		}

		/// <summary>
		/// Lookup order: the file beside the parent template first, then each custom search path in
		/// turn, stopping at the first that exists. A found file is recorded by full path in
		/// m_ReferencedTemplates and in templateInfoCache before parsing, so it stays recorded even
		/// if parsing fails. A missing file adds a compiler-style DKT2 error with the parent path
		/// and the directive line.
		/// </summary>
		private  void SubTemplateClasses(CodeNamespace samples, TemplateObject template, List<String> errors, List<String> refAssemblies, List<string> m_ReferencedTemplates, List<string> m_ReferencedIncludesFiles, TemplateFileInfo templateInfoCache)
		{
			foreach(TemplateObjectSubTemplate subTemplate in template.Directives.SubTemplates)
			{
				// Example: a parent at C:\t\main.tpl with File parts\head.tpl gives
				// C:\t\parts\head.tpl. If File is an absolute path, Path.Combine returns it
				// unchanged.
				String subTemplatePath = Path.Combine(Path.GetDirectoryName(template.SourcePath)+@"\", subTemplate.File);
				FileInfo fileT = new FileInfo(subTemplatePath);

				if (!fileT.Exists)
				{
					// The loop leaves subTemplatePath and fileT on the last path tried. When
					// nothing is found, the error names the last search path, or the local path if
					// there are no search paths.
					foreach (string customSearchPath in m_CustomSearchPaths)
					{
						subTemplatePath = Path.Combine(customSearchPath, subTemplate.File);
						fileT = new FileInfo(subTemplatePath);

						if (fileT.Exists) { break; }
					}
				}

				if (fileT.Exists)
				{
					String name = fileT.Name;
					String fullPath = fileT.FullName;
					if (!m_ReferencedTemplates.Contains(fullPath))
					{
						m_ReferencedTemplates.Add(fullPath);

					}
					if (!templateInfoCache.ReferencedTemplatesInfo.ContainsKey(fullPath))
					{
						templateInfoCache.ReferencedTemplatesInfo.Add(fullPath, fileT.LastWriteTime);
					}

					// The file is opened read-only with read sharing and closed once parsing
					// returns.
					FileStream fsTem = File.Open(fullPath, FileMode.Open, FileAccess.Read, FileShare.Read);
					TemplateParser subTemplateParser = new TemplateParser(name, fullPath, fsTem);
					subTemplateParser.yacc_verbose = false;
					int errsSubTem = subTemplateParser.parse();
					fsTem.Close();
					// A sub-template with syntax errors adds one message carrying
					// Report.ErrorsString. It is not emitted, and its own sub-templates are not
					// visited.
					if (errsSubTem > 0)
					{
						errors.Add("Input file has " + errsSubTem + " syntacticals errors" + '\n' + Report.ErrorsString);
					}
					else
					{
						TemplateObject mySubTemplate = subTemplateParser.ParserTemplateObject;
						String subTemplateName = mySubTemplate.TemplateName;
						bool existInSamples = true;
						// existInSamples ends false when a type with the parsed TemplateName is
						// already in the namespace. Such a sub-template is neither emitted again
						// nor walked again. This keeps a shared sub-template from producing
						// duplicate classes and stops the recursion when a chain leads back to an
						// existing type.
						foreach (CodeTypeDeclaration class1 in samples.Types) 
						{
							if (class1.Name == subTemplateName)
							{
							    existInSamples = false;
							}
						}
						if (existInSamples)
						{
						    //Write the usings
						    foreach (String importNmspc in mySubTemplate.Directives.Imports)
						    {
							    samples.Imports.Add(new CodeNamespaceImport(importNmspc));
						    }
						
						    foreach (string assemblyName in mySubTemplate.Directives.Assembly)
						    {
							    if (!refAssemblies.Contains(assemblyName))
								    refAssemblies.Add(assemblyName);
						    }

						    // The class is added before recursing, so its own name is already in
						    // samples when its children are checked.
						    this.TemplateClass(samples,mySubTemplate,subTemplateName,errors, m_ReferencedIncludesFiles, templateInfoCache, false);

						    //Write the sub templates
						    this.SubTemplateClasses(samples,mySubTemplate,errors,refAssemblies, m_ReferencedTemplates, m_ReferencedIncludesFiles, templateInfoCache);
						}
					}
				}
				else
				{
					errors.Add(template.SourcePath+"(" + subTemplate.Line +",1): error DKT2: SubTemplate File "+subTemplatePath+" not found" + '\n');	
				}
			}
		}

        /// <summary>
        /// Adds one protected Template field m_&lt;Name&gt; per declared sub-template. The
        /// generated Compile&lt;Name&gt; methods assign these fields, and RenderCode calls through
        /// them.
        /// </summary>
        private void Declarations(CodeTypeDeclaration class1, TemplateObject template)
        {
            foreach (TemplateObjectSubTemplate mySubTemplate in template.Directives.SubTemplates)
            {
                CodeDomTemplateHelper.InsertField(class1, "Template", "m_" + mySubTemplate.Name, MemberAttributes.Family, null);
            }
        }
		
		/// <summary>
		/// DirectoryName, LanguageString, Description and TargetLanguage are backed by static
		/// fields initialised from the directives. A setter call on one instance therefore changes
		/// the value every instance of that class sees. PropertiesObject exposes the per-instance
		/// m_Properties table, and each declared property becomes a typed wrapper over one of its
		/// entries.
		/// </summary>
		private void Properties(CodeTypeDeclaration class1, TemplateObject template, string className)
		{		
			///////////////////////////
			// propertys 
			//DirectoryName
			CodeDomTemplateHelper.InsertField(class1, "System.String", "myDirectoryName", MemberAttributes.Private | MemberAttributes.Static, new CodePrimitiveExpression(Path.GetDirectoryName(template.SourcePath) + "\\"));
			
			CodeMemberProperty memberProperty_directoryName = new CodeMemberProperty();
			memberProperty_directoryName.Name = "DirectoryName";
			class1.Members.Add(memberProperty_directoryName);
			memberProperty_directoryName.Attributes = MemberAttributes.Public;
			memberProperty_directoryName.ImplementationTypes.Add("Jalnora.TemplateEngine.ITemplateInfoInterface");
			memberProperty_directoryName.Type = new CodeTypeReference("System.String");
			//Set Statements
			memberProperty_directoryName.SetStatements.Add(new CodeAssignStatement(new CodeVariableReferenceExpression("myDirectoryName"),new CodePropertySetValueReferenceExpression()));
			memberProperty_directoryName.GetStatements.Add(new CodeMethodReturnStatement(new CodeVariableReferenceExpression("myDirectoryName")));

			//LanguageString
			CodeDomTemplateHelper.InsertField(class1, "System.String", "myLanguageString", MemberAttributes.Public | MemberAttributes.Static, new CodePrimitiveExpression(template.Directives.LanguageString));
			
			memberProperty_directoryName = new CodeMemberProperty();
			memberProperty_directoryName.Name = "LanguageString";
			class1.Members.Add(memberProperty_directoryName);
			memberProperty_directoryName.Attributes = MemberAttributes.Public;
			memberProperty_directoryName.Type = new CodeTypeReference("System.String");
			memberProperty_directoryName.ImplementationTypes.Add("Jalnora.TemplateEngine.ITemplateInfoInterface");
			//Set Statements
			memberProperty_directoryName.SetStatements.Add(new CodeAssignStatement(new CodeVariableReferenceExpression("myLanguageString"),new CodePropertySetValueReferenceExpression()));
			memberProperty_directoryName.GetStatements.Add(new CodeMethodReturnStatement(new CodeVariableReferenceExpression("myLanguageString")));

			//Description
			CodeDomTemplateHelper.InsertField(class1, "System.String", "myDescription", MemberAttributes.Public | MemberAttributes.Static, new CodePrimitiveExpression(template.Directives.Description));
			
			memberProperty_directoryName = new CodeMemberProperty();
			memberProperty_directoryName.Name = "Description";
			class1.Members.Add(memberProperty_directoryName);
			memberProperty_directoryName.Attributes = MemberAttributes.Public;
			memberProperty_directoryName.Type = new CodeTypeReference("System.String");
			memberProperty_directoryName.ImplementationTypes.Add("Jalnora.TemplateEngine.ITemplateInfoInterface");
			//Set Statements
			memberProperty_directoryName.SetStatements.Add(new CodeAssignStatement(new CodeVariableReferenceExpression("myDescription"),new CodePropertySetValueReferenceExpression()));
			memberProperty_directoryName.GetStatements.Add(new CodeMethodReturnStatement(new CodeVariableReferenceExpression("myDescription")));

			//TargetLanguage
			CodeDomTemplateHelper.InsertField(class1, "System.String", "myTargetLanguage", MemberAttributes.Public | MemberAttributes.Static, new CodePrimitiveExpression(template.Directives.TargetLanguage));
			
			memberProperty_directoryName = new CodeMemberProperty();
			memberProperty_directoryName.Name = "TargetLanguage";
			class1.Members.Add(memberProperty_directoryName);
			memberProperty_directoryName.Attributes = MemberAttributes.Public;
			memberProperty_directoryName.Type = new CodeTypeReference("System.String");
			memberProperty_directoryName.ImplementationTypes.Add("Jalnora.TemplateEngine.ITemplateInfoInterface");
			//Set Statements
			memberProperty_directoryName.SetStatements.Add(new CodeAssignStatement(new CodeVariableReferenceExpression("myTargetLanguage"),new CodePropertySetValueReferenceExpression()));
			memberProperty_directoryName.GetStatements.Add(new CodeMethodReturnStatement(new CodeVariableReferenceExpression("myTargetLanguage")));

			//PropertiesObject
			CodeDomTemplateHelper.InsertField(class1, "Jalnora.Helper.PropertyTable", "m_Properties", MemberAttributes.Family, new CodeMethodInvokeExpression(new CodeTypeReferenceExpression(className), "CreatePropertiesTable"));
			
			memberProperty_directoryName = new CodeMemberProperty();
			memberProperty_directoryName.Name = "PropertiesObject";
			class1.Members.Add(memberProperty_directoryName);
			memberProperty_directoryName.Attributes = MemberAttributes.Public;
			memberProperty_directoryName.ImplementationTypes.Add("Jalnora.TemplateEngine.ITemplateInfoInterface");
			memberProperty_directoryName.Type = new CodeTypeReference("Jalnora.Helper.PropertyTable");
			//Set Statements
			memberProperty_directoryName.SetStatements.Add(new CodeAssignStatement(new CodeVariableReferenceExpression("m_Properties"),new CodePropertySetValueReferenceExpression()));
			memberProperty_directoryName.GetStatements.Add(new CodeMethodReturnStatement(new CodeVariableReferenceExpression("m_Properties")));


			//Definition for Properties
			foreach(TemplateObjectProperty subTemplateProp in template.Directives.Properties)
			{
				CodeMemberProperty property = new CodeMemberProperty();
				property.Name = subTemplateProp.Name;
				class1.Members.Add(property);
				property.Attributes = MemberAttributes.Public;
				property.Type = new CodeTypeReference(subTemplateProp.Type);
				//Description
				property.CustomAttributes = new CodeAttributeDeclarationCollection(new CodeAttributeDeclaration[] {new CodeAttributeDeclaration("Description", new CodeAttributeArgument(new CodePrimitiveExpression(subTemplateProp.Description)))});
				//Category
				if (subTemplateProp.Category != "")
				{
					property.CustomAttributes.Add(new CodeAttributeDeclaration("Category", new CodeAttributeArgument(new CodePrimitiveExpression(subTemplateProp.Category))));
				}
				//Editors
				if (subTemplateProp.Editor != "")
				{
					property.CustomAttributes.Add(new CodeAttributeDeclaration("Editor", new CodeAttributeArgument(new CodeTypeOfExpression(subTemplateProp.Editor)), new CodeAttributeArgument(new CodeTypeOfExpression("UITypeEditor"))));
				}

				//Set Statements
				property.SetStatements.Add(new CodeAssignStatement(
					new CodeArrayIndexerExpression(new CodeVariableReferenceExpression("m_Properties"),new CodePrimitiveExpression(subTemplateProp.Name)),
					new CodePropertySetValueReferenceExpression()));

				property.GetStatements.Add(new CodeMethodReturnStatement(
					new CodeCastExpression(subTemplateProp.Type,new CodeArrayIndexerExpression(new CodeVariableReferenceExpression("m_Properties"),new CodePrimitiveExpression(subTemplateProp.Name)))));
			}

		}       

		//Write the method to render the whole template
		private  void Calls(CodeTypeDeclaration class1, TemplateObject template, List<string> errors)
		{
			foreach(TemplateObjectSubTemplate mySubTemplate in template.Directives.SubTemplates)
			{
				CodeMemberMethod method = new CodeMemberMethod();
				method.Name = "Compile"+mySubTemplate.Name;

				class1.Members.Add(method);

				// Only the file name part matters here, turned into a class name by
				// PathUtil.GetName. The directory and the custom search paths do not affect which
				// class is created.
				String subTemplatePath = Path.Combine(Path.GetDirectoryName(template.SourcePath)+@"\", mySubTemplate.File);
				FileInfo fileT = new FileInfo(subTemplatePath);

				String name = fileT.Name;
				name = PathUtil.GetName(name);
				CodeDomTemplateHelper.InsertAssign(method, new CodeVariableReferenceExpression("m_"+mySubTemplate.Name), new CodeObjectCreateExpression(name));

			}

			CodeMemberMethod method_Main = new CodeMemberMethod();
			method_Main.Name = "RenderCode";
			method_Main.Parameters.Add(new CodeParameterDeclarationExpression(new CodeTypeReference("System.IO.TextWriter"),"writer" ));
			method_Main.ImplementationTypes.Add("Jalnora.TemplateEngine.ITemplateInterface");
			method_Main.Attributes =  MemberAttributes.Public;
			class1.Members.Add(method_Main);

			int cont=0;
			// Holds the names of sub-template locals already placed at the top of RenderCode, so
			// each is declared once however many calls use it.
			List<string> declaredLocals = new List<string>();

			//Write the statements in RenderCode
			foreach(TemplateObjectElement templateElement in template.TemplateElementsList)
			{
				switch (templateElement.Type)	
				{
					// A code block gets a possible breakpoint and a #line one line earlier. Its
					// text, after $attribute$ substitution, is emitted verbatim as a statement.
					case TemplateElementType.Code	: 
					{
						this.GenerateBreakPointStatement(template, templateElement, method_Main);
						GenerateLineStatementMinus1(template, templateElement, method_Main);
						string text = ConvertAttributesToValues(templateElement.Text);
						CodeSnippetStatement writeln = new CodeSnippetStatement(text);
						method_Main.Statements.Add(writeln);
						break;
					}
					case TemplateElementType.NoCode	: 
					{
						string s = templateElement.Text;
						// When the next element is code, a sub-template call or a script, or there
						// is no next element, a trailing line holding only whitespace is dropped.
						// For example, "abc\n   " becomes "abc\n".
						if (template.TemplateElementsList.Count > cont+1)
						{
							switch (((TemplateObjectElement)template.TemplateElementsList[cont+1]).Type)	
							{
								case TemplateElementType.Code		:
								case TemplateElementType.CallSubTemplate:
								case TemplateElementType.Script:
									s = CleanLast(s); 
									break;
								default  : break;
							}
						}
						else
						{
							s = CleanLast(s);
						}

						// When the previous element is code, a call, a script or any directive, a
						// leading whitespace-only line is dropped. A directive on its own line
						// thus leaves no blank line: "  \nabc" becomes "abc".
						if (cont>0)
						{
							switch (((TemplateObjectElement)template.TemplateElementsList[cont-1]).Type)	
							{
								case TemplateElementType.Code		:
								case TemplateElementType.CallSubTemplate:
								case TemplateElementType.Script:
								case TemplateElementType.Property:
								case TemplateElementType.Assembly:
								case TemplateElementType.Import:
								case TemplateElementType.Include:
								case TemplateElementType.SubTemplate:
								case TemplateElementType.TemplateDirective:
									s = CleanFirst(s); 
									break;
								default  : break;
							}
						}
						// Text trimmed down to nothing emits no Write call, breakpoint or #line.
						if (s!="")
						{
							this.GenerateBreakPointStatement(template, templateElement, method_Main);
							GenerateLineStatement(template, templateElement, method_Main);
							CodeDomTemplateHelper.InvokeMethod(method_Main, CodeDomTemplateHelper.thisexp, "Write", new CodeVariableReferenceExpression("writer"), new CodePrimitiveExpression(s));
						}
						break;
					}
					// An inner expression is written through this.Write(writer, expression). For
					// Visual Basic, the text is wrapped as a type reference so the code provider
					// prints it as the argument. Other languages get a raw snippet in C# syntax.
					case TemplateElementType.InnerCode	: 
					{
						this.GenerateBreakPointStatement(template, templateElement, method_Main);
						GenerateLineStatement(template, templateElement, method_Main);
						string text = ConvertAttributesToValues(templateElement.Text);
						
						if (template.Directives.Language.Id == LanguageId.VisualBasic)
							CodeDomTemplateHelper.InvokeMethod(method_Main, CodeDomTemplateHelper.thisexp, "Write", new CodeVariableReferenceExpression("writer"), new CodeTypeReferenceExpression(text));
						else
						{
							CodeSnippetStatement write = new CodeSnippetStatement("this.Write( writer ," + text + " ); \n");
							method_Main.Statements.Add(write);
						}

						break;
					}
					// The first word of the call text names the sub-template; the remainder
					// carries its property assignments.
					case TemplateElementType.CallSubTemplate	: 
					{
						string name = FindName(templateElement.Text);

						TemplateObjectSubTemplate subTemplateRef = null;
						foreach(TemplateObjectSubTemplate m_SubTemplate in template.Directives.SubTemplates)
						{
							if (m_SubTemplate.Name == name)
							{
								subTemplateRef = m_SubTemplate;
								break;
							}
						}

						string propString = FindPropertysString(templateElement.Text);

						bool isTemporal=false;
						bool isRef = false;
						TemplateObjectSubTemplate tempSubTemplate = null;
						// When the name is not a declared sub-template, a $X$ form uses X and sets
						// isRef, so the path is resolved at run time. Any other name is resolved
						// now through TemplateResolver and accepted only if that file exists.
						// Either kind is compiled at run time instead of getting a class here.
						if (subTemplateRef == null)
						{
							//Default Value, is an absolute path
							if (name.StartsWith("$") && name.EndsWith("$"))
							{
								// Example: $Footer$ becomes Footer. A lone $ passes both checks
								// and makes Substring throw.
								name = name.Substring(1,name.Length-2);
								tempSubTemplate = new TemplateObjectSubTemplate(name,name, true);
								isTemporal=true;
								isRef=true;
							}
							else
							{
								//Absolute Path
								string ttt = TemplateResolver.TemplateResolve(name) ;
								if (System.IO.File.Exists(ttt))
								{
									tempSubTemplate = new TemplateObjectSubTemplate(name,ttt, true);
									isTemporal=true;
								}
							}
						}
						if (isTemporal)
						{
							subTemplateRef = tempSubTemplate;
						}

						if (subTemplateRef != null)
						{
							// The directive object is shared, so clearing and refilling its
							// properties means each call site's assignments replace those of any
							// earlier call to the same sub-template.
							subTemplateRef.Properties.Clear();
							subTemplateRef.AddProperty(propString);
							
							this.GenerateLineStatement(template, templateElement, method_Main);
							if (isTemporal)
							{
								// Sub-templates that are not declared get no generated class.
								// Instead the generated RenderCode compiles them in memory at run
								// time and creates the instance into a local named after the
								// sub-template.
								// The two locals are declared once, at the top of RenderCode, so
								// calls in the same, nested or sibling blocks all see them.
								string name2 = "m_"+subTemplateRef.Name + "_Compiler";
								if (!declaredLocals.Contains(name2))
								{
									declaredLocals.Add(name2);
									// Inserting at index 0 puts the declarations ahead of every
									// statement already in RenderCode. The second insert lands
									// above the first, so m_<Name> precedes m_<Name>_Compiler.
									method_Main.Statements.Insert(0, new CodeVariableDeclarationStatement("TemplateCompiler", name2, CodeDomTemplateHelper.nullexp));
									method_Main.Statements.Insert(0, new CodeVariableDeclarationStatement("Template", "m_"+subTemplateRef.Name, CodeDomTemplateHelper.nullexp));
								}

								if (isRef)
								{
									// With isRef, the generated code passes a variable named by
									// File to this.TemplateResolver.TemplateResolve at run time.
									// Otherwise the path resolved now is embedded as a string
									// literal.
									CodeDomTemplateHelper.InsertAssign(method_Main, new CodeVariableReferenceExpression(name2), new CodeObjectCreateExpression("TemplateCompiler", new CodeMethodInvokeExpression(new CodeMethodReferenceExpression(new CodeFieldReferenceExpression(CodeDomTemplateHelper.thisexp, "TemplateResolver"), "TemplateResolve"), new CodeVariableReferenceExpression(subTemplateRef.File))));
								}
								else
								{
									CodeDomTemplateHelper.InsertAssign(method_Main, new CodeVariableReferenceExpression(name2), new CodeObjectCreateExpression("TemplateCompiler", new CodePrimitiveExpression(subTemplateRef.File)));
								}
								
								// The run-time compiler builds in memory and shares this
								// template's resolver. Compile and CreateInstance then fill
								// m_<Name>, and this happens on every execution of the call site.
								CodeDomTemplateHelper.InsertAssign(method_Main, new CodeFieldReferenceExpression(new CodeVariableReferenceExpression(name2), "GenerateInMemory"), CodeDomTemplateHelper.trueexp);
								CodeDomTemplateHelper.InsertAssign(method_Main, new CodeFieldReferenceExpression(new CodeVariableReferenceExpression(name2), "TemplateResolver"), new CodeFieldReferenceExpression(CodeDomTemplateHelper.thisexp, "TemplateResolver"));

								CodeDomTemplateHelper.InvokeMethod(method_Main, new CodeVariableReferenceExpression(name2), "Compile", CodeDomTemplateHelper.nothingexp);
								CodeDomTemplateHelper.InsertAssign(method_Main, new CodeVariableReferenceExpression("m_"+subTemplateRef.Name), new CodeMethodInvokeExpression(new CodeVariableReferenceExpression(name2), "CreateInstance", CodeDomTemplateHelper.nothingexp));
							}
							else
							{
								// A declared sub-template gets its instance from the Compile<Name>
								// method emitted above, which assigns a new object to the field
								// each time.
								CodeDomTemplateHelper.InvokeMethod(method_Main, CodeDomTemplateHelper.thisexp, "Compile"+subTemplateRef.Name);
							}

							System.CodeDom.CodeStatementCollection codeStm = new CodeStatementCollection();
							// CopyPropertiesTable goes straight into RenderCode, outside the null
							// check emitted below, right after the instance is obtained.
							CodeDomTemplateHelper.InvokeMethod(method_Main, new CodeVariableReferenceExpression("m_"+subTemplateRef.Name), "CopyPropertiesTable", new CodeFieldReferenceExpression(CodeDomTemplateHelper.thisexp,"PropertiesObject"));

							// Each main-template property that the call does not set explicitly is
							// forwarded by name. Explicitly set properties are skipped here and
							// assigned in the loop further down.
							if (subTemplateRef.UseProperties)
							{
								foreach(TemplateObjectProperty mainTemplateProperty in template.Directives.Properties)
								{
									if (!ExistInSubTemplateProperties(subTemplateRef, mainTemplateProperty.Name))
									{
										this.GenerateLineStatement(template, templateElement, codeStm);
										if (template.Directives.Language.Id == LanguageId.VisualBasic)
										{
											CodeSnippetStatement SetPropertySnippet = new CodeSnippetStatement("m_" + subTemplateRef.Name + ".SetProperty( \""+mainTemplateProperty.Name+"\", "+mainTemplateProperty.Name+" ) ");
											codeStm.Add(SetPropertySnippet);
										}
										else
										{
											CodeSnippetStatement SetPropertySnippet = new CodeSnippetStatement("m_" + subTemplateRef.Name + ".SetProperty( \""+mainTemplateProperty.Name+"\", "+mainTemplateProperty.Name+" ); ");
											codeStm.Add(SetPropertySnippet);
										}
									}
								}
							}

							// With Indent, the sub-template's IndentLevel is this template's
							// IndentLevel plus IndentSize, for example 4 and 2 give 6. Otherwise
							// it gets the same IndentLevel.
							if (subTemplateRef.Indent)
							{
								CodeDomTemplateHelper.InvokeMethod(codeStm, new CodeVariableReferenceExpression("m_"+subTemplateRef.Name), "SetProperty", new CodePrimitiveExpression("IndentLevel"), new CodeBinaryOperatorExpression(new CodeVariableReferenceExpression("IndentLevel"), CodeBinaryOperatorType.Add, new CodeVariableReferenceExpression("IndentSize")));
							}
							else
							{
								CodeDomTemplateHelper.InvokeMethod(codeStm, new CodeVariableReferenceExpression("m_"+subTemplateRef.Name), "SetProperty", new CodePrimitiveExpression("IndentLevel"), new CodeVariableReferenceExpression("IndentLevel"));
								
							}

							// Each explicit property's ObjectValue text is inserted verbatim as an
							// expression. The Visual Basic form differs only by the missing
							// semicolon.
							foreach(TemplateObjectSubProperty subTemplateProperty in subTemplateRef.Properties)
							{
								this.GenerateLineStatement(template, templateElement, codeStm);
								if (template.Directives.Language.Id == LanguageId.VisualBasic)
								{
									CodeSnippetStatement SetPropertySnippet = new CodeSnippetStatement("m_" + subTemplateRef.Name + ".SetProperty( \""+subTemplateProperty.Name+"\", "+subTemplateProperty.ObjectValue+" ) ");
									codeStm.Add(SetPropertySnippet);
								}
								else
								{
									CodeSnippetStatement SetPropertySnippet = new CodeSnippetStatement("m_" + subTemplateRef.Name + ".SetProperty( \""+subTemplateProperty.Name+"\", "+subTemplateProperty.ObjectValue+" ); ");
									codeStm.Add(SetPropertySnippet);
								}
							}

							this.GenerateLineStatement(template, templateElement, codeStm);
							if (template.Directives.Language.Id == LanguageId.VisualBasic)
							{
								// The non-VB argument text carries ref, so in C# any change the
								// sub-template makes to m_NewLinePending is visible to this
								// template after Render.
								CodeDomTemplateHelper.InvokeMethod(codeStm, new CodeVariableReferenceExpression("m_"+subTemplateRef.Name), "Render", new CodeVariableReferenceExpression("Response"), new CodeArgumentReferenceExpression("m_NewLinePending"));
							}
							else
							{
								CodeDomTemplateHelper.InvokeMethod(codeStm, new CodeVariableReferenceExpression("m_"+subTemplateRef.Name), "Render", new CodeVariableReferenceExpression("Response"), new CodeArgumentReferenceExpression("ref m_NewLinePending"));
							}

							this.GenerateLineStatement(template, templateElement, method_Main);
							CodeStatement[] then = CodeDomTemplateHelper.CodeStamentCollectionToArray(codeStm);
							// Everything collected in codeStm, from property setting to Render,
							// runs only when m_<Name> is not null.
							CodeConditionStatement cond = new CodeConditionStatement(new CodeBinaryOperatorExpression(new CodeVariableReferenceExpression("m_"+subTemplateRef.Name), CodeBinaryOperatorType.IdentityInequality, CodeDomTemplateHelper.nullexp), then );
							method_Main.Statements.Add(cond);	
						}
						else
						{
							// The message uses the compiler-style path(line,1) form so it can be
							// reported like a build error.
							errors.Add(template.SourcePath+"(" + templateElement.Line +",1): error DKT2: Call To Sub Template " + name + " fails, Sub Template Definition not found. " + '\n');	
						}
						break;
					}
					default : break; 
				}
				cont++;
			}

			//Write the statements in DisposeDomain
			method_Main = new CodeMemberMethod();
			method_Main.Name = "DisposeDomain";
			method_Main.ImplementationTypes.Add("Jalnora.TemplateEngine.ITemplateInterface");
			method_Main.Attributes =  MemberAttributes.Public;
			class1.Members.Add(method_Main);

			//CreatePropertiesTable
			method_Main = new CodeMemberMethod();
			method_Main.Name = "CreatePropertiesTable";
			method_Main.Attributes =  MemberAttributes.Static | MemberAttributes.Private;
			method_Main.ReturnType = new CodeTypeReference("Jalnora.Helper.PropertyTable");
			class1.Members.Add(method_Main);

			// Each class builds its default table through this static method, which the
			// m_Properties initializer and CreateEmptyPropertiesTable both call.
			CodeDomTemplateHelper.InsertVariableDeclaration(method_Main, "Jalnora.Helper.PropertyTable", "table", new CodeObjectCreateExpression("PropertyTable"));
			if (template.Directives.Properties.Count > 0)
			{
				// spec is declared only when there is at least one property to describe.
				CodeDomTemplateHelper.InsertVariableDeclaration(method_Main, "PropertySpec", "spec", null);
			}

			foreach(TemplateObjectProperty mainTemplateProperty in template.Directives.Properties)
			{
				// Each spec carries the name, typeof(declared type), category and description.
				// EditorTypeName is set only when an editor is named, and the spec is then added
				// to table.Properties.
				CodeDomTemplateHelper.InsertAssign(method_Main, new CodeVariableReferenceExpression("spec"), new CodeObjectCreateExpression("PropertySpec", new CodePrimitiveExpression(mainTemplateProperty.Name), new CodeTypeOfExpression(mainTemplateProperty.Type), new CodePrimitiveExpression(mainTemplateProperty.Category),new CodePrimitiveExpression(mainTemplateProperty.Description)));
				if (mainTemplateProperty.Editor != "")
					CodeDomTemplateHelper.InsertAssign(method_Main, new CodeFieldReferenceExpression(new CodeVariableReferenceExpression("spec"), "EditorTypeName"), new CodePrimitiveExpression(mainTemplateProperty.Editor));
				CodeDomTemplateHelper.InvokeMethod(method_Main, new CodeFieldReferenceExpression(new CodeVariableReferenceExpression("table"), "Properties"), "Add", new CodeVariableReferenceExpression("spec"));
				// Para todas las propiedades que no sean objetos (string,int,etc)
				if (mainTemplateProperty.Type == "System.String") 
				{
					CodeDomTemplateHelper.InsertVariableDeclaration(method_Main, mainTemplateProperty.Type, "my"+mainTemplateProperty.Name, new CodePrimitiveExpression(""));
				}
				else if (mainTemplateProperty.Type == "System.Boolean")
				{
					CodeDomTemplateHelper.InsertVariableDeclaration(method_Main, mainTemplateProperty.Type, "my"+mainTemplateProperty.Name, CodeDomTemplateHelper.falseexp);
				}
				else if ((mainTemplateProperty.Type == "System.Int16") ||
						(mainTemplateProperty.Type == "System.Int32") ||
						(mainTemplateProperty.Type == "System.Int64") ||
						(mainTemplateProperty.Type == "System.Decimal") ||
						(mainTemplateProperty.Type == "System.Double"))
				{
					CodeDomTemplateHelper.InsertVariableDeclaration(method_Main, mainTemplateProperty.Type, "my"+mainTemplateProperty.Name, new CodePrimitiveExpression(0));
				}
				
				// para todas las propiedades que no sean objetos (string,int,etc)
				if ((mainTemplateProperty.Type == "System.String") ||
					(mainTemplateProperty.Type == "System.Boolean") ||
					(mainTemplateProperty.Type == "System.Int16") ||
					(mainTemplateProperty.Type == "System.Int32") ||
					(mainTemplateProperty.Type == "System.Int64") ||
					(mainTemplateProperty.Type == "System.Decimal") ||
					(mainTemplateProperty.Type == "System.Double"))
				{
					CodeDomTemplateHelper.InsertAssign(method_Main, new CodeArrayIndexerExpression(new CodeVariableReferenceExpression("table"), new CodePrimitiveExpression(mainTemplateProperty.Name)), new CodeVariableReferenceExpression("my"+mainTemplateProperty.Name));
				}
			}

			method_Main.Statements.Add(new CodeMethodReturnStatement(new CodeVariableReferenceExpression("table")));				
		}

		/// <summary>
		/// Linear search by exact, case-sensitive name; an empty property list returns false.
		/// </summary>
		private static bool ExistInSubTemplateProperties(TemplateObjectSubTemplate mySubTemplate, string name)
		{
			foreach (TemplateObjectSubProperty prop in mySubTemplate.Properties)
			{
				if (prop.Name == name)
					return true;
			}
			return false;

		}


		/// <summary>
		/// Emits #line with the element's line and the source's full path when the flags allow,
		/// skipping Visual Basic. The overloads below differ in target: method statements, a loose
		/// statement collection or class members.
		/// </summary>
		private void GenerateLineStatement(TemplateObject template, TemplateObjectElement elem, CodeMemberMethod start)
		{
			if (m_GenerateLineCompilerDirective)
			{
				if (!m_GenerateDebug || m_DebugDkt)
				{
					if (template.Directives.Language.Id == LanguageId.VisualBasic)
						return;
					
					CodeSnippetStatement line = new CodeSnippetStatement("#line " + elem.Line +" \"" + Path.GetFullPath(template.SourcePath) + "\""); 
					start.Statements.Add(line);
				}
			}
		}

		private void GenerateLineStatementMinus1(TemplateObject template, TemplateObjectElement elem, CodeMemberMethod start)
		{
			if (m_GenerateLineCompilerDirective)
			{
				if (!m_GenerateDebug || m_DebugDkt)
				{
					if (template.Directives.Language.Id == LanguageId.VisualBasic)
						return;

					int nextLine = Math.Max(1,elem.Line - 1);
					CodeSnippetStatement line = new CodeSnippetStatement("#line " + nextLine +" \"" + Path.GetFullPath(template.SourcePath) + "\""); 
					start.Statements.Add(line);
				}
			}
		}

		private void GenerateLineStatement(TemplateObject template, TemplateObjectElement elem, CodeStatementCollection statementCollection)
		{
			if (m_GenerateLineCompilerDirective)
			{
				if (!m_GenerateDebug || m_DebugDkt)
				{
					if (template.Directives.Language.Id == LanguageId.VisualBasic)
						return;
					CodeSnippetStatement line = new CodeSnippetStatement("#line " + elem.Line +" \"" + Path.GetFullPath(template.SourcePath) + "\""); 
					statementCollection.Add(line);
				}
			}

		}

		private void GenerateLineStatement(TemplateObject template, TemplateObjectElement elem, CodeTypeDeclaration class1)
		{
			if (m_GenerateLineCompilerDirective)
			{
				if (!m_GenerateDebug || m_DebugDkt)
				{
					if (template.Directives.Language.Id == LanguageId.VisualBasic)
						return;

					CodeSnippetTypeMember line = new CodeSnippetTypeMember("#line " + elem.Line +" \"" + Path.GetFullPath(template.SourcePath) + "\""); 
					class1.Members.Add(line);

				}
			}
		}
	
		/// <summary>
		/// Emitted after embedded members, so the generated code that follows maps to the generated
		/// file again.
		/// </summary>
		private void GenerateLineStatementDefault(TemplateObject template, CodeTypeDeclaration class1)
		{
			if (m_GenerateLineCompilerDirective)
			{
				if (!m_GenerateDebug || m_DebugDkt)
				{
					if (template.Directives.Language.Id == LanguageId.VisualBasic)
						return;
					CodeSnippetTypeMember line = new CodeSnippetTypeMember("#line default"); 
					class1.Members.Add(line);
				}
			}
		}
	
		/// <summary>
		/// The caller supplies the complete directive text; the same flag and language checks
		/// apply.
		/// </summary>
		private void GenerateLineStatementFromString(TemplateObject template, CodeTypeDeclaration class1, string statement)
		{
			if (m_GenerateLineCompilerDirective)
			{
				if (!m_GenerateDebug || m_DebugDkt)
				{
					if (template.Directives.Language.Id == LanguageId.VisualBasic)
						return;
					CodeSnippetTypeMember line = new CodeSnippetTypeMember(statement); 
					class1.Members.Add(line);
				}
			}
		}

	
		/// <summary>
		/// Emits a Debugger.Break call in the template's language when a breakpoint applies.
		/// Removing the breakpoint means a later element cannot match it again.
		/// </summary>
		private void GenerateBreakPointStatement(TemplateObject template, TemplateObjectElement elem, CodeMemberMethod start)
		{
			if (this.m_GenerateDebug)
			{
				BreakPoint bk = this.FindBreakPoint(template.SourcePath, elem.Line);
				if (bk!=null)
				{
					this.m_BreakPoints.Remove(bk);
					if (template.Directives.Language.Id == LanguageId.VisualBasic)
					{
						CodeSnippetStatement so = new CodeSnippetStatement("System.Diagnostics.Debugger.Break() "); 
						start.Statements.Add(so);
					}
					else
					{
						CodeSnippetStatement so = new CodeSnippetStatement("System.Diagnostics.Debugger.Break(); "); 
						start.Statements.Add(so);
					}
				}
			}
		}

		/// <summary>
		/// Drops a last line that holds only whitespace, keeping the newline before it: "abc\n  "
		/// becomes "abc\n". Text without a newline is returned unchanged.
		/// </summary>
		public String CleanLast(String text)
		{
			int i = text.LastIndexOf('\n');
			if (i!=-1)
			{
				string r = text.Substring(i+1);
				r=r.Trim();
				if (r=="")
				{
					return text.Substring(0,i+1);
				}
			}
			return text;
		}

		/// <summary>
		/// Drops a first line that holds only whitespace, including its newline: " \nabc" becomes
		/// "abc". Text without a newline is returned unchanged.
		/// </summary>
		public String CleanFirst(String text)
		{
			int i = text.IndexOf('\n');
			if (i!=-1)
			{
				string r = text.Substring(0,i+1);
				r=r.Trim();
				if (r=="")
				{
					return text.Substring(i+1);
				}
			}
			return text;
		}

		private BreakPoint FindBreakPoint(String fileName, int line)
		{
			foreach(BreakPoint bk in this.m_BreakPoints)
			{
				if (bk.FileName==fileName && bk.Line<=line)
				{
					return bk;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first token split on space, newline, carriage return or tab. Empty or
		/// all-whitespace text gives "".
		/// </summary>
		private String FindName(string text)
		{
			string[] textSub = text.Split(' ','\n','\r','\t');
			foreach(String sub in textSub)
			{
				if (sub.Trim()!="")
				{
					return sub;
				}
			}
			return "";
		}

		/// <summary>
		/// Returns the text after the first occurrence of the name: "Header Title=x" gives "
		/// Title=x". An empty name matches at index 0, so the whole text comes back.
		/// </summary>
		private String FindPropertysString(string text)
		{
			string subString = this.FindName(text);
			int index = text.IndexOf(subString);
			if (index == -1)
				return text;
			return text.Substring(index + subString.Length);
		}

		/// <summary>
		/// Each $name$ is replaced by TemplateResolver.AttributeResolve(name), and Replace
		/// substitutes every occurrence of that match. The lazy pattern takes "$a$ and $b$" as a
		/// and b, and $$ does not match because at least one character is required.
		/// </summary>
		private String ConvertAttributesToValues(string text)
		{		
			MatchCollection mc = Regex.Matches(text, @"\$(.+?)\$");

			foreach (Match m in mc)
			{
				string attriName = m.Groups[1].Value;
				string value = TemplateResolver.AttributeResolve(attriName);	

				text = text.Replace( m.Value, value);
			}

			return text;
		}

	}
}
