/*
 * Declares a single parameterless notification method, OnAuthorizationRequired, with no return
 * value.
 */
using Jalnora.Common.Diagnostics;

namespace Jalnora.Architecture.Common.Product
{
	public interface IProductAuthorizer
	{
		void OnAuthorizationRequired();
	}
}
