/*
 * Makes the version named by VersionName the active one. An unknown name throws, which the catch
 * turns into an error line and false. A null KB also yields false.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.MsBuild.Common;
using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Helpers;
using Elderen.MsBuild.Tasks.Resources;


namespace Elderen.MsBuild.Tasks
{
	public class SetActiveVersion : JalnoraTask
	{
		private string m_kbVersionName;

		[Required]
		public string VersionName
		{
			set
			{
				m_kbVersionName = value;
			}
			get
			{
				return m_kbVersionName;
			}
		}

		public override bool Execute()
		{
			bool result = true;

			if (this.KB != null)
			{
				OutputSubscribe();

				try
				{
					CommonServices.Output.StartSection("Set Active Version", Messages.SetActiveVersion);
					KBVersion kbVersion = KBVersion.Get(this.KB, VersionName);

					if (kbVersion == null)
					{
						throw new GxException(Messages.FormatVersion_X_DoesNotExist(VersionName));
					}

					KBVersionHelper.SetAsActive(kbVersion);
					// Success is checked by reading back the design model's version and comparing
					// it to the requested one, so a call that returns without switching still
					// fails.
					result = this.KB.DesignModel.KBVersion == kbVersion;
				}
				catch (Exception ex)
				{
					CommonServices.Output.AddErrorLine(ex.Message);
					result = false;
				}
				finally
				{
					CommonServices.Output.EndSection("Set Active Version", Messages.SetActiveVersion, result);
					OutputUnsubscribe();
				}
			}
			else
			{
				result = false;
			}

			return result;
		}
	}
}
