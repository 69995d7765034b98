using System;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Architecture.UI.Framework.Packages
{
	//Operations that any package should provide to a pluggable client (usually the app mgr)
	//while interacting for control resources.
	//This interface also gathers all the new UI interfaces
	public interface IGxPackageUI : IGxPackage
	{
		ICommandTarget GetCommandTarget();
		/// <summary>
		/// GetView and GetViewController take the same part type Guid, giving a view and a
		/// controller for one part.
		/// </summary>
		IGxView GetView(Guid partType);
		IGxPartController GetViewController(Guid partType);
        IToolWindow CreateToolWindow(Guid toolWindowId);
        IDynamicMenuUpdater GetDynamicMenuUpdater();
	}
}
