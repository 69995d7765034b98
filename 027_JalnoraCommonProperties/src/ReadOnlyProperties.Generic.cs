using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using Jalnora.Common.Attributes;
using Jalnora.Common.Extensions;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Common.Xml;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// ReadOnlyProperties Provides readonly access to a PropertiesObject Instance.
    /// This class can be used for external exposition if needed
    /// </summary>
    /// <typeparam name="T">PropertiesObject</typeparam>
    public class ReadOnlyProperties<T> : ReadOnlyProperties
        where T : PropertiesObject, IDescriptive
    {
        /// <summary>
        /// The base constructor stores obj; T's constraints make it both a PropertiesObject and
        /// IDescriptive.
        /// </summary>
        public ReadOnlyProperties(T obj): base(obj)
        {}

        /// <summary>
        /// Gets a reference to the owner instance, allowing Extension methods visibility
        /// </summary>
        public T Object
        {
            get
            {
                // The cast always holds because the only constructor passes a T to the base, so
                // m_Object is a T unless the base changes it after construction.
                return (T)m_Object;
            }
        }
    }


 }
