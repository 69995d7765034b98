using System.Collections.Generic;

namespace Jalnora.Architecture.Datatypes
{
	/// <summary>
	/// A method (or function, or rule) definition: its parameters and how many a call may pass;
	/// MaxParameterCount is -1 when the count is open.
	/// </summary>
	public interface IMethodInfo : IMemberInfo
	{
		int MinParameterCount { get; }
		int MaxParameterCount { get; }
		IEnumerable<IParameterInfo> Parameters { get; }
	}
}
