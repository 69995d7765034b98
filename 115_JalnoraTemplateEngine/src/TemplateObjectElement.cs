using System;

using Jalnora.Template.Helper;

namespace Jalnora.TemplateEngine
{
    /// <summary>
    /// Represents individual parse parts of the file, single tags or plain text
    /// </summary>
    public class TemplateObjectElement
    {
        /// <summary>
        /// Text and type are fixed at construction; there are no setters.
        /// </summary>
        private string text;
        private TemplateElementType type;
        /// <summary>
        /// Stays 0 when the two-argument constructor is used, so 0 means no line was given.
        /// </summary>
        private int line;

        /// <summary>
        /// Text Part of the element, can be plain text or the tag content
        /// </summary>
        public virtual string Text
        {
            get { return this.text; }
        }

        /// <summary>
        /// Line number where the tag or plain text is inserted
        /// </summary>
        public virtual int Line
        {
            get { return this.line; }
        }

        /// <summary>
        /// Type of the Element, plain text, directive, ...
        /// </summary>
        public virtual TemplateElementType Type
        {
            get { return this.type; }
        }

        /// <summary>
        /// Element represents a part of the template
        /// </summary>
        /// <param name="text"></param>
        /// <param name="type"></param>
        public TemplateObjectElement(string text, TemplateElementType type)
        {
            this.text = text;
            this.type = type;
        }

        /// <summary>
        /// Element represents a part of the template
        /// </summary>
        /// <param name="text"></param>
        /// <param name="type"></param>
        /// <param name="line"></param>
        public TemplateObjectElement(string text, TemplateElementType type, int line)
            : this(text, type)
        {
            this.line = line;
        }
    }
}
