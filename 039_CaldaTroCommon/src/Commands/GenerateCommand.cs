/*
 * Runs generation for a model as a cancelable command. Do may generate resources, then generates
 * the model and compresses static files, and combines the three outcomes. A shared end-of-section
 * event on ProcessRunner is set up before these steps and awaited afterwards. The object-list
 * command decides whether anything runs and, together with concurrent generation, whether
 * resources are needed; Cancel forwards to the generator service.
 */
using System;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Threading;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Build;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Commands
{
	public class GenerateCommand : ICancelableCommand
	{
		private const string FAIL_BUILD_IF_COMPRESSION_FAILS = "FailBuildIfStaticFilesCompressionFails";
		private readonly KBModel m_Model;
		private readonly IObjectListCommand m_ObjectListCommand;

		public GenerateCommand(KBModel model, IObjectListCommand objectListCommand)
		{
			this.m_Model = model;
			this.m_ObjectListCommand = objectListCommand;
		}

		#region IGxCommand Members

	    public CommandKey Key
	    {
	        get { return CommandKeys.ElderenUI.Generate; }
	    }

	    public bool Do()
		{
			// When the object-list command does not call the generator, nothing is generated and
			// the command counts as successful.
			if (this.m_ObjectListCommand.CallGenerator)
			{
				// A new unsignaled event is published on ProcessRunner before any step starts; the
				// finally block waits on it and clears it even if a step throws.
				ProcessRunner.EndSectionEvent = new System.Threading.AutoResetEvent(false);
				try
				{
					
					// The single & lets every step run even after one fails: if resource
					// generation returns false, Generate and CompressStaticFiles still run but Do
					// returns false. A failed compression only counts when the user setting asks
					// for it.
					return (!this.ShouldGenerateResources() || 
						CalroRaServices.Generators.GenerateResources(this.m_Model)) & 
						CalroRaServices.Generators.Generate(this.m_Model, 0) &
						(CalroRaServices.Generators.CompressStaticFiles(this.m_Model) || !ShouldFailIfCantCompress());
				}
                finally
                {
                    // Waits at most five seconds for the section to end, then carries on whether
                    // or not it was signaled.
                    ProcessRunner.EndSectionEvent.WaitOne(5000);
                    ProcessRunner.EndSectionEvent = null;
                }
			}
			else
			{
				return true;
			}
		}

		public bool Undo()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void Cancel()
		{
            CalroRaServices.Generators.Cancel();
		}

		#endregion

		private bool ShouldGenerateResources()
		{
			if (BuildDaemonClient.ConcurrentGeneration)
			{
				// Under concurrent generation, a non-empty list gives false, and a null list gives
				// true only when the model holds no object of any specifiable type; an empty list,
				// or no concurrent generation, gives true.
				if (m_ObjectListCommand.ObjectsToSpecify == null || m_ObjectListCommand.ObjectsToSpecify.Any())
					return (m_ObjectListCommand.ObjectsToSpecify == null) && !KBObjectHelper.SpecifiableTypes.SelectMany(type => m_Model.Objects.GetAll(type)).Any();
			}
			return true;
		}

		private static bool ShouldFailIfCantCompress()
		{
			// Reads the setting named by the constant, passing true alongside the name.
			return ConfigurationHelper.GetUserSetting(FAIL_BUILD_IF_COMPRESSION_FAILS, true);
		}
	}
}
