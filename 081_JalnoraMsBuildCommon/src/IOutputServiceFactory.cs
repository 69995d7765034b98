/*
 * Declares a factory contract whose Create method supplies an IOutputTarget.
 */
using Jalnora.Architecture.Common.Services;

namespace Jalnora.MsBuild.Common
{
	public interface IOutputServiceFactory
	{
		IOutputTarget Create();
	}
}
