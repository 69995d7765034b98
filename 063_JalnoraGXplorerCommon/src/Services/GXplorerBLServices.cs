/*
 * Exposes the specifier and runtime services by looking each up in the shared Services registry
 * under a fixed Guid on every property read, with no caching.
 */
using System;

using Jalnora.Architecture.Common.Services;

namespace Jalnora.GXplorer.Common.Services
{
	public class GXplorerBLServices
	{
		private static readonly Guid SpecifierServiceGuid = new Guid("26DA3E16-3BEE-4411-A364-7B09A7CE33C0");
		private static readonly Guid RuntimeServiceGuid = new Guid("178CBB4D-4F78-4542-9105-725CADDBCA7A");

		public static IGXplorerSpecifierService SpecifierService
		{
			get
			{
				// The as cast yields null if the returned object is not an
				// IGXplorerSpecifierService, so callers must check for null.
				return Jalnora.Architecture.Common.Services.Services.GetService(SpecifierServiceGuid) as IGXplorerSpecifierService;
			}
		}

		public static IGXplorerRuntimeService RuntimeService
		{
			get
			{
				return Jalnora.Architecture.Common.Services.Services.GetService(RuntimeServiceGuid) as IGXplorerRuntimeService;
			}
		}
	}
}
