/*
 * Creates a new version from a parent version of the knowledge base. The parent is the version
 * named by Parent, or the active version when Parent is null or empty. A missing parent throws,
 * and the catch turns that into an error line and a false result. The output section is always
 * closed in finally.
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
	public class CreateVersion : JalnoraTask
	{
		private string m_fromKBVersionName;
		private string m_kbVersionName;
		private string m_kbVersionDescription;

		public string Parent
		{
			set
			{
				m_fromKBVersionName = value;
			}
			get
			{
				return m_fromKBVersionName;
			}
		}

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

		public string VersionDescription
		{
			set
			{
				m_kbVersionDescription = value;
			}
			get
			{
				return m_kbVersionDescription;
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
					CommonServices.Output.StartSection("Create Version", Messages.CreateVersion);
					KBVersion parentVersion = string.IsNullOrEmpty(Parent) ? KBVersion.GetActive(this.KB) : KBVersion.Get(this.KB, Parent);

					if (parentVersion == null)
					{
						throw new GxException(Messages.FormatParentVersion_x_DoesNotExist(Parent));
					}

					KBVersion kbVersion;
					// A parent that is a branch gets a frozen version, and any other parent gets a
					// new branch; both receive VersionName and VersionDescription.
					if (parentVersion.IsBranch)
						kbVersion = KBVersionHelper.FreezeModel(VersionName, VersionDescription, parentVersion);
					else
						kbVersion = KBVersionHelper.BranchModel(VersionName, VersionDescription, parentVersion);
					// A null version from the helper counts as failure without writing an error
					// line.
					result = kbVersion != null;
				}
				catch (Exception ex)
				{
					CommonServices.Output.AddErrorLine(ex.Message);
					result = false;
				}
				finally
				{
					CommonServices.Output.EndSection("Create Version", Messages.CreateVersion, result);
					OutputUnsubscribe();
				}
			}
			else
			{
				// A missing KB counts as failure here.
				result = false;
			}

			return result;
		}
	}
}
