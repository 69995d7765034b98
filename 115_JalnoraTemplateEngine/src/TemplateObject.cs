/*
 * Collects the parsed pieces of one template in source order. Each Add method appends a
 * TemplateObjectElement of its type to the list exposed as TemplateElementsList. Property,
 * assembly, import, include, sub-template, template-directive and script items are also recorded
 * in a TemplateObjectDirectives instance. Code, inner-code and call-sub-template items go only
 * into the list. AddNoCodeItem splits literal text around a template script block into separate
 * text and script elements.
 */
using System;
using System.Collections;
using Jalnora.TemplateEngine;

namespace Jalnora.TemplateEngine
{
	#region TemplateObject

	public class TemplateObject
	{
		private string sourceName;
        private Tokenizer lex;
        /// <summary>
        /// Holds the template's elements in the order the Add methods are called, not a parent
        /// object.
        /// </summary>
        private ArrayList parent;
        private string sourcePath;
        private TemplateObjectDirectives directives;

		#region Properties

		public virtual ArrayList TemplateElementsList
		{
			get { return parent; }
		}

        public virtual string SourcePath
        {
            get { return sourcePath; }
        }

		public virtual string TemplateName
		{
            // Computed on each read from the source name, e.g. "page.cst" gives "page".
            get { return PathUtil.GetName(sourceName); }
		}

        public virtual TemplateObjectDirectives Directives
		{
            get { return directives; }
		}

		#endregion

		/// <summary>
		/// The tokenizer is stored, but none of the methods here use it; path is passed on to
		/// sub-template directives.
		/// </summary>
		public TemplateObject(string name, string path, Tokenizer lexer)
		{
			parent = new ArrayList();
            directives = new TemplateObjectDirectives();
            sourceName = name;	
            sourcePath = path;
			lex = lexer;
		}

        #region AddCode Methods

        /// <summary>
        /// Code items carry a line number but are not recorded in the directives.
        /// </summary>
        public virtual void AddCodeItem(string name, int line)
        {
            parent.Add(new TemplateObjectElement(name, TemplateElementType.Code, line));
        }

        public virtual void AddPropertyItem(string name)
        {
            parent.Add(new TemplateObjectElement(name,TemplateElementType.Property));
            directives.AddProperty(name);
        }

        public virtual void AddAssemblyItem(string name)
        {
            parent.Add(new TemplateObjectElement(name, TemplateElementType.Assembly));
            directives.AddAssembly(name);
        }

        public virtual void AddImportItem(string name)
        {
            parent.Add(new TemplateObjectElement(name, TemplateElementType.Import));
            directives.AddImport(name);
        }

        public virtual void AddIncludeItem(string name,int line)
        {
            parent.Add(new TemplateObjectElement(name, TemplateElementType.Include,line));
            directives.AddInclude(name);
        }

        public virtual void AddSubTemplateTemplateItem(string name, int line)
        {
            parent.Add(new TemplateObjectElement(name, TemplateElementType.SubTemplate, line));
            // Besides the name, the directive receives the line and this template's source path.
            directives.AddSubTemplate(name, line, sourcePath);
        }

        /// <summary>
        /// A call is only listed, unlike a sub-template definition, which
        /// AddSubTemplateTemplateItem also records as a directive.
        /// </summary>
        public virtual void AddCallSubTemplateTemplateItem(string name, int line)
        {
            parent.Add(new TemplateObjectElement(name, TemplateElementType.CallSubTemplate, line));
        }

        public virtual void AddCodeTemplateItem(string name)
        {
            parent.Add(new TemplateObjectElement(name, TemplateElementType.TemplateDirective));
            directives.AddCodeTemplate(name);
        }

        public virtual void AddNoCodeItem(string name, int line)
        {
            // If it is a script block, its on its own type
            int index = name.IndexOf("<script runat=\"template\">");
            // Only the first script block is split out. If an opening tag has no closing tag,
            // nothing at all is added for this text.
            if (index != -1) 
            {
                // 25 is the length of the opening tag, so both the search and the script body
                // start just after it.
                int index2 = name.IndexOf("</script>", index + 25);
                if (index2 != -1)
                {
                    string nocodeElement = name.Substring(0, index);
                    if (nocodeElement != "")
                        parent.Add(new TemplateObjectElement(nocodeElement, TemplateElementType.NoCode, line));

                    // E.g. "a<script runat=\"template\">X</script>\nb" yields NoCode "a", Script
                    // "X", then NoCode "b".
                    nocodeElement = name.Substring(index + 25, index2 - (index + 25));
                    parent.Add(new TemplateObjectElement(nocodeElement, TemplateElementType.Script, line));

                    directives.AddScript(nocodeElement);

                    // Trailing text starts after the first newline following the closing tag. Text
                    // on the same line as the closing tag is dropped, and so is the whole tail
                    // when no newline follows.
                    int index3 = name.IndexOf("\n",index2);
                    if (index3 != -1)
                    {
                        nocodeElement = name.Substring(index3+1);
                        if (nocodeElement != "")
                            parent.Add(new TemplateObjectElement(nocodeElement, TemplateElementType.NoCode, line));
                    }
                }
            }
            else if (name != "")
                parent.Add(new TemplateObjectElement(name, TemplateElementType.NoCode, line));
        }

        /// <summary>
        /// Inner code goes only into the list and is not recorded in the directives.
        /// </summary>
        public virtual void AddInnerCodeItem(string name, int line)
        {
            parent.Add(new TemplateObjectElement(name,TemplateElementType.InnerCode, line));
        }

        #endregion
	}

	#endregion
}
