/*
 * Exposes the UI services as static properties, and each property looks its service up by a fixed
 * Guid key in the shared service registry on every read.
 */
using System;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Aldanix.Common.Services
{
	public class AldanixUIServicesGuid
	{
		/// <summary>
		/// The implementations must be registered under these same Guids for the lookups to find
		/// them.
		/// </summary>
		public static readonly Guid SDialogsService = new Guid("69EB41F7-64D7-445c-9EF9-7F38DAA77602");

		public static readonly Guid SOutputService = new Guid("164B43C8-C0B3-4186-B0E5-908ED22F3F95");

		public static readonly Guid SToolWindowsService = new Guid("6FF93754-99E8-4868-83E1-AD06A948D3DC");
	}

	public class AldanixUIServices
	{
		public static IAldanixDialogsService Dialogs
		{
			get
			{
				return Jalnora.Architecture.Common.Services.Services.GetService(
					AldanixUIServicesGuid.SDialogsService) as IAldanixDialogsService;
			}
		}

		public static IAldanixOutputService AldanixOutput
		{
			get
			{
				// Any exception from the lookup is swallowed and null is returned, so callers must
				// check for null. Dialogs has no such guard, so its exceptions pass through.
				try
				{
				return Jalnora.Architecture.Common.Services.Services.GetService(AldanixUIServicesGuid.SOutputService) as IAldanixOutputService;
			}
				catch
				{ }
				return null;
			}
		}

		public static IAldanixToolWindowsService ToolWindows
		{
			get
			{
				try
				{
				return Jalnora.Architecture.Common.Services.Services.GetService(
                    AldanixUIServicesGuid.SToolWindowsService) as IAldanixToolWindowsService;
				}
				catch
				{
				}
				return null;
			}
		}
	}
}
