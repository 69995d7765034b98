/*
 * A service that deploys a KBModel and reports success as a bool.
 */
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Services
{
	public interface IDeploymentService : IGxService
	{
		bool Deploy(KBModel model);
	}
}
