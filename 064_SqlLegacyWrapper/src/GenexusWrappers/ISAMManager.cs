/*
 * Provides static ISAM and IO-lock entry points that keep no state and touch nothing: the pointer
 * calls yield zero or null, the lock calls return 0, and the location and close calls return at
 * once.
 */
namespace GenexusWrappers
{
	using System;
	using Jalnora.Common.Properties;

	using Jalnora.Common.Helpers;
	using Jalnora.Common.Helpers.Errors;
	using CaldaTro.Common;
	using CaldaTro.Common.CrossPlatform;
	using Jalnora.Udm.Framework;
	using Microsoft.Practices.EnterpriseLibrary.Logging;
	using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

	internal class ISAMManager
	{
		public static IntPtr GetIFILs(string kbSchema)
		{
			return IntPtr.Zero;
		}

		public static void SetCurrentKBLocation(string kbLocation)
		{
		}

		unsafe public static int* OpenCurrentIsam()
		{
			return null;
		}

		public static void CloseCurrentIsam()
		{
		}


		public static int BeginIOLock()
		{
			return 0;
		}
		public static int EndIOLock()
		{
			return 0;
		}

		/// <summary>
		/// Public and not readonly, so any caller can replace this schema name for the whole
		/// process.
		/// </summary>
		public static string LocalSchemaName = "NormalizationTables";

	}

}
