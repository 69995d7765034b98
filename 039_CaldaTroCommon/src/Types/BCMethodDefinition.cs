/*
 * Adapts transaction objects to the language model's type and method metadata.
 * BCMethodDefinitionWrapper passes member queries through to a wrapped method definition. Its
 * parameters are the exception: when the wrapped method's parent is a structured type over a
 * transaction level, they come from that level's primary-key attributes, each wrapped as an
 * AttributeParameterWrapper that is required and has no modifiers. BCTypeInfo presents a
 * transaction as a structured type rooted at its root level. It resolves members by attribute
 * name, then by level name, then through the inherited collection and datatype members.
 */
namespace CaldaTro.Common.Types
{
	using Jalnora.Architecture.Datatypes;
	using Jalnora.Architecture.Language;
	using Jalnora.Architecture.Language.Datatypes.External;
	using CaldaTro.Common.Objects;
	using CaldaTro.Common.Parts;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Attribute = CaldaTro.Common.Objects.Attribute;

	internal class BCMethodDefinitionWrapper : IMethodDefinition
	{
		/// <summary>
		/// All member information except the parameter counts and list is read from this
		/// definition, so it must be non-null before any member is used.
		/// </summary>
		private IMethodDefinition m_Overwrited;
		/// <summary>
		/// Filled only in the constructor; it stays empty unless the wrapped method belongs to a
		/// structured type over a transaction level.
		/// </summary>
		private List<AttributeParameterWrapper> m_Parameters = new List<AttributeParameterWrapper>();

		public BCMethodDefinitionWrapper(IMethodDefinition meth)
		{
			Overwrited = meth;

			// Only a SystemDefinitionWrapper whose parent is a StructuredTypeInfo exposes the
			// structure item; any other definition keeps an empty parameter list.
			if ((meth is SystemDefinitionWrapper) && (((SystemDefinitionWrapper)meth).Parent is StructuredTypeInfo))
			{
				var structItem = ((StructuredTypeInfo)((SystemDefinitionWrapper)meth).Parent).Item;
				if (structItem is TransactionLevel)
				{
					// Parameter order follows the primary-key order, so a level keyed by two
					// attributes yields a method with exactly two parameters.
					foreach (TransactionAttribute att in ((TransactionLevel)structItem).PrimaryKey)
					{

						m_Parameters.Add(new AttributeParameterWrapper(att.Content as Attribute));
					}
				}
			}
		}

		private IMethodDefinition Overwrited
		{
			get { return m_Overwrited; }
			set { m_Overwrited = value; }
		}

		#region IMemberDefinition Members

		IClassDefinition IMemberDefinition.Parent
		{
			get { return Overwrited.Parent; }
		}

		IClassDefinition IMemberDefinition.Datatype
		{
			get { return Overwrited.Datatype; }
		}

		IEnumerable<IModifierDefinition> IMemberDefinition.Modifiers
		{
			get { return Overwrited.Modifiers; }
		}

		bool IMemberDefinition.HasModifier(string name)
		{
			return Overwrited.HasModifier(name);
		}

		string IMemberDefinition.GetModifierValue(string name)
		{
			return Overwrited.GetModifierValue(name);
		}

		IEnumerable<string> IMemberDefinition.GetModifierValues(string name)
		{
			return Overwrited.GetModifierValues(name);
		}

		#endregion

		#region IMemberInfo Members

		PEMType IMemberInfo.PEMType
		{
			get { return Overwrited.PEMType; }
		}

		ITypedObjectInfo IMemberInfo.Type
		{
			get { return Overwrited.Type; }
		}

		string IMemberInfo.TypeName
		{
			get { return Overwrited.TypeName; }
		}

		string IMemberInfo.Signature
		{
			get { return Overwrited.Signature; }
		}

		MemberStatus IMemberInfo.Status
		{
			get { return Overwrited.Status; }
		}

		#endregion

		#region IBaseInfo Members

		string IBaseInfo.Name
		{
			get { return Overwrited.Name; }
		}

		string IBaseInfo.Namespace
		{
			get { return Overwrited.Namespace; }
		}

		string IBaseInfo.FullName
		{
			get { return Overwrited.FullName; }
		}

		#endregion



		#region IMethodInfo Members

		/// <summary>
		/// Both the minimum and the maximum equal the key count, so calls must pass exactly one
		/// argument per key attribute, or none when no keys were collected.
		/// </summary>
		int IMethodInfo.MinParameterCount
		{
			get { return m_Parameters.Count; }
		}

		int IMethodInfo.MaxParameterCount
		{
			get { return m_Parameters.Count; }
		}

		IEnumerable<IParameterInfo> IMethodInfo.Parameters
		{
			get
			{
				// Each enumeration walks the stored wrappers again, in the order the keys were
				// added.
				foreach (AttributeParameterWrapper param in m_Parameters)
					yield return param;
			}
		}

		#endregion
	}

	public class AttributeParameterWrapper : IParameterDefinition
	{
		private Attribute m_Parameter;

		public AttributeParameterWrapper(Attribute parameter)
		{
			m_Parameter = parameter;
		}

		protected Attribute Definition
		{
			get { return m_Parameter; }
		}

		#region IBaseInfo Members

		public string Name
		{
			get { return Definition.Name; }
		}

		public string Namespace
		{
			get { return null; }
		}

		public string FullName
		{
			get { return BaseInfo.FullName(this); }
		}

		#endregion

		#region IParameterInfo Members

		public ITypedObjectInfo Type
		{
			// The type is resolved on every read through the data type provider of the attribute's
			// model; the explicit IMemberInfo.Type below returns null, so the result depends on
			// which interface the caller uses.
			get { return DataTypeProvider.GetProvider(this.Definition.Model).GetObjectInfo(this.Definition.Model, (ITypedObject)this.Definition); }
		}

		public bool IsCollection
		{
			// Reads the attribute's AttCollection property as a bool.
			get { return m_Parameter.GetPropertyValue<bool>("AttCollection"); }
		}

		public bool IsOptional
		{
			// Key parameters are always required, matching the equal minimum and maximum counts on
			// the method.
			get { return false; }
		}

		#endregion

		#region IMemberInfo Members

		public PEMType PEMType
		{
			get { return PEMType.Parameter; }
		}

		ITypedObjectInfo IMemberInfo.Type
		{
			get
			{
				return null;
			}
		}

		public string TypeName
		{
			get { return null; }
		}

		public string Signature
		{
			get{ return null;}
		}

		public MemberStatus Status
		{
			get { return MemberStatus.Overridable; }
		}

		#endregion

		#region IMemberDefinition Members

		public IClassDefinition Parent
		{
			get { return null; }
		}

		public IClassDefinition Datatype
		{
			get { return null; }
		}

		public IEnumerable<IModifierDefinition> Modifiers
		{


			get { yield break; }
		}

		public bool HasModifier(string name)
		{
			return false;
		}
		public string GetModifierValue(string name)
		{
			return null;
		}
		public IEnumerable<string> GetModifierValues(string name)
		{
			yield break;
		}
		#endregion

	}

	public class BCTypeInfo : StructuredTypeInfo, ITypedObjectInfo2
	{
		readonly Transaction m_Trn;

		/// <summary>
		/// The base type is given a structure reference built from the transaction's type and id;
		/// the instance is marked as not a collection, and its item is set to the root level.
		/// </summary>
		public BCTypeInfo(Transaction trn)
			: base(trn, new StructureTypeReference(trn.Type, trn.Id), trn.Name)
		{
			m_Trn = trn;

			IsCollection = false;
			m_Item = trn.Structure.Root;
		}

		protected override eDBType GetInfoType()
		{
			return eDBType.GX_BUSCOMP;
		}

		public IEnumerable<IMemberInfo> GetMemberInfo(PEMType type, PEMModifier modifier, PEMFlags flags, string memberName)
		{
			// For attributes and properties, a root-level attribute with the name is yielded
			// first, then at most one child level whose name matches ignoring case, so one name
			// can yield both. The inherited collection and datatype members are appended for every
			// member type.
			if (type == PEMType.Atribute || type == PEMType.Property)
			{
				TransactionLevel structItem = m_Trn.Structure.Root;

				var memberInfo = structItem.GetAttribute(memberName);
				if (memberInfo != null)
				{
					yield return new StructuredMemberInfo(this.m_Trn.Module, null, memberInfo);
				}

				foreach (TransactionLevel level in structItem.Levels)
				{
					if (level.Name.ToLower() == memberName.ToLower())
					{
						yield return new BCLevelMemberInfo(level);
						break;
					}
				}
			}
			foreach (IMemberInfo member in GetFilterdCollectionAndDataTypePEM(type, modifier, memberName))
			{
				yield return member;
			}
		}

		public bool SupportSeek()
		{
			return true;
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags, string startingWith)
		{
			// A null or empty prefix returns the full listing; otherwise, for example, "cust"
			// keeps "CustomerId" through an invariant, case-insensitive prefix match.
			IEnumerable<IMemberInfo> members = this.GetPEMsByType(type, modifier, flags);

			if (!String.IsNullOrEmpty(startingWith))
				members = members.Where(delegate(IMemberInfo member)
				{
					return member.Name.StartsWith(startingWith, StringComparison.InvariantCultureIgnoreCase);
				});

			return members;
		}
	}

}
