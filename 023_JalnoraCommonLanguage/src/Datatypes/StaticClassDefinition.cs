/*
 * Presents an external class definition restricted to its static members. Name, namespace,
 * identifiers and type data come straight from the wrapped ExternalClassDefinition. Every member
 * query asks it for PEMModifier.Static, whatever modifier the caller passes.
 */
namespace Jalnora.Common.Language.Datatypes
{
    using System;
    using System.Collections.Generic;
    using Jalnora.Architecture.Datatypes;
    using Jalnora.Architecture.Language.Datatypes.External;
    using Jalnora.Common.Language.Helpers;
    using CaldaTro.Common.Types;
    using CaldaTro.Common.CustomTypes;
    using Jalnora.Architecture.Common.Objects;

    internal class StaticClassDefinition : BaseClassDefinition
    {
        ExternalClassDefinition m_Definition;

        public StaticClassDefinition(DatatypesManager manager, ExternalClassDefinition definition)
            : base(manager)
        {
            m_Definition = definition;
        }

        public override string Name { get { return m_Definition.Name; } }
        public override string Namespace { get { return m_Definition.Namespace; } }
        public override string FullName { get { return m_Definition.FullName; } }
        public override bool IsBasicType { get { return m_Definition.IsBasicType; } }
        public override bool IsPublic { get { return m_Definition.IsPublic; } }

        public override bool HasInfo(PEMType type, PEMModifier modifier)
        {
            // Stops at the first yielded member, so only existence is tested and the rest of the
            // sequence is never produced.
            foreach (IMemberInfo info in GetPEMsByType(type, modifier))
                return true;
            return false;
        }

        public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier)
        {
            // The two-argument form uses PEMFlags.Default.
            return GetPEMsByType(type, modifier, PEMFlags.Default);
        }

        public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
        {
            // As an iterator body, this queries the wrapped definition only when enumeration
            // starts. The caller's modifier is replaced by Static, so asking for instance methods
            // still yields static ones.
            foreach (IMemberInfo member in m_Definition.GetPEMsByType(type, PEMModifier.Static, flags))
                yield return member;
        }

        public override object TypedObject { get { return m_Definition.TypedObject; } }

        public override IEnumerable<IModifierDefinition> Modifiers
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override int Id
        {
            get { return m_Definition.Id; }
        }

        public override int AttributeId
        {
            get { return m_Definition.AttributeId; }
        }

        public override RuntimeControlType Type
        {
            get { return m_Definition.Type; }
        }
    }
}
