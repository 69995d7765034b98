/*
 * Callbacks that deploy calls use to write output, accept or reject server certificates and decide
 * whether to keep waiting for stalled installations.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Jalnora.Architecture.Common.Services;
using System.Net.Security;

namespace Jalnora.GxCloud.Common.Services
{
	public interface IDeployObserver
	{
		IOutputTarget Output { get; }
		bool ValidateCertificate(X509Certificate cert, X509Chain chain, SslPolicyErrors errors);
	}

	public interface IDeployInstallationObserver : IDeployObserver
	{
		bool ContinueWaitingForStalledInstallation(TimeSpan elapsedTime);
	}
}
