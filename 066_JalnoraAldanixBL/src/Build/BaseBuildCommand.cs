/*
 * Runs a build step as a command: Do decides whether the step is needed, wraps the subclass work
 * in an optional output section, and turns any exception into a false result. Subclasses override
 * InternalDo, GetExecutionRequired and the two output names.
 */
using System;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Exceptions;

namespace Jalnora.Aldanix.BL.Build
{
	internal abstract class BaseBuildCommand : IGxCommand
	{
		bool m_ForceExecution;
		bool m_LogExceptions = true;
		/// <summary>
		/// Defaults to the shared output; a null target silences every section and error line Do
		/// would write.
		/// </summary>
		IOutputTargetPlus m_OutputTarget = CommonServices.Output;

		public BaseBuildCommand()
			: base()
		{
		}

		public BaseBuildCommand(IOutputTargetPlus outputTarget)
		{
			m_OutputTarget = outputTarget;
		}

		#region IGxCommand implementation
		public abstract CommandKey Key { get; }
		#endregion

		public bool ForceExecution
		{
			get { return m_ForceExecution; }
			set { m_ForceExecution = value; }
		}

		public bool LogExceptions
		{
			get { return m_LogExceptions; }
			set { m_LogExceptions = value; }
		}

		public IOutputTargetPlus OutputTarget
		{
			get { return m_OutputTarget; }
			set { m_OutputTarget = value; }
		}

		public virtual string OutputSectionName
		{ get { return null; } }
		public virtual string OutputErrorHeader
		{ get { return null; } }

		protected virtual bool InternalDo()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		protected virtual bool InternalUnDo()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// When ForceExecution is false, returning false here makes Do return true without running
		/// InternalDo or opening a section.
		/// </summary>
		protected virtual bool GetExecutionRequired()
		{
			return true;
		}

		/// <summary>
		/// The section opens only when both the target and OutputSectionName are non-null, and the
		/// finally block closes it with the final result. A thrown exception, including the one
		/// from the default InternalDo, yields false after the header and exception are written
		/// and, if LogExceptions is set, logged.
		/// </summary>
		public bool Do()
		{
			bool result = true;
			if (!m_ForceExecution)
			{
				if (!this.GetExecutionRequired())
				{
					return true;
				}
			}

			if (OutputTarget != null && OutputSectionName != null)
				OutputTarget.StartSection(OutputSectionName, OutputSectionName);

			try
			{
				result = InternalDo();
			}
			catch (Exception e)
			{
				result = false;
				if (OutputTarget != null)
				{
					if (OutputErrorHeader != null)
						OutputTarget.AddErrorLine(OutputErrorHeader);

					OutputTarget.AddErrorLine(e);
				}
				if (m_LogExceptions)
				{
					ExceptionManager.LogException(e);
				}
			}
			finally
			{
				if (OutputTarget != null && OutputSectionName != null)
					OutputTarget.EndSection(OutputSectionName, OutputSectionName, result);
			}

			return result;
		}

		public virtual bool Undo()
		{
			throw new Exception("The method or operation is not implemented.");
		}

	}
}
