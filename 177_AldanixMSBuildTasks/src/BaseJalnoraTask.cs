/*
 * Wraps a subclass's InternalExecute in uniform MSBuild logging: a start banner with the subclass
 * Label, then a Success or Failed line, then a finish banner. Any exception the subclass throws is
 * caught and logged with its details, so Execute reports failure instead of letting the exception
 * propagate.
 */
using System;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using Jalnora.Common;
using Jalnora.Udm.Framework;
using CaldaTro.Common.CustomTypes;

namespace Aldanix.MSBuild.Tasks
{
	public abstract class BaseJalnoraTask : JalnoraTask
	{
		/// <summary>
		/// Logging purposes.
		/// </summary>
		protected abstract string Label { get; }

		protected BaseJalnoraTask() { }

		/// <summary>
		/// Do stuff!
		/// </summary>
		/// <returns>true if succeeded</returns>
		protected abstract bool InternalExecute();

		public override bool Execute()
		{
			// Stays false when InternalExecute throws, so every exception also produces the Failed
			// line and a false result.
			bool bSuccess = false;
			Log.LogMessage(string.Format("=========== {0} Task started ==========", Label));
			try
			{
				bSuccess = InternalExecute();
			}
			catch (Exception ex)
			{
				Log.LogError("Unexpected error occurred:");
				Log.LogErrorFromException(ex);
			}

			if (bSuccess)
				Log.LogMessage(string.Format("> {0} Success", Label));
			else
				Log.LogError(string.Format("> {0} Failed", Label));

			Log.LogMessage(string.Format("=========== {0} Task finished ==========", Label));

			return bSuccess;
		}
	}
}
