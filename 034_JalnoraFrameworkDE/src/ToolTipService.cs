using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The IDE's tool tip service (UIServices.ToolTip): the packages add the providers of the tool
	/// tips of the objects they know.
	/// </summary>
	internal sealed class ToolTipService : IToolTipService, IGxService
	{
		private readonly List<IToolTipContentProvider> m_Providers = new List<IToolTipContentProvider>();

		public Guid Id { get { return UIServicesGuid.SToolTipService; } }
		public event EventHandler Unload;
		public void Initialize() { }
		public void UnloadService() { if (Unload != null) Unload(this, EventArgs.Empty); }

		public void AddContentProvider(IToolTipContentProvider provider)
		{
			m_Providers.Add(provider);
		}
	}
}
