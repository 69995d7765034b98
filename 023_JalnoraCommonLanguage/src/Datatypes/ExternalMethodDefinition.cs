using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Common.Language.Datatypes.Serialization;
using Jalnora.Common.Properties;
using CaldaTro.Common.Controls;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Datatypes
{
    internal class ExternalMethodDefinition : IMethodDefinition, IGxControl
    {
        /// <summary>
        /// Sets/Gets the method data.
        /// </summary>
        private ExternalMethodData Data { get; set; }

        /// <summary>
        /// Gets the internal string modifiers array.
        /// </summary>
        /// <value>The internal string modifiers array.</value>
        private IModifierDefinition[] InternalModifiers
        {
            get
            {
                // Built once, one wrapper per raw modifier in the same order. While the data or
                // its modifier list is missing the field stays null and this check repeats on each
                // read.
                if (m_Modifiers == null && Data != null && Data.ModifiersList != null && Data.ModifiersList.Modifiers != null)
                {
                    m_Modifiers = new ExternalModifierDefinition[Data.ModifiersList.Modifiers.Length];
                    for (int i = 0; i < Data.ModifiersList.Modifiers.Length; i++)
                    {
                        m_Modifiers[i] = new ExternalModifierDefinition(Data.ModifiersList.Modifiers[i]);
                    }
                }
                return m_Modifiers;
            }
        }

        /// <summary>
        /// Gets method name.
        /// </summary>
        public string Name
        {
            get { return Data.Name; }
        }

        /// <summary>
        /// Gets the namespace.
        /// </summary>
        public string Namespace
        {
            get { return null; }
        }

        /// <summary>
        /// Gets method full name.
        /// </summary>
        public string FullName
        {
            get { return BaseInfo.FullName(this); }
        }

        /// <summary>
        /// Gets instance type.
        /// </summary>
        public virtual PEMType PEMType
        {
            get { return PEMType.Method; }
        }

        /// <summary>
        /// Gets the member type.
        /// </summary>
        ITypedObjectInfo IMemberInfo.Type
        {
            get 
            {
                // The datatype is looked up by the name in Data.Type once and cached, but the
                // class info is requested from the provider on every read. The result is null when
                // that info is not an IClassDefinition, and every member below that reads Type
                // repeats this lookup.
                if (m_Datatype == null && Data != null)
                {
                    m_Datatype = DatatypesManager.GetType(m_Model, Data.Type);
                }

                return DataTypeProvider.GetProvider(m_Model).GetObjectInfo(m_Model, m_Datatype) as IClassDefinition; 
            }
        }

        /// <summary>
        /// Gets type name.
        /// </summary>
        public string TypeName
        {
            get
            {
                if (Data != null)
                {
                    return Data.Type;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets method signature.
        /// </summary>
        public string Signature
        {
            get { return TypeMethodHelper.GetMethodSignature(this); }
        }

        /// <summary>
        /// Gets the enumerator of method modifiers.
        /// </summary>
        public IEnumerable<IModifierDefinition> Modifiers
        {
            get
            {
                // Yields nothing when there are no modifiers, so HasModifier and GetModifierValues
                // never see null.
                if (InternalModifiers != null)
                {
                    foreach (IModifierDefinition modifier in InternalModifiers)
                        yield return modifier;
                }
            }
        }

        /// <summary>
        /// Determines whether the instance has modifier with the given name.
        /// </summary>
        /// <param name="name">Modifier name.</param>
        /// <returns></returns>
        public bool HasModifier(string name)
        {
            return TypeHelper.HasModifier(Modifiers, name);
        }

        /// <summary>
        /// Gets the first value of specified modifier, regardless of quotes.
        /// If the modifier name does not exist, returns null.
        /// </summary>
        /// <param name="name">Modifier name.</param>
        public string GetModifierValue(string name)
        {
            // Only the first value is returned; null covers both an absent modifier and one with
            // no values.
            foreach (string value in GetModifierValues(name))
                return value;
            return null;
        }

        /// <summary>
        /// Enumerates values of specified modifier, regardless of quotes. Multiple values are supported by
        /// separating the values with a comma. 
        /// Example:
        ///		Modifier "model(process,report)"
        /// </summary>
        /// <param name="name">Modifier name.</param>
        public IEnumerable<string> GetModifierValues(string name)
        {
            foreach (string value in TypeHelper.GetModifierValues(Modifiers, name))
            {
                yield return value;
            }
            yield break;
        }

        /// <summary>
        /// Gets the container of this member.
        /// </summary>
        public IClassDefinition Parent
        {
            get { return m_Parent; }
        }

        /// <summary>
        /// Gets the datatype of this member.
        /// </summary>
        public IClassDefinition Datatype
        {
            get { return ((IMemberInfo)this).Type as IClassDefinition; }
        }

        /// <summary>
        /// Gets max parameter count.
        /// </summary>
        public int MaxParameterCount
        {
            get
            {
                // Min and max are calculated together on the first read of either and are fixed
                // from then on.
                LoadParameterInfo();

                return m_MaxParameterCount;
            }
        }

        /// <summary>
        /// Gets min parameter count.
        /// </summary>
        public int MinParameterCount
        {
            get
            {
                LoadParameterInfo();

                return m_MinParameterCount;
            }
        }

        /// <summary>
        /// Gets parameters.
        /// </summary>
        public IEnumerable<IParameterInfo> Parameters
        {
            get
            {
                // Built once on first enumeration, one wrapper per raw parameter in the same
                // order. With no data or no parameters the array stays null, nothing is yielded,
                // and the counts are calculated over an empty sequence.
                if (m_Parameters == null)
                {
                    if (Data != null && Data.Parameters != null)
                    {
                        m_Parameters = new IParameterInfo[Data.Parameters.Length];
                        for (int i = 0; i < Data.Parameters.Length; i++)
                        {
                            m_Parameters[i] = new ExternalParameterDefinition(m_Model, Data.Parameters[i]);
                        }
                    }
                }

                if (m_Parameters != null)
                {
                    foreach (IParameterDefinition parameter in m_Parameters)
                        yield return parameter;
                }
            }
        }

        /// <summary>
        /// Gets the status of a given member.
        /// </summary>
        public MemberStatus Status
        {
            get
            {
                // Deprecation depends only on the presence of the "deprecated" modifier, whatever
                // its value.
                if (HasModifier("deprecated"))
                    return MemberStatus.Deprecated;
                return MemberStatus.Normal;
            }
        }

        /// <summary>
        /// Determines whether the instance is a basic type.
        /// </summary>
        public bool IsBasicType
        {
            get
            {
                // IsBasicType, IsPublic, TypeId and HasInfo all answer false or null when the
                // return datatype cannot be resolved.
                return ((IMemberInfo)this).Type != null && ((IMemberInfo)this).Type.IsBasicType;
            }
        }

        /// <summary>
        /// Determines if the datatype is accessible when used public in SD.
        /// Returns false for types like char.t]
        /// </summary>
        public bool IsPublic
        {
            get
            {
                return ((IMemberInfo)this).Type != null && ((IMemberInfo)this).Type.IsPublic;
            }
        }

        /// <summary>
        /// Gets the typed object identifier.
        /// For compiled objects it can be the transaction guid.
        /// For external objects it could return null.
        /// </summary>
        public string TypeId
        {
            get
            {
                if (((IMemberInfo)this).Type != null)
                    return ((IMemberInfo)this).Type.TypeId;
                return null;
            }
        }

        /// <summary>
        /// Determines wheter this datatype provides information about the
        /// specified PEMs.
        /// </summary>
        /// <param name="type">The desired PEM type.</param>
        /// <param name="modifier">The desired PEM modifier.</param>
        public bool HasInfo(PEMType type, PEMModifier modifier)
        {
            return ((IMemberInfo)this).Type != null && ((IMemberInfo)this).Type.HasInfo(type, modifier);
        }

        /// <summary>
        /// Gets all PEMs.
        /// </summary>
        public IEnumerable<IMemberInfo> GetPEMs()
        {
            // All members are requested through the filtered overload with Unknown type and
            // modifier and no flags.
            foreach (IMemberInfo member in GetPEMsByType(PEMType.Unknown, PEMModifier.Unknown))
                yield return member;
        }

        /// <summary>
        /// Gets the PEMs with the given type and modifier.
        /// </summary>
        /// <param name="type">Member type.</param>
        /// <param name="modifier">Member modifier.</param>
        public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier)
        {
            return GetPEMsByType(type, modifier, PEMFlags.None);
        }

        /// <summary>
        /// Gets the PEMs with the given type, modifier and flags.
        /// </summary>
        /// <param name="type">Member type.</param>
        /// <param name="modifier">Member modifier.</param>
        /// <param name="flags">Member flags.</param>
        public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
        {
            // The members listed are those of the method's return datatype, not of the method
            // itself; with no resolvable datatype the sequence is empty.
            if (((IMemberInfo)this).Type != null)
            {
                foreach (IMemberInfo member in ((IMemberInfo)this).Type.GetPEMsByType(type, modifier, flags))
                    yield return member;
            }
        }

        /// <summary>
        /// Return the core object.
        /// </summary>
        public object TypedObject
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Gets the assigned control type
        /// </summary>
        RuntimeControlType IGxControl.Type
        {
            get
            {
                // Control details come from the return datatype when it is a control. Otherwise
                // this defaults to CallableObject, Id and AttributeId to 0, and Properties to
                // null.
                IGxControl gxControl = Datatype as IGxControl;
                if (gxControl != null)
                    return gxControl.Type;
                return RuntimeControlType.CallableObject;
            }
        }

        /// <summary>
        /// Get the udm entity relate to this control
        /// </summary>
        public int Id
        {
            get
            {
                IGxControl gxControl = Datatype as IGxControl;
                if (gxControl != null)
                    return gxControl.Id;
                return 0;
            }
        }

        /// <summary>
        /// Gets attribute Id binded to this control. 
        /// This control and binded attribute will share the same Id in order to be easily accessed
        /// </summary>
        public int AttributeId
        {
            get
            {
                IGxControl gxControl = Datatype as IGxControl;
                if (gxControl != null)
                    return gxControl.AttributeId;
                return 0;
            }
        }

        /// <summary>
        /// Gets the properties object
        /// </summary>
        public PropertiesObject Properties
        {
            get
            {
                IGxControl gxControl = Datatype as IGxControl;
                if (gxControl != null)
                    return gxControl.Properties;
                return null;
            }
        }

        public IGxControl IGxControlParent
        {
            get 
            {
                throw new System.NotImplementedException(); 
            }
        }

        /// <summary>
        /// The model is used for every datatype and parameter lookup; the data may be null, in
        /// which case TypeName, Parameters and Modifiers come back empty or null.
        /// </summary>
        public ExternalMethodDefinition(KBModel model, IClassDefinition parent, ExternalMethodData data)
        {
            m_Model = model;
            m_Parent = parent;
            Data = data;
        }

        #region Private Methods
        /// <summary>
        /// Lazy loading of max and min parameters
        /// </summary>
        private void LoadParameterInfo()
        {
            if (!m_ParamInfoLoaded)
            {
                // Both counts are filled in one pass over Parameters; the flag is set only
                // afterwards, so if the calculation throws, the next read tries again.
                TypeMethodHelper.CalculateMethodParameters(Parameters, ref m_MaxParameterCount, ref m_MinParameterCount);
                m_ParamInfoLoaded = true;
            }
        }
        #endregion

        #region Private Members
        private readonly KBModel m_Model;
        private readonly IClassDefinition m_Parent;
        /// <summary>
        /// Cache for the return datatype; stays null until Type is first read with data present.
        /// </summary>
        private AttCustomType m_Datatype;
        private int m_MinParameterCount;
        private int m_MaxParameterCount;
        private IParameterInfo[] m_Parameters;
        private ExternalModifierDefinition[] m_Modifiers;
        private bool m_ParamInfoLoaded;
        #endregion
    }
}
