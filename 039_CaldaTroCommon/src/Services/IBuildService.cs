using Jalnora.Architecture.Common.Services;

namespace CaldaTro.Common.Services
{
	/// <summary>
	/// The IDE's build: whether a build is running (commands that change the KB's setup are off
	/// meanwhile).
	/// </summary>
	public interface IBuildService : IGxService
	{
		bool IsBuilding { get; }
	}
}
