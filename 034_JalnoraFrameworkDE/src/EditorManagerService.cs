using System;
using System.Linq;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The IDE's editor manager (UIServices.EditorManager), which the start registers: the editor
	/// (view) and controller of a part type are those a loaded UI package registers for it
	/// (AddEditor / AddController), the preferred package's first.
	/// </summary>
	internal sealed class EditorManagerService : AbstractService, IEditorManagerService
	{
		private readonly IGxPackageManager m_Packages;

		public EditorManagerService(IGxPackageManager packages)
		{
			m_Packages = packages;
		}

		public override Guid Id { get { return UIServicesGuid.SEditorManagerService; } }

		private T First<T>(Guid preferredPackageId, Func<IGxPackageUI, T> create) where T : class
		{
			return m_Packages.Packages.OfType<IGxPackageUI>()
				.OrderBy(package => package.Id == preferredPackageId ? 0 : 1)
				.Select(create).FirstOrDefault(made => made != null);
		}

		public IGxView GetEditor(Guid partId)
		{
			return GetEditor(Guid.Empty, partId);
		}

		public IGxView GetEditor(Guid preferredPackageId, Guid partId)
		{
			return First(preferredPackageId, package => package.GetView(partId));
		}

		public IGxPartController GetController(Guid partId)
		{
			return GetController(Guid.Empty, partId);
		}

		public IGxPartController GetController(Guid preferredPackageId, Guid partId)
		{
			return First(preferredPackageId, package => package.GetViewController(partId));
		}
	}
}
