/*
 * Default deploy observers. They write to the given output, accept a certificate when there are no
 * policy errors or when TrustAnyCertificate is set, and give up on a stalled installation unless a
 * subclass overrides that.
 */
using Jalnora.Architecture.Common.Services;
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Jalnora.GxCloud.Common.Services
{
	public class DeployObserver : IDeployObserver
	{
		public DeployObserver(IOutputTarget output)
		{
			Output = output;
		}

		public IOutputTarget Output { get; private set; }

		public bool TrustAnyCertificate { get; set; }

		public virtual bool ValidateCertificate(X509Certificate cert, X509Chain chain, SslPolicyErrors errors)
		{
			return errors == SslPolicyErrors.None || TrustAnyCertificate;
		}
	}

	public class DeployInstallationObserver : DeployObserver, IDeployInstallationObserver
	{
		public DeployInstallationObserver(IOutputTarget output)
			:base(output)
		{}

		/// <summary>
		/// Returning false means stop waiting, whatever the elapsed time. Override it to ask the
		/// user.
		/// </summary>
		public virtual bool ContinueWaitingForStalledInstallation(TimeSpan elapsed)
		{
			return false;
		}
	}
}
