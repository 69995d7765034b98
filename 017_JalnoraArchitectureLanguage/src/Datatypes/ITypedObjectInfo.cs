using System.Collections.Generic;

namespace Jalnora.Architecture.Datatypes
{
	/// <summary>
	/// A datatype as the language sees it: whether it is basic, and the properties, events and
	/// methods (PEMs) it offers.
	/// </summary>
	public interface ITypedObjectInfo : IBaseInfo
	{
		bool IsBasicType { get; }
		bool IsPublic { get; }
		string TypeId { get; }
		object TypedObject { get; }

		bool HasInfo(PEMType type, PEMModifier modifier);
		IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier);
		IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags);
		IEnumerable<IMemberInfo> GetPEMs();
	}
}
