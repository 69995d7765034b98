namespace Elderen.MsBuild.Tasks
{
    using System;
    using Jalnora.Architecture.Common.Services;
    using Jalnora.MsBuild.Common;

    /// <summary>
    /// Added to close current XmlOutput file
    /// </summary>
    public class CloseXmlOutputFile : JalnoraTask
	{
		/// <summary>
		/// Closes the current XmlOutput file.
		/// </summary>
        public CloseXmlOutputFile()
		{
		}

		/// <summary>
		/// Executes the task.
		/// </summary>
		/// <returns>true if success, false otherwise.</returns>
		public override bool Execute()
		{
			bool success = true;

			try
			{
                // The lock protects the shared flag while this task subscribes to output.
                lock (m_lockObject)
                {
					OutputSubscribe();
                    // Setting this flag asks for the XML output file to be closed when output
                    // completes, rather than closing it immediately.
                    CloseXmlOutputOnCompletion = true;
				}
			}
			catch (Exception e)
			{
                Jalnora.Common.Exceptions.ExceptionManager.LogException(e);
				CommonServices.Output.AddErrorLine(e.Message);
				success = false;
			}
			finally
			{
				this.OutputUnsubscribe();
			}

			return success;
		}
	}
}
