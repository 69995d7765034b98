using CaldaTro.Common.Entities;
using CaldaTro.Common.Run;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
	/// <summary>
	/// The C# web target (and the fallback of generators without a runner of their own): the run
	/// steps are the base runner's, driven by the environment's entries.
	/// </summary>
	public class RunDotNet : RunBase
	{
		public RunDotNet(GxEnvironment environment)
			: base(environment)
		{
		}
	}
}
