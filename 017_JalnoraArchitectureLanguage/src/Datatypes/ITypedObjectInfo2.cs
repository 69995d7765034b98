using System.Collections.Generic;

namespace Jalnora.Architecture.Datatypes
{
	/// <summary>
	/// A datatype that can look a member up by name (SupportSeek) instead of listing all of its
	/// members, and list only the members whose names start with a text.
	/// </summary>
	public interface ITypedObjectInfo2 : ITypedObjectInfo
	{
		bool SupportSeek();
		IEnumerable<IMemberInfo> GetMemberInfo(PEMType type, PEMModifier modifier, PEMFlags flags, string memberName);
		IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags, string startingWith);
	}
}
