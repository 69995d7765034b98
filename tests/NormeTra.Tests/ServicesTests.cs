using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using EldeRen.Server.Contracts;
using EldeRen.Server.Services;
using EldeRen.Server.Services.Managers;
using Jalnora.Core;
using NormeTra.Common;
using Xunit;

namespace NormeTra.Tests
{
	/// <summary>
	/// The console host's services, opened as Program.Main opens them (a ServiceHost per service under the server
	/// URL), answering over 127.0.0.1.
	/// </summary>
	public class ServicesTests
	{
		private static string FreeServerUrl()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return "http://127.0.0.1:" + port + "/GXserver";
		}

		internal static TResult Call<TContract, TResult>(Type service, string name, Func<TContract, TResult> call)
		{
			Uri address = new Uri(FreeServerUrl() + "/" + name);
			ServiceHost host = new ServiceHost(service, address);
			host.Open();
			try
			{
				ChannelFactory<TContract> factory = new ChannelFactory<TContract>(new BasicHttpBinding(), new EndpointAddress(address));
				try
				{
					return call(factory.CreateChannel());
				}
				finally
				{
					factory.Abort();
				}
			}
			finally
			{
				host.Close();
			}
		}

		[Fact]
		public void HelperServiceAnswersOverLoopback()
		{
			DateTime before = DateTime.UtcNow.AddSeconds(-1);
			DateTime serverTime = Call<IServerHelper, DateTime>(typeof(ServerHelper), "HelperService.svc", helper => helper.ServerUTCTime());
			Assert.InRange(serverTime.ToUniversalTime(), before, DateTime.UtcNow.AddSeconds(1));
		}

		/// <summary>
		/// The server's start (BLManager.StartBL's call) asks the protection library for a licence first.
		/// </summary>
		[Fact]
		public void TheLicenceRefusesTheServerStart()
		{
			string folder = System.IO.Path.GetDirectoryName(typeof(ServicesTests).Assembly.Location);
			Connector.CustomStartBL(folder, System.IO.Path.Combine(folder, "binGenexus"), false, new WebPackageChooser());

			Assert.False(BLManager.CanStartBL);
			Assert.Contains("protection library", Connector.StartError);
		}

		/// <summary>
		/// Only asked (throwException false), a KB-exclusive check on a KB another request holds answers false with the
		/// locking message (srv014) instead of throwing.
		/// </summary>
		[Fact]
		public void TheLockCheckAnswersFalseOnAKnowledgeBaseInUse()
		{
			using (KBLockingManager.LockKnowledgeBase("lockcheck", string.Empty, "ana", Guid.NewGuid(), KBLock.GetVersionsAction))
			{
				string message;
				Assert.False(KBLockingManager.IsOkToLock("lockcheck", string.Empty, "ben", Guid.NewGuid(), KBLock.GetCheckKBAction, false, out message));
				Assert.StartsWith("srv014:", message);
			}
		}
	}
}
