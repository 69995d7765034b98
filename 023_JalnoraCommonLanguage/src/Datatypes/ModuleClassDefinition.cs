/*
 * Presents a module as a class-like datatype whose members are the objects placed in that module.
 * ModuleClassDefinition lists the module's objects, either all of them or those matching a name
 * prefix, and passes each to CreateMemberInfo. CreateMemberInfo turns an object into a nested
 * module definition, a callable method taken from a ProgramClassDefinition, or a property wrapper,
 * and drops the object when it returns null. Flags from ValidationData decide whether the "udp" or
 * the "call" method is chosen. NoReturnMethodWrapper adds an optional trailing ReturnValue
 * parameter to a typed method, and ParameterValueRangeInfo reads a value range, defaulting to null
 * or zero when it has no data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enumerable = System.Linq.Enumerable;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Datatypes;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Collections;
using Jalnora.Common.Language.Datatypes.Serialization;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Datatypes
{
    #region ModuleClassDefinition
    public class ModuleClassDefinition : BaseClassDefinition, IModuleProvider, IPropertyInfo, ITypedObjectInfo2, IMemberInfo2
    {
        /// <summary>
        /// Holds the unfiltered member list after the first enumeration without a prefix. A
        /// prefixed query neither reads nor replaces it.
        /// </summary>
        private IEnumerable<IMemberInfo> m_Members = null;
        internal Module Current { get; set; }
        public IParserData ValidationData { get; set; }
        /// <summary>
        /// Returns None when no ValidationData is set, which leads CreateMemberInfo to look for the
        /// "call" method.
        /// </summary>
        private ParserDataFlags ParserFlags
        {
            get
            {
                IParserData data = ValidationData;
                if (data != null)
                {
                    return data.Flags;
                }
                return ParserDataFlags.None;
            }
        }

        /// <summary>
        /// obj is the module whose members are exposed. validationData supplies the parser flags
        /// and the current module used for access checks; CreateMemberInfo reads
        /// ValidationData.Info whenever it meets a callable, external or SDT object.
        /// </summary>
        public ModuleClassDefinition(DatatypesManager manager, IParserData validationData, Module obj) : base(manager)
        {
            Current = obj;
            ValidationData = validationData;
        }

        #region BaseClassDefinition Members		
        public override string Name { get { return Current.Name; } }
        public override string Namespace { get { return string.Empty; } }
        /// <summary>
        /// Namespace is empty, so the full name is just the module name.
        /// </summary>
        public override string FullName { get { return this.Name; } }
        public override bool IsBasicType { get { return false; } }
        public override bool IsPublic { get { return true; } }
        public override bool HasInfo(PEMType type, PEMModifier modifier)
        {
            // Constants, procedures, properties (a procedure asked for as one) and All are reported as present without enumerating, because
            // enumeration can be costly. Other types answer true as soon as one member matches.
            if ((type == PEMType.Constant) || (type == PEMType.All) || (type == PEMType.Procedure) || (type == PEMType.Property))
                return true;
            // The loop only tests whether the sequence yields anything: for any type outside the
            // four listed above, it returns true at the first member and false when there are
            // none.
            foreach (IMemberInfo info in GetPEMsByType(type, modifier))
                return true;
            return false;
        }
        public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier)
        {
            return GetPEMsByType(type, modifier, PEMFlags.LocalModule);
        }

        /// <summary>
        /// Handles two kinds of object. A module becomes a definition for Constant or All, and this
        /// instance is reused when the object is the current module. A callable, external or SDT
        /// object is considered only when the current module may access it. Every other combination
        /// returns null, which the callers treat as "not a member".
        /// </summary>
        private IMemberInfo CreateMemberInfo(PEMType type, PEMModifier modifier, PEMFlags flags, KBObject obj)
        {
            if (obj.Type == KBObjectClasses.Module)
            {
                if ((type == PEMType.Constant) || (type == PEMType.All))
                {
                    if (obj != Current)
                        return new ModuleClassDefinition(m_Manager, ValidationData, obj as Module);
                    return this;
                }
            }
            else if (obj is ICallableObject || obj is ICallableInfo || obj.Type == ObjClass.ExternalObject || obj.Type == ObjClass.SDT)
            {
                if (Module.CanAccess(ValidationData.Info.CurrentModule, obj))
                {
                    if ((type == PEMType.Procedure) || (type == PEMType.Property) || (type == PEMType.All))
                    {
                        if (obj is ICallableObject || obj.Type == ObjClass.Dashboard)
                        {
                            // Takes "udp" only when Async is set without Sync. For example, Async
                            // alone gives "udp", Async with Sync gives "call", and no flags give
                            // "call".
                            string nameMethod = (!ParserFlags.HasFlag(ParserDataFlags.Sync) && ParserFlags.HasFlag(ParserDataFlags.Async)) ? "udp" : "call";
                            // The program definition is built from the object's own model manager.
                            // Its method with the chosen name, matched case-insensitively, is
                            // renamed to the object's name, so the member appears under the
                            // object's name rather than as "call" or "udp".
                            ProgramClassDefinition def = new ProgramClassDefinition(DatatypesManager.GetManager(obj.Model), obj, ValidationData, true);
                            foreach (IMemberInfo member in def.GetPEMsByType(PEMType.Procedure, modifier))
                                if (member is ParmMethodWrapper && string.Compare(((ParmMethodWrapper)member).Name, nameMethod, true) == 0)
                                {
                                    ((ParmMethodWrapper)member).OverrideName = obj.Name;
                                    return member;
                                }
                        }
                    }
                    // Reached for Constant requests, or when a callable object had no matching
                    // method. Only ICallableInfo, external objects and SDTs become property
                    // wrappers here.
                    if ((type == PEMType.Constant) || (type == PEMType.All)) 
                    {
                        if (obj is ICallableInfo || obj.Type == ObjClass.ExternalObject || obj.Type == ObjClass.SDT)
                            return new ProgramPropertyWrapper(ValidationData, obj);
                    }
                }
            }
           
            return null;
        }
        /// <summary>
        /// Picks the objects by prefix length. An empty prefix takes all module members. A
        /// one-character prefix such as "a" filters Current.Members case-insensitively. Two or more
        /// characters, such as "ab", use the model's partial-name lookup and keep objects whose
        /// module key equals this module's key.
        /// </summary>
        private IEnumerable<IMemberInfo> EnumAllPEMs(PEMModifier modifier, PEMFlags flags, string startingWith)
        {
            if (m_Members == null || !String.IsNullOrEmpty(startingWith))
            {
                IEnumerable<KBObject> objs;
                if (String.IsNullOrEmpty(startingWith))
                    objs = Current.Members;
                else if (startingWith.Length < 2)
                    objs = Current.Members.Where(obj => obj.Name.StartsWith(startingWith, StringComparison.InvariantCultureIgnoreCase));
                else
                    objs = Current.Model.Objects.GetByPartialName(Enumerable.Empty<string>(), startingWith).Where(obj => obj.Module.Key == Current.Key);

                // Only the unfiltered member set is built once and cached; a prefixed query is
                // built anew each time. A null CreateMemberInfo result means the object is not a
                // visible member and is dropped.
                IEnumerable<IMemberInfo> members = objs.Select(obj => new { obj, info = CreateMemberInfo(PEMType.All, modifier, flags, obj) })
                                .Where(n => n.info != null)
                                .Select(n => n.info).ToLazy();
                // Returning here keeps a prefixed result out of the cache, so a later unfiltered
                // call still lists every member.
                if (!String.IsNullOrEmpty(startingWith))
                    return members;
                m_Members = members;
            }
            return m_Members;
        }
        /// <summary>
        /// The empty prefix sends this call through the cached, unfiltered path of EnumAllPEMs.
        /// </summary>
        public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
        {
            return GetPEMsByType(type, modifier, flags, "");
        }
        /// <summary>
        /// A module definition carries no typed object, modifiers or ids; it is typed as a runtime
        /// variable.
        /// </summary>
        public override object TypedObject
        {
            get { return null; }
        }       
        public override IEnumerable<IModifierDefinition> Modifiers
        {
            get { yield break; }
        }

        public override int Id { get { return 0; } }
        public override int AttributeId { get { return 0; } }
        public override RuntimeControlType Type { get { return RuntimeControlType.RuntimeVar; } }
        #endregion
		
        #region IModuleProvider
        /// <summary>
        /// Only the current module is provided.
        /// </summary>
        public IEnumerable<Module> Modules { get { yield return Current; } }
        #endregion
		
        #region IPropertyDefinition Members
        public bool HasModule { get { return Current != null; } }
        #endregion
		
		#region IMemberDefinition Members
        public bool HasModifier(string name)
        {
            return false;
        }
        #endregion
		
        #region IClassInfo Members
        /// <summary>
        /// As a member, a module reports itself as a Constant. This matches CreateMemberInfo, which
        /// wraps nested modules only for Constant or All requests, and lets a Constant filter in
        /// GetPEMsByType keep nested modules.
        /// </summary>
        public PEMType PEMType
        {
            get { return PEMType.Constant; }
        }
        /// <summary>
        /// The member's type is this definition itself, so looking at the member's type leads back
        /// to the module's own members.
        /// </summary>
        ITypedObjectInfo IMemberInfo.Type
        {
            get { return this; }
        }
        public string TypeName
        {
            get { return Name; }
        }
        public string Signature
        {
            get { return Name; }
        }
        public MemberStatus Status
        {
            get { return MemberStatus.Valid; }
        }
        #endregion
		
        /// <summary>
        /// Looks the exact name up across the model rather than in the cached list. It keeps only
        /// objects whose module is the current one and may yield several members when several
        /// objects share the name.
        /// </summary>
        public IEnumerable<IMemberInfo> GetMemberInfo(PEMType type, PEMModifier modifier, PEMFlags flags, string memberName)
        {
            IEnumerable<KBObject> objs = Current.Model.Objects.GetByName(null, null, memberName);
            foreach (KBObject obj in objs)
            {
                if (obj.Module == Current)
                {
                    IMemberInfo info = CreateMemberInfo(type, modifier, flags, obj);
                    if (info != null)
                        yield return info;
                }
            }
        }

        /// <summary>
        /// Always reports seek support, which matches the prefixed lookup offered by the
        /// four-argument GetPEMsByType.
        /// </summary>
        public bool SupportSeek()
        {
            return true;
        }
        
        /// <summary>
        /// Members are always created with PEMType.All, so filtering is done here on the PEMType
        /// each created member reports. A Procedure request therefore keeps the method wrappers and
        /// drops modules and property wrappers.
        /// </summary>
        public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags, string startingWith)
        {
            if (type != PEMType.All)
                return EnumAllPEMs(modifier, flags, startingWith).Where(member => member.PEMType == type);
            return EnumAllPEMs(modifier, flags, startingWith);
        }

        public Guid AssociatedObjectType
        {
            get { return KBObjectClasses.Module; }
        }
    }
    #endregion

    #region NoReturnMethodWrapper
    /// <summary>
    /// Wraps a method and, when it has a type, exposes its result as an extra optional ReturnValue
    /// parameter; the method's own type and type name are reported as null.
    /// </summary>
    internal class NoReturnMethodWrapper : IMethodDefinition
    {
        private IMethodInfo m_Data;
        private KBModel m_Model;

        private ParameterDefinitionInfo m_ReturnParameter;

        public NoReturnMethodWrapper(KBModel model, IMethodInfo data)
        {
            this.Model = model;
            this.Data = data;
            // When the wrapped method has a type, the synthetic parameter takes that type's name
            // and an XValue written as the hexadecimal form of gx_pointerType.
            if (data.Type != null)
            {
                ParameterData parameterData = new ParameterData();           
                parameterData.Name = "ReturnValue";
                parameterData.Modifier = "optional";
                parameterData.Type = data.Type.Name;
                parameterData.XValue = ExpressionType.gx_pointerType.ToString("X");
                m_ReturnParameter = new ParameterDefinitionInfo(parameterData);
            }           
        }

        private KBModel Model
        {
            get { return m_Model; }
            set { m_Model = value; }
        }
        private IMethodInfo Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
        #region IMethodInfo Members

        public string Name
        {
            get { return m_Data.Name; }
        }

        public string Namespace
        {
            get { return m_Data.Namespace; }
        }

        public string FullName
        {
            get { return m_Data.FullName; }
        }

        public PEMType PEMType
        {
            get { return m_Data.PEMType; }
        }

        ITypedObjectInfo IMemberInfo.Type
        {
            get { return null; }
        }

        public string TypeName
        {
            get { return null; }
        }

        public string Signature
        {
            get
            {
                return TypeMethodHelper.GetMethodSignature(this);
            }
        }

        public int MinParameterCount
        {
            get { return m_Data.MinParameterCount; }
        }

        /// <summary>
        /// A maximum of -1 is passed through unchanged, and no synthetic parameter is listed in
        /// that case. Otherwise the extra parameter adds one: a maximum of 2 with a ReturnValue
        /// parameter becomes 3. MinParameterCount is never raised, because the added parameter is
        /// optional.
        /// </summary>
        public int MaxParameterCount
        {
            get
            {
                int maxValue = Data.MaxParameterCount;
                if (maxValue != -1 && m_ReturnParameter != null)
                    maxValue++;
                return maxValue;
            }
        }

        /// <summary>
        /// Uses the same test as MaxParameterCount, so the count and the listed parameters stay
        /// consistent.
        /// </summary>
        public IEnumerable<IParameterInfo> Parameters
        {
            get
            {
                foreach (IParameterInfo info in Data.Parameters)
                {
                    yield return info;
                }
                if (Data.MaxParameterCount != -1 && m_ReturnParameter != null)
                {
                    yield return m_ReturnParameter;
                }
            }
        }

        public MemberStatus Status
        {
            get { return m_Data.Status; }
        }
        #endregion

        #region IMethodDefinition Members


        /// <summary>
        /// The parent is available only when the wrapped method is an IMemberDefinition; otherwise
        /// it is null.
        /// </summary>
        public IClassDefinition Parent
        {
            get
            {
                if (Data is IMemberDefinition)
                    return (Data as IMemberDefinition).Parent;
                return null;
            }
        }

        public IClassDefinition Datatype
        {
            get { return null; }
        }

        public IEnumerable<IModifierDefinition> Modifiers
        {
            get
            {
                if (Data is IMemberDefinition)
                {
                    foreach (IModifierDefinition info in (Data as IMemberDefinition).Modifiers)
                        yield return info;
                }

            }

        }
        #endregion

        /// <summary>
        /// These helpers read Modifiers, which is empty when the wrapped method is not an
        /// IMemberDefinition, so every lookup then finds nothing.
        /// </summary>
        public bool HasModifier(string name)
        {
            return TypeHelper.HasModifier(this.Modifiers, name);
        }

        public string GetModifierValue(string name)
        {
            return TypeHelper.GetModifierFirstValue(this.Modifiers, name);
        }

        public IEnumerable<string> GetModifierValues(string name)
        {
            return TypeHelper.GetModifierValues(this.Modifiers, name);
        }

 
    }
    #endregion
	
	#region ParameterValueRangeInfo
    /// <summary>
    /// Reads a parameter's allowed values and bounds. Without data, Values is null and both bounds
    /// are 0, so a missing range and a range of 0 to 0 look alike.
    /// </summary>
    internal class ParameterValueRangeInfo : IParameterValueRangeInfo
    {
        private ParameterValueRangeData m_Data;

        public ParameterValueRangeInfo(ParameterValueRangeData data)
        {
            Data = data;
        }
        private ParameterValueRangeData Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }

        public string[] Values
        {
            get { return Data == null ? null : Data.Values; }
        }

        public int Mininum
        {
            get { return Data == null ? 0 : Data.MinValue; }
        }

        public int Maximum
        {
            get { return Data == null ? 0 : Data.MaxValue; }
        }
    }
    #endregion
}
