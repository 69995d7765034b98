/*
 * Makes sure a client's knowledge base is the same KB the server hosts under that name before an
 * operation goes on.
 */
using System;
using Jalnora.Common.Diagnostics;
using EldeRen.Server.Contracts;
using Jalnora.Common.Tracing;
using NormeTra.Common;

namespace EldeRen.Server.Services.Tools
{
	internal class Util
	{
		public static void CheckValidClientKB(RemoteKBData data)
		{
			CheckValidClientKB(data.KBName, data.KBGuid);
		}

		/// <summary>
		/// Passes when validation is off, when the client sent Guid.Empty, or when the Guid equals
		/// the hosted KB's Properties.Guid. Otherwise it traces both Guids and throws an InvalidKB
		/// exception.
		/// </summary>
		public static void CheckValidClientKB(string kbname, Guid kbguid)
		{
			if (GXServicesHelper.ValidateKB && kbguid != Guid.Empty && kbguid != GXServicesHelper.GetKB(kbname).Properties.Guid)
			{
				TraceManager.Debug(Resources.Messages.FormatCheckValidClientKBFailed(kbname, GXServicesHelper.GetKB(kbname).Guid, kbguid));
				throw MessageManager.GXserverException(ErrorCode.InvalidKB, kbname);
			}
		}

		/// <summary>
		/// Marked obsolete as an error, so any call to it fails to compile.
		/// </summary>
		[Obsolete("Not needed anymore", true)]
		public static void CheckClientOnTime(RemoteKBData data)
		{
			DateTime dt = DateTime.UtcNow;
			DateTime dt2 = data.UtcDateTime;

			if (dt.Subtract(dt2).Ticks < 0)
			{
				throw MessageManager.GXserverException(ErrorCode.OutOfTime, dt2, dt);
			}
		}
	}
}
