using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Datatypes
{
	/// <summary>
	/// All the overloads of one method name; indexes are zero-based.
	/// </summary>
	public interface IOverloadMethodInfo : IBaseInfo
	{
		int OverloadCount { get; }
		int GetParameterCount(int overloadMethod);
		IEnumerable<IParameterInfo> GetParameters(int overloadMethod);
		string GetSignature(KBModel model, int methodIndex);
		IMethodInfo GetDefinition(int methodIndex);
	}
}
