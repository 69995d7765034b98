using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Commands
{
	/// <summary>
	/// Common part of the reorganization build steps. A step runs in stages (impact analysis,
	/// generation, execution); before each stage it names the service that can stop it with
	/// SetCancelation, so Cancel stops the stage that is running. PreReorg and PostReorg open and
	/// close an output section for each environment reorganized.
	/// </summary>
	public abstract class ReorganizeCommandBase : ICancelableCommand
	{
		protected readonly DevelopmentWorkingSet m_ModelSet;
		protected readonly BuildOptions m_Options;
		readonly object m_CancelLock = new object();
		Action m_Cancel;
		bool m_Canceled;

		protected ReorganizeCommandBase(DevelopmentWorkingSet modelSet, BuildOptions options)
		{
			m_ModelSet = modelSet;
			m_Options = options;
		}

		public abstract CommandKey Key { get; }

		public abstract bool Do();

		public bool Undo()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Stops the stage that is running; a stage started after Cancel is stopped at once.
		/// </summary>
		public void Cancel()
		{
			Action cancel;
			lock (m_CancelLock)
			{
				m_Canceled = true;
				cancel = m_Cancel;
			}
			if (cancel != null)
				cancel();
		}

		protected bool Canceled
		{
			get { lock (m_CancelLock) return m_Canceled; }
		}

		protected void SetCancelation(Action cancel)
		{
			bool canceled;
			lock (m_CancelLock)
			{
				m_Cancel = cancel;
				canceled = m_Canceled;
			}
			if (canceled && cancel != null)
				cancel();
		}

		protected void ResetCancelation()
		{
			lock (m_CancelLock)
				m_Cancel = null;
		}

		protected virtual void PreReorg(GxEnvironment environment)
		{
			CommonServices.Output.StartSection(SectionName(environment));
		}

		protected virtual void PostReorg(bool success, GxEnvironment environment)
		{
			CommonServices.Output.EndSection(SectionName(environment), success);
		}

		static string SectionName(GxEnvironment environment)
		{
			return environment == null ? Messages.Reorganization : Messages.Reorganization + " " + environment.Description;
		}
	}
}
