/*
 * Class-level attribute, allowed once per class, that names an object class and can also name a
 * definition file and a definition loader. All three strings start empty. One of two constructors
 * or a named-argument setter fills them, and they are returned unchanged.
 */
using System;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Attribute indicating the propery definition file. Mandatory for classes that be serialized
    /// </summary>
    [AttributeUsage (AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ObjectPropertyDefinitionAttribute : Attribute
    {
        private string m_ObjectClass = string.Empty;
        private string m_DefinitionFile = string.Empty;
        private string m_definitionLoaderType = string.Empty;

        /// <summary>
        /// DefinitionFile stays an empty string when this overload is used.
        /// </summary>
        public ObjectPropertyDefinitionAttribute(string objectClass)
        {
            m_ObjectClass = objectClass;
        }

        public ObjectPropertyDefinitionAttribute(string objectClass, string definitionFile)
        {
            m_ObjectClass = objectClass;
            m_DefinitionFile = definitionFile;
        }

        public string ObjectClass
        {
            get { return m_ObjectClass; }
            set { m_ObjectClass = value; }
        }

        public string DefinitionFile
        {
            get { return m_DefinitionFile; }
            set { m_DefinitionFile = value; }
        }

        /// <summary>
        /// Backed by m_definitionLoaderType, which no constructor sets, so it stays empty unless
        /// assigned as a named argument or through the setter.
        /// </summary>
        public string DefinitionLoader
        {
            get { return m_definitionLoaderType; }
            set { m_definitionLoaderType = value; }
        }

    }
}
