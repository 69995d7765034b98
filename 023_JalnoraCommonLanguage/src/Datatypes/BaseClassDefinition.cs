/*
 * Serves as the abstract base for datatype class descriptions, giving them a shared
 * DatatypesManager and default behavior for several interfaces. Its member queries all go through
 * the three-argument GetPEMsByType, which derived classes supply. Both TypeId views come from
 * GetTypeId: the string view returns it unchanged, and the integer view parses it.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Datatypes
{
	[ObjectTypeCategory(ObjectBaseTypeValue.Datatype)]
	public abstract class BaseClassDefinition : IClassDefinition, IExtendedDataType, IGxControl, ITypedObjectInfo, IBaseInfo
	{
		public BaseClassDefinition(DatatypesManager manager)
		{
			m_Manager = manager;
		}

		public virtual bool IsBasicType
		{
			get { return false; }
		}

		string ITypedObjectInfo.TypeId
		{
			get { return GetTypeId(); }
		}
		
		/// <summary>
		/// Stops at the first member found, so a lazily produced sequence is not enumerated in
		/// full.
		/// </summary>
		public virtual bool HasInfo(PEMType type, PEMModifier modifier)
		{
			foreach (IMemberInfo info in this.GetPEMsByType(type, modifier))
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Returns all PEMs XInfo for all types, using as modifier all.
		/// </summary>
		/// <returns>
		/// A collection of XInfo (PEM XInfo).
		/// </returns>
		public IEnumerable<IMemberInfo> GetPEMs()
		{
			return this.GetPEMsByType(PEMType.All, PEMModifier.All);
		}

		public abstract string Name { get; }

		/// <summary>
		/// Defaults the flags to PEMFlags.All, so every member query ends in the abstract
		/// three-argument overload.
		/// </summary>
		public virtual IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier)
		{
			return this.GetPEMsByType(type, modifier, PEMFlags.All);
		}
		
		public abstract IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags);

		public abstract string Namespace { get; }

		public abstract string FullName { get; }

		public abstract bool IsPublic { get; }

		/// <summary>
		/// Falls back to 0 when the text is not an integer; the base GetTypeId returns an empty
		/// string, so the value is 0 unless a derived class overrides it, while "42" gives 42.
		/// </summary>
		int IExtendedDataType.TypeId
		{
			get 
			{ 
				int id = 0;
				Int32.TryParse(this.GetTypeId(), out id);
				return id;
			}
		}
		
		public PropertiesObject Properties
		{
			get { return null; }
		}

		public abstract object TypedObject { get; }

		public abstract IEnumerable<IModifierDefinition> Modifiers { get; }

		public IGxControl IGxControlParent
		{
			get { throw new NotImplementedException(); }
		}

		internal virtual string GetTypeId()
		{
			return String.Empty;
		}

		protected DatatypesManager m_Manager;

		public abstract int Id { get; }

		public abstract int AttributeId { get; }

		public abstract RuntimeControlType Type { get; }
	}
}
