using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The IDE's toolbox service (UIServices.Toolbox), which the start registers: the active editor
	/// hands it the toolbox items it offers (its categories and default item); it keeps them as the
	/// current ones.
	/// </summary>
	internal sealed class ToolboxService : AbstractService, IToolboxService
	{
		public override Guid Id { get { return UIServicesGuid.SToolboxService; } }

		public IToolboxItemsDescriptor Current { get; private set; }

		public void ReloadCategories(IToolboxItemsDescriptor descriptor)
		{
			Current = descriptor;
		}
	}
}
