using System.Collections.Generic;

namespace CaldaTro.Common.Objects
{
	/// <summary>
	/// A callable thing made of callable members (a pattern instance, its levels and panels),
	/// each reached by its member name.
	/// </summary>
	public interface IMultiCallableObject : ICallableInfo
	{
		string MemberName { get; }
		IEnumerable<IMultiCallableObject> GetMembers();
	}
}
