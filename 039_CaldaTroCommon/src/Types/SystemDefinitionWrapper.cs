/*
 * Presents one member definition as a method, a property and a control, paired with the type that
 * the member returns. Name, signature, modifiers and parameters come from the wrapped member.
 * Type-level queries such as IsBasicType, TypeId and the member listing are answered by the return
 * type, with fixed defaults when it is null. Control data is read from the member only when it
 * implements IGxControl, and the control properties fall back to 0, CTRL_OBJTYPE or null
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Controls;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Types
{
    public class SystemDefinitionWrapper : IMethodDefinition, IPropertyDefinition, IGxControl
    {
        protected IMemberDefinition Member
        {
            get
            {
                return m_MemberDef;
            }
        }
        protected ITypedObjectInfo ReturnType
        {
            get
            {
                return m_ReturnType;
            }
        }
        /// <summary>
        /// Takes the return type from member.Type and also keeps member.TypeName, so TypeName still
        /// has a value when member.Type is null.
        /// </summary>
        public SystemDefinitionWrapper(KnowledgeBase kb, ITypedObjectInfo parent, IMemberDefinition member)
            : this(kb, parent, member, member.Type)
        {

            m_ReturnTypeName = member.TypeName;
        }
        /// <summary>
        /// This constructor leaves m_ReturnTypeName unset, so TypeName is null whenever returnType
        /// is null.
        /// </summary>
        public SystemDefinitionWrapper(KnowledgeBase kb, ITypedObjectInfo parent, IMemberDefinition member, ITypedObjectInfo returnType)
        {
            m_KB = kb;
            m_Parent = parent;
            m_MemberDef = member;
            m_ReturnType = returnType;
        }
        #region IBaseInfo Members

        public string Name
        {
            get
            {
                return Member.Name;
            }
        }
        public string Namespace
        {
            get
            {
                return Member.Namespace;
            }
        }
        public string FullName
        {
            get
            {
                // BaseInfo.FullName receives this wrapper, so it sees the Name and Namespace that
                // are forwarded from the member.
                return BaseInfo.FullName(this);
            }
        }
        #endregion
        #region IMemberInfo Members
        public PEMType PEMType
        {
            get
            {
                return Member.PEMType;
            }
        }
        ITypedObjectInfo IMemberInfo.Type
        {
            get
            {
                return ReturnType;
            }
        }
        public string TypeName
        {
            get
            {
                // The name of the return type wins when there is one. The stored name is only the
                // fallback for a missing type.
                if (((IMemberInfo)this).Type != null)
                    return ((IMemberInfo)this).Type.Name;
                return m_ReturnTypeName;
            }
        }
        public string Signature
        {
            get
            {
                return Member.Signature;
            }
        }


        #endregion
        #region IMemberDefinition Members
        public IClassDefinition Parent
        {
            get
            {
                // This is null when the parent given to the constructor is not an
                // IClassDefinition. Datatype below does the same for the return type.
                return m_Parent as IClassDefinition;
            }
        }

        public IClassDefinition Datatype
        {
            get
            {
                return ReturnType as IClassDefinition;
            }
        }
        #endregion
        #region IModifierHolder Members

        public IEnumerable<IModifierDefinition> Modifiers
        {
            get
            {
                return Member.Modifiers;
            }
        }

        public bool HasModifier(string name)
        {
            return Member.HasModifier(name);
        }

        /// <summary>
        /// Returns the first value from GetModifierValues, or null when the modifier has no values.
        /// </summary>
        public string GetModifierValue(string name)
        {
            foreach (string val in GetModifierValues(name))
                return val;
            return null;
        }

        public IEnumerable<string> GetModifierValues(string name)
        {
            foreach (string val in Member.GetModifierValues(name))
                yield return val;
        }
        #endregion
        #region IMethodDefinition Members

        /// <summary>
        /// The cast to IMethodDefinition throws an InvalidCastException if the wrapped member is
        /// not one. The same holds for MaxParameterCount and for Parameters.
        /// </summary>
        public int MinParameterCount
        {
            get
            {
                return ((IMethodDefinition)Member).MinParameterCount;
            }
        }
        public int MaxParameterCount
        {
            get
            {
                return ((IMethodDefinition)Member).MaxParameterCount;
            }
        }
        /// <summary>
        /// Because this is an iterator, the cast and the member lookup happen only when the
        /// sequence is first enumerated, not when the property is read.
        /// </summary>
        public IEnumerable<IParameterInfo> Parameters
        {
            get
            {
                foreach (IParameterInfo param in ((IMethodDefinition)Member).Parameters)
                    yield return param;
            }
        }

        public MemberStatus Status
        {
            // Always reports Implemented, whatever status the wrapped member has.
            get { return MemberStatus.Implemented; }
        }

        #endregion

        #region IGxControl Members
        public int Id
        {
            get
            {
                if (!(Member is IGxControl))
                    return 0;
                return ((IGxControl)Member).Id;
            }
        }

        public int AttributeId
        {
            get
            {
                if (!(Member is IGxControl))
                    return 0;
                return ((IGxControl)Member).AttributeId;
            }
        }

        RuntimeControlType IGxControl.Type
        {
            get
            {
                // When the member is not a control, the wrapper reports CTRL_OBJTYPE in the same
                // way that Id and AttributeId report 0.
                if (!(Member is IGxControl))
                    return RuntimeControlType.CTRL_OBJTYPE;
                return ((IGxControl)Member).Type;
            }
        }


        public PropertiesObject Properties
        {
            get
            {
                if (!(Member is IGxControl))
                    return null;
                return ((IGxControl)Member).Properties;
            }
        }

        /// <summary>
        /// Any read of this property throws a NotSupportedException.
        /// </summary>
        public IGxControl IGxControlParent { get { throw new NotSupportedException(); } }
        #endregion

        #region ITypedObjectInfo Members

        public bool IsBasicType
        {
            get
            {
                if (ReturnType == null)
                    return false;
                return ReturnType.IsBasicType;
            }
        }

        public bool IsPublic
        {
            get
            {
                if (ReturnType == null)
                    return false;
                return ReturnType.IsPublic;
            }
        }

        public string TypeId
        {
            get
            {
                if (ReturnType == null)
                    return null;
                return ReturnType.TypeId;
            }
        }

        public bool HasInfo(PEMType type, PEMModifier modifier)
        {
            return (ReturnType != null) && ReturnType.HasInfo(type, modifier);
        }


        public IEnumerable<IMemberInfo> GetPEMs()
        {
            // Lists through the three-argument overload with PEMType.PEMCount, PEMModifier.All and
            // the NonStatic flags that the two-argument overload supplies.
            foreach (IMemberInfo member in GetPEMsByType(PEMType.PEMCount, PEMModifier.All))
                yield return member;
        }

        public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier)
        {
            return GetPEMsByType(type, modifier, PEMFlags.NonStatic);
        }

        /// <summary>
        /// A request for static members yields nothing. Any other modifier is replaced by
        /// PEMModifier.All when the return type is asked, so only flags and type narrow the result.
        /// A null return type also yields an empty sequence.
        /// </summary>
        public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
        {

            if (ReturnType != null && modifier != PEMModifier.Static)
            {
                foreach (IMemberInfo member in ReturnType.GetPEMsByType(type, PEMModifier.All, flags))
                {

                    yield return member;
                }
            }

        }
        #endregion
        private ITypedObjectInfo m_Parent;
        private IMemberDefinition m_MemberDef;
        private ITypedObjectInfo m_ReturnType;
        private string m_ReturnTypeName;
        private KnowledgeBase m_KB;
        #region ITypedObject Members

        public object TypedObject
        {
            get
            {
                // Always null, since the wrapper holds only definitions and no object instance.
                return null;
            }
        }

        #endregion
    }
}
