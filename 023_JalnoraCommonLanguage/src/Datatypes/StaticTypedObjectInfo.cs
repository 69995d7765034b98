/*
 * Decorator over any ITypedObjectInfo that limits member queries to static members and passes
 * identity and type properties through unchanged.
 */
namespace Jalnora.Common.Language.Datatypes
{
    using System.Collections.Generic;
    using Jalnora.Architecture.Datatypes;
    using Jalnora.Common.Properties;
    using CaldaTro.Common.Types;
    using Jalnora.Common.Exceptions;
    using Jalnora.Architecture.Common.Objects;

    class StaticTypedObjectInfo : ITypedObjectInfo
    {
        /// <summary>
        /// Every member reads this wrapped object, so it must not be null.
        /// </summary>
        private ITypedObjectInfo m_typedObjectInfo;

        public StaticTypedObjectInfo(ITypedObjectInfo typedObjectInfo)
        {
            m_typedObjectInfo = typedObjectInfo;
        }

        public bool IsBasicType { get { return m_typedObjectInfo.IsBasicType; } }
        public bool IsPublic { get { return m_typedObjectInfo.IsPublic; } }
        public string TypeId { get { return m_typedObjectInfo.TypeId; } }

        public bool HasInfo(PEMType type, PEMModifier modifier)
        {
            // Delegates to the wrapped HasInfo with Static instead of enumerating members, unlike
            // StaticClassDefinition; the caller's modifier is ignored.
            return m_typedObjectInfo.HasInfo(type, PEMModifier.Static);
        }
        public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier)
        {
            return m_typedObjectInfo.GetPEMsByType(type, PEMModifier.Static);
        }
        public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
        {
            return m_typedObjectInfo.GetPEMsByType(type, PEMModifier.Static, flags);
        }
        /// <summary>
        /// Forwarded without the Static substitution, so it returns whatever the wrapped object
        /// lists.
        /// </summary>
        public IEnumerable<IMemberInfo> GetPEMs()
        {
            return m_typedObjectInfo.GetPEMs();
        }

        public object TypedObject { get { return m_typedObjectInfo.TypedObject; } }
        public string Name { get { return m_typedObjectInfo.Name; } }
        public string Namespace { get { return m_typedObjectInfo.Namespace; } }
        public string FullName { get { return m_typedObjectInfo.FullName; } }
    }
}
