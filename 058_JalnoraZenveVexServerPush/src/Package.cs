/*
 * Declares a framework package with a fixed COM GUID, loaded through AbstractPackage and
 * IGxPackageBL. It reports a constant name and leaves post-initialization entirely to the base
 * class.
 */
using Jalnora.Architecture.BL.Framework.Packages;
using Jalnora.Architecture.Common.Packages;
using System.Runtime.InteropServices;
using CaldaTro.WebIdeProxy.Output;
using System;
using System.Threading;

namespace Jalnora.ZenveVex.ServerPush
{
	[Guid("7AC31608-B0AB-47d8-9A4B-C15C6559BAF2")]
	public class Package : AbstractPackage, IGxPackageBL
	{
		#region IGxPackage Members
		public override string Name
		{
			// The package identifies itself by this constant string. Every instance returns the
			// same value.
			get { return "ServerPushListener"; }
		}
		#endregion //IGxPackage Members

		#region AbstractPackage Members

		public override void PostInitialize()
		{
			// Adds no steps of its own after the base class initialization.
			base.PostInitialize();
		}
		public static SocketServer Server
		{
			get { return null; }
		}
		#endregion //AbstractPackage Members

		#region Property Values Management

		private void Bridge()
		{
			OutputService outputService = new OutputService();
			while (true)
			{
				Thread.Sleep(500);
				foreach (string session in Server.ActiveSessionList)
				{
					foreach (OutputMessage message in outputService.PopMessageForSession(session))
					{
						Server.Send(session, string.Format("{0}:{1}", message.MessageType, message.Message));
					}
				}
			}
		}
		#endregion // Property Values Management
	}
}
