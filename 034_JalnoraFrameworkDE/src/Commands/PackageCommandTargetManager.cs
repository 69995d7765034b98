using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.FrameworkDE.Commands
{
	/// <summary>
	/// Command targets and dynamic menu updaters of the loaded UI packages. Each package's command
	/// target handles the commands it defines; the targets of the other packages form the chain.
	/// </summary>
	public class PackageCommandTargetManager : ICommandTargetManager, IDynamicMenuUpdaterManager
	{
		private readonly IGxPackageManager m_Packages;
		private readonly List<ICommandTarget> m_Before = new List<ICommandTarget>();
		private readonly List<ICommandTarget> m_After = new List<ICommandTarget>();

		public PackageCommandTargetManager(IGxPackageManager packages)
		{
			m_Packages = packages;
		}

		/// <summary>
		/// Targets asked before the package that defines a command, such as the active editor.
		/// </summary>
		public IList<ICommandTarget> BeforePackageTargets
		{
			get { return m_Before; }
		}

		public IList<ICommandTarget> AfterPackageTargets
		{
			get { return m_After; }
		}

		public IEnumerable<ICommandTarget> BeforePackageChainOfCommand()
		{
			return m_Before.ToArray();
		}

		public IEnumerable<ICommandTarget> AfterPackageChainOfCommand()
		{
			return m_After.ToArray();
		}

		/// <summary>
		/// The before targets, the target of the package that defines the command, then the after targets.
		/// </summary>
		public IEnumerable<ICommandTarget> CurrentChainOfCommand(CommandKey commandKey)
		{
			foreach (ICommandTarget target in m_Before)
				yield return target;

			ICommandTarget packageTarget = GetPackage(commandKey.Package);
			if (packageTarget != null)
				yield return packageTarget;

			foreach (ICommandTarget target in m_After)
				yield return target;
		}

		public ICommandTarget GetPackage(Guid guid)
		{
			IGxPackageUI package = m_Packages.GetPackage(guid) as IGxPackageUI;
			return package == null ? null : package.GetCommandTarget();
		}

		/// <summary>
		/// The updater of the package that defines the menu comes first, then those of the other UI packages.
		/// </summary>
		public IEnumerable<IDynamicMenuUpdater> CurrentChainOfUpdaters(Guid package)
		{
			IGxPackageUI owner = m_Packages.GetPackage(package) as IGxPackageUI;
			if (owner != null && owner.GetDynamicMenuUpdater() != null)
				yield return owner.GetDynamicMenuUpdater();

			foreach (IGxPackage other in m_Packages.Packages)
			{
				IGxPackageUI ui = other as IGxPackageUI;
				if (ui != null && ui != owner && ui.GetDynamicMenuUpdater() != null)
					yield return ui.GetDynamicMenuUpdater();
			}
		}
	}
}
