// Stand-in for the devices generators' runner (it comes with the generator engines, not in this tree): the run type
// RunService loads for an environment of the Smart Devices or Android generator (26, 27; the devices pattern's build
// adds them), named by the program's configuration (appSettings "Generator:<id>", this assembly's path from the
// program's folder). Its run is RunBase's own: the generators write no program here, so there is nothing to make,
// compile or start.
using CaldaTro.Common.Entities;
using CaldaTro.Common.Run;
using CaldaTro.Common.Services;

[assembly: GxGeneratorRun(typeof(Jalnora.Packages.Specifier.SmartDevicesRun))]

namespace Jalnora.Packages.Specifier
{
	public class SmartDevicesRun : IRunBaseFactory
	{
		public RunBase CreateRunBase(GxEnvironment env)
		{
			return new Run(env);
		}

		private class Run : RunBase
		{
			public Run(GxEnvironment environment)
				: base(environment)
			{
			}
		}
	}
}
