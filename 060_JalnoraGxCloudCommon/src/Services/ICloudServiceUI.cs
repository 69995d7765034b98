/*
 * UI-side cloud actions: deploy, link or unlink an application, and store cloud credentials.
 */
using System;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.GxCloud.Common.Services
{
	public interface ICloudServiceUI : IGxService
	{
		bool Deploy();
		bool ConnectToExistingApplication();
		bool RemoveConnectionToApp(Guid appGuid);
		void SaveCredentials(string cloudUsername, string cloudPassword);
	}
}
