using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Packages.Comparer.UI.Managers;

namespace Jalnora.Packages.Comparer.UI
{
	/// <summary>
	/// The comparer's UI package: its service (ComparerService, UIServices.Comparer: the comparer
	/// window, the structure, source and visual diff views and the parts' structure helpers) is
	/// declared in ComparerUI.package; the package adds the comparer's commands (CommandManager).
	/// </summary>
	[Guid("3866e46e-27ce-4aed-abdd-60dd176ce3d7")]
	public class Package : AbstractPackageUI
	{
		public override string Name
		{
			get { return "Comparer UI"; }
		}

		public override void Initialize(IGxServiceProvider services)
		{
			base.Initialize(services);
			AddCommandTarget(new CommandManager());
		}
	}
}
