using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The IDE's navigator service (UIServices.Navigator), which the start registers: its navigator is the KB explorer.
	/// </summary>
	internal sealed class NavigatorService : AbstractService, INavigatorService
	{
		private readonly INavigator m_Navigator;

		public NavigatorService(INavigator navigator)
		{
			m_Navigator = navigator;
		}

		public override Guid Id { get { return UIServicesGuid.SNavigatorService; } }

		public INavigator GetNavigator()
		{
			return m_Navigator;
		}
	}
}
