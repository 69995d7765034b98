/*
 * Wraps one method definition's MethodData as a language member and groups same-named definitions
 * into an overload set. MethodDefinitionInfo reads its name, return type, signature, parameter
 * bounds and condition support straight from its MethodData, and builds ParameterDefinitionInfo
 * wrappers when Parameters is first enumerated. OverloadMethodInfo keeps an ordered list of
 * IMethodInfo entries under one name. Any MethodData added to it is wrapped in a
 * MethodDefinitionInfo using the shared KBModel, so an overload index is the position in which its
 * definition was added.
 */
namespace Jalnora.Common.Language.Datatypes
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Datatypes;
	using Jalnora.Architecture.Language;
    using Jalnora.Architecture.Language.Datatypes;
    using CaldaTro.Common.Types;
    using CaldaTro.Common.CustomTypes;
    using Jalnora.Common.Helpers.Cache;
	using Jalnora.Common.Language.Datatypes.Serialization;

    public class MethodDefinitionInfo : IRuleDefinitionInfo
	{
		readonly KBModel m_Model;
		readonly MethodData m_Data;
		/// <summary>
		/// Filled on the first enumeration of Parameters and reused afterwards; it stays null while
		/// the data has no parameter array.
		/// </summary>
		IParameterInfo[] m_Parameters;

		public MethodDefinitionInfo(KBModel model, MethodData data)
		{
			m_Model= model;
			m_Data= data;
		}
		
		public MethodData		Data		{ get { return m_Data; } }

		#region IMemberInfo Interface Members
		public string			Name		{ get { return m_Data.Name; } }
		public string			Namespace	{ get { return null; } }
		public string			FullName	{ get { return BaseInfo.FullName(this); } }
		public PEMType			PEMType		{ get { return PEMType.Method; } }

		/// <summary>
		/// Only the resolved return type is cached here; the provider lookup at the end of the
		/// getter runs again on each read of Type.
		/// </summary>
		AttCustomType m_ReturnType=null;
		public ITypedObjectInfo	Type
		{
			get
			{
                if (m_ReturnType==null)
                    m_ReturnType= DatatypesManager.GetType(m_Model, m_Data.Return);
                return DataTypeProvider.GetProvider(m_Model).GetObjectInfo(m_Model, m_ReturnType);
			}
		}
		public string			TypeName	{ get { return (Type != null) ? Type.Name : null; } }
		#endregion

		#region IMethodInfo Interface Members
		public string		Signature	{ get { return Jalnora.Architecture.Language.Helpers.TypeMethodHelper.GetMethodSignature(this); } }
		public int			MaxParameterCount	{ get { return m_Data.MaxCount; } }
		public int			MinParameterCount	{ get { return m_Data.MinCount; } }
		public IEnumerable<IParameterInfo>	Parameters
		{
			get
			{
				// Parameters is an iterator, so this setup runs when the sequence is first
				// enumerated, not when the property is read. With no parameter array the sequence
				// is empty rather than null.
				if ((m_Parameters == null) && (m_Data != null) && (m_Data.Parameters != null))
				{
					m_Parameters = new IParameterInfo[m_Data.Parameters.Length];
					for (int i = 0; i < m_Data.Parameters.Length; i++)
					{
						m_Parameters[i] = new ParameterDefinitionInfo(m_Data.Parameters[i]);
					}
				}

				if (m_Parameters != null)
				{
					foreach (IParameterInfo parm in m_Parameters)
						yield return parm;
				}
			}
		}
		#endregion

		public MemberStatus Status { get { return m_Data.Status; } }

		public override string ToString()
		{
			return Signature;
		}

		public int ConditionType
		{
			get { return this.Data.ConditionType; }
		}

		public bool SupportsCondition
		{
			// Any nonzero condition type counts: 3 gives true and 0 gives false.
			get { return this.ConditionType != 0; }
		}
	}

	class OverloadMethodInfo : IOverloadMethodInfo
	{
		readonly KBModel m_Model;
		/// <summary>
		/// Created lazily by Definitions, so an overload set holds no list until it is first
		/// queried or added to.
		/// </summary>
		List<IMethodInfo> m_Data;
		string m_Name;

		public OverloadMethodInfo(KBModel model, string name)
		{
			m_Model = model;
			this.Name = name;
		}
		/// <summary>
		/// data must not be null, because its Name is read for the chained constructor before
		/// AddDefinition's null check runs.
		/// </summary>
		public OverloadMethodInfo(KBModel model, MethodData data)
			: this(model, data.Name)
		{
			AddDefinition(data);
		}
		public OverloadMethodInfo(KBModel model, IMethodInfo data)
			: this(model, data.Name)
		{
			AddDefinition(data);
		}
		#region IBaseInfo Interface Members
		public string Name
		{ 
			get	{ return m_Name;} 
			// Non-null names are passed through StringCache.Get, and null is kept as null.
			private set{ m_Name = (value != null) ? StringCache.Get(value) : null;}
		}
		public string Namespace { get { return null; } }
		public string FullName { get { return BaseInfo.FullName(this); } }
		#endregion

		private List<IMethodInfo> Definitions { get { return m_Data ?? (m_Data = new List<IMethodInfo>()); } }

		public int			OverloadCount { get { return Definitions.Count; } }
		public int			GetParameterCount(int overloadMethod)
		{ 
			// Indexes the list directly, so an index outside 0..OverloadCount-1 throws
			// ArgumentOutOfRangeException, unlike GetParameters, which returns null for it.
			IEnumerable<IParameterInfo> list= Definitions[overloadMethod].Parameters;

			return (list!=null)? list.Count(): 0;
		}
		public IEnumerable<IParameterInfo> GetParameters(int overloadMethod)
		{ 
			return GetParametersFor(overloadMethod);
		}

		public string GetSignature(KBModel model, int methodIndex)
		{
			return Jalnora.Architecture.Language.Helpers.TypeMethodHelper.GetMethodSignature(GetDefinition(methodIndex));
		}
		public IMethodInfo GetDefinition(int methodIndex)
		{ 
			return Definitions[methodIndex];
		}

		IEnumerable<IParameterInfo> GetParametersFor(int overloadMethod)
		{
			// With two definitions, indexes 0 and 1 return that definition's parameters, while -1
			// or 2 give null.
			if ((overloadMethod >= 0) && (overloadMethod < OverloadCount))
			{
				return Definitions[overloadMethod].Parameters;
			}
			return null;
		}
		public void AddDefinition(MethodData newDefinition)
		{
			if (newDefinition != null)
				AddDefinition(new MethodDefinitionInfo(m_Model, newDefinition));
		}
		public void AddDefinition(IMethodInfo newDefinition)
		{
			// Null is ignored and duplicates are not checked. Each accepted definition is
			// appended, so its index equals the number of definitions added before it.
			if (newDefinition != null)
				this.Definitions.Add(newDefinition);
		}
	}
}
