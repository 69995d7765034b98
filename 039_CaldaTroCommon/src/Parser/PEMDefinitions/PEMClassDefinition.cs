/*
 * Abstract base for a class description that reports its members to type-info consumers.
 * Subclasses supply the name, the namespace and the three-argument member query, and the other
 * interface members get fixed defaults. The shorter member-query overloads feed into that abstract
 * query, so it is the only one a subclass must implement for member lookup to work.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Diagnostics;

namespace CaldaTro.Common.Parser.PEMDefinitions
{
	public abstract class PEMClassDefinition :
		ITypedObjectInfo, IBaseInfo
	{
		public abstract string Name { get; }
		public abstract string Namespace { get; }

		public abstract IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags);

		// IBaseInfo
		public virtual string FullName => BaseInfo.FullName(this);

		// IBaseSecurityInfo
		public virtual bool IsBasicType => false;
		public virtual bool IsPublic => false;

		// ITypeInfo
		public virtual string TypeId => throw new GxException("Unsupported operation");
		/// <summary>
		/// Reports every type and modifier as present, so a caller that checks HasInfo before
		/// asking for members always goes on to query them.
		/// </summary>
		public virtual bool HasInfo(PEMType type, PEMModifier modifier) => true;

		/// <summary>
		/// PEMType.Unknown with PEMModifier.None asks for every member, and the two-argument
		/// overload adds PEMFlags.OnlyDeriving.
		/// </summary>
		public virtual IEnumerable<IMemberInfo> GetPEMs() => GetPEMsByType(PEMType.Unknown, PEMModifier.None);
		public virtual IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier) => GetPEMsByType(type, modifier, PEMFlags.OnlyDeriving);

		// ITypedBaseInfo
		public virtual object TypedObject => null;
	}
}
