using System;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Names the interceptor type that handles a resolver's calls.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
	public sealed class InterceptorAttribute : Attribute
	{
		public InterceptorAttribute(string interceptorTypeName)
		{
			InterceptorTypeName = interceptorTypeName;
		}

		public string InterceptorTypeName { get; }
	}
}
