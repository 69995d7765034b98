/*
 * Property-level attribute that holds an assembly name, a class name and a resolver type. The
 * constructor stores all three, and read-only properties expose them, so they cannot change after
 * construction.
 */
using System;

namespace Jalnora.Common.Properties
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class CustomResolverAttribute : Attribute
	{
		#region Variables

        private string m_assemblyName;
        private Type m_resolverType;
        private string m_className;		

		#endregion

		#region Class Creator

		/// <summary>
		/// Arguments are stored as given with no null checks, so any of the three properties can
		/// return null.
		/// </summary>
		public CustomResolverAttribute(string assemblyName, string className, Type resolverType)
		{
			m_assemblyName = assemblyName;
			m_className    = className;
            m_resolverType = resolverType;
		}

		#endregion

        public string AssemblyName
        {
            get { return m_assemblyName; }
        }

        public Type ResolverType
        {
            get { return m_resolverType; }
        }

        public string ClassName
        {
            get { return m_className; }
        }
    }
}
