/*
 * Validation resolver for a directory-valued property that declares no dependencies. Null passes,
 * and any other value must be a DirectoryType with a non-empty Location that
 * PathHelper.IsValidPath accepts.
 */
using System;
using System.Management.Instrumentation;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Wiki.Resolvers
{
    public class CopyToValidResolver : IValidResolver
    {
        private static string[] m_dependencies = new string[] {};

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (value == null) return true;

            DirectoryType directoryType = value as DirectoryType;     
            // A value of any other type fails, as does a null or empty Location.
            return directoryType!=null && !String.IsNullOrEmpty(directoryType.Location) && PathHelper.IsValidPath(directoryType.Location);
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
