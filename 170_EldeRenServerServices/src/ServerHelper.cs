/*
 * Lets clients probe the server before working with it: whether it is alive, whether a knowledge
 * base is hosted, its security and authentication settings, and its UTC clock. Being alive
 * requires both a started business layer and the server reporting itself available. Most calls
 * turn exceptions into client faults, but IsServerSecure, ServerInfo and ServerUTCTime do not wrap
 * theirs.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using EldeRen.Server.Contracts;
using EldeRen.Server.Services.Managers;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using NormeTra.Common;
using NormeTra.Common.Catalog;

namespace EldeRen.Server.Services
{
	/// <summary>
	/// HelperService: whether the server is up and secured, which knowledge bases it hosts, its clock.
	/// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
	public class ServerHelper : IServerHelper
	{
		public bool IsServerAlive(string clientVersion)
		{
			try
			{
				// clientVersion is not read, so every client gets the same answer.
				return BLManager.IsBLStarted && GXServicesHelper.ServerAvailable;
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		public bool IsKBHosted(string kbName)
		{
			try
			{
				// The catalog is only consulted once the business layer is up; otherwise the
				// client receives the layer's startup error as a fault.
				if (!BLManager.IsBLStarted)
					throw new GxException(BLManager.BLError);

				return KBCatalogService.ContainsName(kbName);
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		public bool IsServerSecure()
		{
			return GXServicesHelper.SecureServer;
		}

		public List<string> AuthenticationTypes()
		{
			try
			{
				return GXServicesHelper.AuthenticationTypes;
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		/// <summary>
		/// Answers with the server's state: available (the business layer started), secured, its version and clock.
		/// </summary>
		public SimpleTransfer ServerInfo(SimpleTransfer request)
		{
			// The request is never read, and the reply always carries the same four properties,
			// with the clock taken as UTC.
			SimpleTransfer response = new SimpleTransfer();
			response.Properties.Add(new BoolProp(TransferProp.SERVER_AVAILABLE, BLManager.IsBLStarted && GXServicesHelper.ServerAvailable));
			response.Properties.Add(new BoolProp(TransferProp.SERVER_SECURE, GXServicesHelper.SecureServer));
			response.Properties.Add(new StringProp(TransferProp.SERVER_GXVERSION, ProductVersionHelper.Info.Version));
			response.Properties.Add(new DateTimeProp(TransferProp.SERVER_NOW_DATE, DateTime.UtcNow));
			return response;
		}

		public DateTime ServerUTCTime()
		{
			return DateTime.UtcNow;
		}
	}
}
