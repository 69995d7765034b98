/*
 * Deletes leftover temporary files, then starts the specifier daemon for the loaded KB with
 * SegmentName, MutexName and GXProcessId. When IsVallevan is true, the specifier service is looked
 * up by a fixed GUID. Otherwise the process is flagged as specifier, and the default specifier is
 * initialised before it starts. The StartDaemon result is the task result, and any exception is
 * logged, written to output and leaves it false.
 */
using System;
using Jalnora.MsBuild.Common;
using Microsoft.Build.Framework;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Services;
using System.IO;

namespace Elderen.MsBuild.Tasks
{
    public class SpecifierDaemon : JalnoraTask
    {
        private int m_GXProcessId = 0;
        private string m_MutexName;
        private string m_SegmentName;

        public string MutexName
        {
            set { m_MutexName = value; }
            get { return m_MutexName; }
        }

        public string SegmentName
        {
            set { m_SegmentName = value; }
            get { return m_SegmentName; }
        }

        public int GXProcessId
        {
            set { m_GXProcessId = value; }
            get { return m_GXProcessId; }
        }

        #region JalnoraTask

        public override bool Execute()
        {
            bool success = false;
            OutputSubscribe();
            try
            {
                WipeTemporaryFiles();

                if (JalnoraTask.IsVallevan)
                {
                    Guid doNotCheckInOut = new Guid("746E4608-E61D-44f2-BABB-59EC3D657DDF");
                    ISpecifierService specifierService = Jalnora.Architecture.Common.Services.Services.GetService(doNotCheckInOut) as ISpecifierService;
                    success = specifierService.StartDaemon(this.KB, SegmentName, MutexName, GXProcessId);
                }
                else
                {
                    GxProcess.IsSpecifier = true;
                    // On this path only, Initialize must run before StartDaemon.
                    CalroRaServices.Specifier.Initialize(this.KB);
                    success = CalroRaServices.Specifier.StartDaemon(this.KB, SegmentName, MutexName, GXProcessId);
                }
            }
            catch (System.Exception e)
            {
                Jalnora.Common.Exceptions.ExceptionManager.LogException(e);
                CommonServices.Output.AddErrorLine(e);
            }
            finally
            {
                OutputUnsubscribe();
            }
            return success;
        }

		/// <summary>
		/// Matches APO*.tmp only at the top level of the temp folder. Any error, such as a locked
		/// file, ends the loop silently and leaves the remaining files in place.
		/// </summary>
		private void WipeTemporaryFiles()
		{
			// delete old temporary files
			try
			{
				string tempPath = Path.GetTempPath();
				foreach (string file in Directory.GetFiles(tempPath, "APO*.tmp", SearchOption.TopDirectoryOnly))
					File.Delete(Path.Combine(tempPath, file));
			}
			catch { }
		}

		#endregion

	}
}
