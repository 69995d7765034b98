/*
 * Routes messages to registered targets grouped by output id, and mirrors text messages to the
 * trace log. Plain targets are stored per id. Multi-output targets are told about known ids, and
 * through their OutputAdded event they register the per-id targets they create back here. Methods
 * without an output id, and calls with a null or empty id, send to the id the calling thread chose
 * with SelectOutput, or to General if it chose none. Listener lists are copied under a lock before
 * dispatch, so targets are called outside that lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Tracing;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Multiuser;

namespace Jalnora.Architecture.Common.Services
{
	[Guid("C4949621-4CA0-458F-9DBC-5C76A4D4CD58")]
	internal class OutputService : AbstractService, IOutputService
	{
		/// <summary>
		/// Fallback id for threads with no selection. It is also added to every multi-output target
		/// that lacks it when that target registers.
		/// </summary>
		public const string DEFAULTLISTENER = "General";
		private readonly List<IMultipleOutputTarget> m_MultipleOutputListeners = new List<IMultipleOutputTarget>();
		/// <summary>
		/// Maps each output id to its targets. A target is stored at most once per id but may
		/// appear under several ids.
		/// </summary>
		private readonly Dictionary<string, List<IOutputTarget>> m_Listeners = new Dictionary<string, List<IOutputTarget>>();
		/// <summary>
		/// Maps a managed thread id to the output id that thread selected. An entry stays until the
		/// same thread calls UnselectOutput.
		/// </summary>
		private readonly Dictionary<int, string> m_ThreadMap = new Dictionary<int, string>();

		public OutputService()
		{
			// Lock-state messages become lines on the selected output of whichever thread raises
			// the event.
			KBStateManager.Message += new LockMessageEventHandler(KBStateManager_Message);
		}


		#region IOutputService Members

		public void AddListener(string outputId, IOutputTarget target)
		{
			if (target != null)
			{
				lock (m_Listeners)
				{
					// Creating the list on first use lets a target register under an id before
					// anything writes to it.
					if (!m_Listeners.ContainsKey(outputId))
						m_Listeners.Add(outputId, new List<IOutputTarget>());

					if (!m_Listeners[outputId].Contains(target))
						m_Listeners[outputId].Add(target);
				}
			}
		}

		public void AddListener(IOutputTarget target)
		{
			AddListener(DEFAULTLISTENER, target);
		}

		public void AddListener(IMultipleOutputTarget target)
		{
			if (!m_MultipleOutputListeners.Contains(target))
			{
				m_MultipleOutputListeners.Add(target);
				// Subscribing before the AddOutput calls means per-id targets reported during
				// those calls are registered here.
				target.OutputAdded += new EventHandler<OutputTargetEventArgs>(target_OutputAdded);
				// The keys are snapshotted with ToList because AddOutput may raise OutputAdded.
				// That event calls back into AddListener and can add a key while this loop runs.
				foreach (string id in m_Listeners.Keys.ToList()) //From previous listeners, if any.
					target.AddOutput(id);
				if (!target.OutputIds.Contains(DEFAULTLISTENER))
					target.AddOutput(DEFAULTLISTENER);
			}
		}

		public void RemoveListener(IOutputTarget target)
		{
			if (target != null)
			{
				// Removes the target from each id it is under, but keeps the id's list even when
				// the list becomes empty.
				foreach (string id in m_Listeners.Keys)
				{
					if (m_Listeners[id].Contains(target))
						m_Listeners[id].Remove(target);
				}
			}
		}

		public void RemoveListener(IMultipleOutputTarget target)
		{
			if (m_MultipleOutputListeners.Contains(target))
			{
				// A new delegate instance still unsubscribes, because delegate equality compares
				// target object and method.
				target.OutputAdded -= new EventHandler<OutputTargetEventArgs>(target_OutputAdded);
				m_MultipleOutputListeners.Remove(target);
				foreach (string outputId in target.OutputIds)
				{
					RemoveListener(target.GetOutput(outputId));
				}
				// Also removes the target in case it was registered as a plain target. If it is
				// not one, the cast gives null and the call does nothing.
				RemoveListener(target as IOutputTarget);
			}
		}

		public void SelectOutput(string outputId)
		{
			// Selection is per managed thread, so work running on different threads can write to
			// different outputs at the same time.
			int thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
			lock (m_ThreadMap)
			{
				m_ThreadMap[thread] = outputId;
			}
			// Every multi-output target is asked to add the id, which can create per-id targets
			// that come back through OutputAdded.
			foreach (IMultipleOutputTarget target in m_MultipleOutputListeners)
			{
				target.AddOutput(outputId);
			}
		}

		public void UnselectOutput(string outputId)
		{
			int thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
			lock(m_ThreadMap)
			{
				if (m_ThreadMap.ContainsKey(thread))
					m_ThreadMap.Remove(thread);
			}
		}

		public string SelectedOutput
		{
			get {
				string selOutput;
				int thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
				lock (m_ThreadMap)
				{
					// A thread with no entry, including one that called UnselectOutput, gets
					// General.
					selOutput = m_ThreadMap.TryGetValue(thread, out selOutput) ? selOutput : DEFAULTLISTENER;
				}
				return selOutput;
			}
		}

		/// <summary>
		/// Overloads taking an output id send only to that id's targets. They still trace the text,
		/// whether or not any target exists.
		/// </summary>
		public void StartSection(string outputId, string sectionId, string sectionName)
		{
			GetListeners(outputId).ForEach(delegate(IOutputTarget target)
			{
				target.StartSection(sectionId, sectionName);
			});

			TraceManager.Info(string.Format("== {0} started ==", sectionName));
		}

		public void EndSection(string outputId, string sectionId, string sectionName, bool success)
		{
			GetListeners(outputId).ForEach(delegate(IOutputTarget target)
			{
				target.EndSection(sectionId, sectionName, success);
			});

			if (success)
				TraceManager.Info(string.Format("== {0} ended successfully ==", sectionName));
			else
				TraceManager.Warn(string.Format("== {0} ended unsuccessfully ==", sectionName));
		}

		public void Add(string outputId, OutputError message)
		{
			GetListeners(outputId).ForEach(delegate(IOutputTarget target)
			{
				target.Add(message);
			});

			// Levels other than Error, Warning and Info still reach the targets but are not
			// traced.
			switch (message.Level)
			{
				case Jalnora.Common.Diagnostics.MessageLevel.Error:
					TraceManager.Error(message.Text);
					break;
				case Jalnora.Common.Diagnostics.MessageLevel.Warning:
					TraceManager.Warn(message.Text);
					break;
				case Jalnora.Common.Diagnostics.MessageLevel.Info:
					TraceManager.Info(message.Text);
					break;
			}
		}

		public void AddText(string outputId, string value)
		{
			GetListeners(outputId).ForEach(delegate(IOutputTarget target)
			{
				target.AddText(ProcessString(value));
			});

			TraceManager.Info(value);
		}

		public void AddLine(string outputId, string value)
		{
			GetListeners(outputId).ForEach(delegate(IOutputTarget target)
			{
				target.AddLine(ProcessString(value));
			});

			TraceManager.Info(value);
		}

		public void AddWarningLine(string outputId, string value)
		{
			GetListeners(outputId).ForEach(delegate(IOutputTarget target)
			{
				target.AddWarningLine(ProcessString(value));
			});

			TraceManager.Warn(value);
		}

		public void AddErrorLine(string outputId, string value)
		{
			GetListeners(outputId).ForEach(delegate(IOutputTarget target)
			{
				target.AddErrorLine(ProcessString(value));
			});

			TraceManager.Error(value);
		}
		public void Clear(string outputId)
		{
			GetListeners(outputId).ForEach(delegate(IOutputTarget target)
			{
				target.Clear();
			});
		}

		public void Show(string outputId)
		{
			GetListeners(outputId).ForEach(delegate(IOutputTarget target)
			{
				target.Show();
			});
		}
		#endregion

		private void KBStateManager_Message(object sender, string message)
		{
			AddLine(message);
		}

		private List<IOutputTarget> GetListeners()
		{
			return GetListeners(SelectedOutput);
		}

		private List<IOutputTarget> GetListeners(string id)
		{
			// A null or empty id defers to the calling thread's selected output.
			if (string.IsNullOrEmpty(id))
				return GetListeners();
			lock (m_Listeners)
			{
				if (m_Listeners.ContainsKey(id))
					return new List<IOutputTarget>(m_Listeners[id]);
			}
			// An unknown id yields an empty list, so the message is only traced.
			return new List<IOutputTarget>();
		}

		#region IOutputTarget Members

		/// <summary>
		/// These overloads fill in missing arguments: the section name also serves as its id, and
		/// reuse defaults to true.
		/// </summary>
		public void StartSection(string sectionName)
		{
			StartSection(sectionName, sectionName, true);
		}

		public void StartSection(string sectionId, string sectionName)
		{
			StartSection(sectionId, sectionName, true);
		}

		public void StartSection(string sectionName, bool reuseSection)
		{
			StartSection(sectionName, sectionName, reuseSection);
		}

		public void StartSection(string sectionId, string sectionName, bool reuseSection)
		{
			// Sends to the calling thread's selected output, not to a caller-given id.
			GetListeners().ForEach(delegate(IOutputTarget target)
			{
				target.StartSection(sectionId, sectionName, reuseSection);
			});

			TraceManager.Info(string.Format("== {0} started ==", sectionName));
		}

		public void EndSection(string sectionName, bool success)
		{
			EndSection(sectionName, sectionName, success);
		}

		public void EndSection(string sectionId, string sectionName, bool success)
		{
			GetListeners().ForEach(delegate(IOutputTarget target)
			{
				target.EndSection(sectionId, sectionName, success);
			});

			if (success)
				TraceManager.Info(string.Format("== {0} ended successfully ==", sectionName));
			else
				TraceManager.Warn(string.Format("== {0} ended unsuccessfully ==", sectionName));
		}

		public void Clear()
		{
			GetListeners().ForEach(delegate(IOutputTarget target)
			{
				target.Clear();
			});
		}

		public void Add(OutputError value)
		{
			GetListeners().ForEach(delegate(IOutputTarget target)
			{
				target.Add(value);
			});

			switch (value.Level)
			{
				case Jalnora.Common.Diagnostics.MessageLevel.Error:
					TraceManager.Error(value.Text);
					break;
				case Jalnora.Common.Diagnostics.MessageLevel.Warning:
					TraceManager.Warn(value.Text);
					break;
				case Jalnora.Common.Diagnostics.MessageLevel.Info:
					TraceManager.Info(value.Text);
					break;
			}
		}

		public void AddText(string value)
		{
			GetListeners().ForEach(delegate(IOutputTarget target)
			{
				target.AddText(ProcessString(value));
			});

			TraceManager.Info(value);
		}

		public void AddLine(string value)
		{
			GetListeners().ForEach(delegate(IOutputTarget target)
			{
				target.AddLine(ProcessString(value));
			});

			TraceManager.Info(value);
		}

		public void AddWarningLine(string value)
		{
			GetListeners().ForEach(delegate(IOutputTarget target)
			{
				target.AddWarningLine(ProcessString(value));
			});

			TraceManager.Warn(value);
		}

		public void AddErrorLine(string value)
		{
			GetListeners().ForEach(delegate(IOutputTarget target)
			{
				target.AddErrorLine(ProcessString(value));
			});

			TraceManager.Error(value);
		}

		public void AddAll(IOutputMessages output, bool textOnly)
		{
			GetListeners().ForEach(delegate(IOutputTarget target)
			{
				target.AddAll(output, textOnly);
			});

			// Only the errors and warnings from the collection are traced. textOnly affects only
			// what the targets receive.
			foreach (OutputError outputError in output.OnlyErrors)
				TraceManager.Error(outputError.Text);
			foreach (OutputError outputError in output.OnlyWarnings)
				TraceManager.Warn(outputError.Text);
		}

		public void Show()
		{
			GetListeners().ForEach(delegate(IOutputTarget target)
			{
				target.Show();
			});
		}

		#endregion //IOutputTarget Members

		void target_OutputAdded(object sender, OutputTargetEventArgs e)
		{
			// Each per-id target a multi-output target reports is registered under its id like any
			// plain listener.
			AddListener(e.Id, e.Target);
		}

		public void AddErrorLine(Exception ex)
		{
			// The null id routes the exception and its inner exceptions to the thread's selected
			// output.
			AddErrorLine((string)null, ex);
			TraceManager.Error(ex.Message, ex);
		}

		public void AddErrorLine(string outputId, Exception ex)
		{
			AddExceptionErrorLine(outputId, ex, 0);
		}

		/// <summary>
		/// Writes the exception, then recurses into its inner exceptions, indenting each one level
		/// deeper. An exception with one inner exception writes the outer message at level 0 and
		/// the inner message at level 1.
		/// </summary>
		private void AddExceptionErrorLine(string outputId, Exception ex, int level)
		{
			// An exception with a non-null GxExCode data entry is sent as a structured error
			// carrying that code, without indentation. Other exceptions become indented error
			// lines.
			if (ex.Data.Contains("GxExCode") && ex.Data["GxExCode"] != null)
			{
				OutputError err = new OutputError(ex.Message, Jalnora.Common.Diagnostics.MessageLevel.Error);
				err.ErrorCode = ex.Data["GxExCode"].ToString();
				Add(outputId, err);
			}
			else
				AddErrorLine(outputId, Jalnora.Common.Helpers.Strings.Indentation.Indent(ex.Message, level));
			TraceManager.Error(ex.Message, ex);
			// A ValidationException also sends its collected messages, text only, to the thread's
			// selected output rather than to outputId.
			if (ex is ValidationException)
				AddAll(((ValidationException)ex).Output, true);
			if (ex.InnerException != null)
				AddExceptionErrorLine(outputId, ex.InnerException, ++level);
		}

		private string ProcessString(string str)
		{
			// Returns the string unchanged. Every text write to targets passes through here.
			return str;
		}

		#region Sectioned methods
		/// <summary>
		/// These sectioned overloads pass the section id through to each target of the given
		/// output.
		/// </summary>
		public void AddLine(string outputId, string sectionId, string value)
		{
			GetListeners(outputId).ForEach(delegate(IOutputTarget target)
			{
				target.AddLine(sectionId, ProcessString(value));
			});

			TraceManager.Info(value);
		}

		public void AddWarningLine(string outputId, string sectionId, string value)
		{
			GetListeners(outputId).ForEach(delegate(IOutputTarget target)
			{
				target.AddWarningLine(sectionId, ProcessString(value));
			});

			TraceManager.Warn(value);
		}

		public void AddErrorLine(string outputId, string sectionId, string value)
		{
			GetListeners(outputId).ForEach(delegate(IOutputTarget target)
			{
				target.AddErrorLine(sectionId, ProcessString(value));
			});

			TraceManager.Error(value);
		}

		public void AddText(string outputId, string sectionId, string value)
		{
			GetListeners(outputId).ForEach(delegate(IOutputTarget target)
			{
				target.AddText(sectionId, ProcessString(value));
			});

			TraceManager.Info(value);
		}

		public void Add(string outputId, string sectionId, OutputError message)
		{
			GetListeners(outputId).ForEach(delegate(IOutputTarget target)
			{
				target.Add(sectionId, message);
			});

			switch (message.Level)
			{
				case Jalnora.Common.Diagnostics.MessageLevel.Error:
					TraceManager.Error(message.Text);
					break;
				case Jalnora.Common.Diagnostics.MessageLevel.Warning:
					TraceManager.Warn(message.Text);
					break;
				case Jalnora.Common.Diagnostics.MessageLevel.Info:
					TraceManager.Info(message.Text);
					break;
			}
		}
		#endregion
	}
}
