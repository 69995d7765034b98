using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Layers.Common;

namespace Jalnora.KbConversion.BL
{
	/// <summary>
	/// Converts a KB of an earlier version in its folder into a KB on the KB store (the database named by the folder's
	/// knowledgebase.connection): it announces its tasks, then runs CTConversion's passes in order (connect to the
	/// c-tree tables and the database, empty the tables it refills, copy the objects tables, dump and copy the
	/// normalization tables), reporting each step through the Step event, and writes what it does to the output.
	/// A failure is written to the output as an error line and ends the conversion (false).
	/// </summary>
	public class KBConversion : IKBConversion, IConversionTaskDispatcher
	{
		private readonly SourceKBVersion m_FromVersion;
		private readonly KBConnectionInfo m_ConnectionInfo;
		private readonly List<IKBConverter> m_Converters = new List<IKBConverter>();

		public event KBConversionNewTaskHandler NewTask;
		public event KBConversionTaskStepHandler Step;
		public event KBConversionInteractiveHandler InteractiveRequest;

		public KBConversion(SourceKBVersion fromVersion)
		{
			m_FromVersion = fromVersion;
		}

		public KBConversion(SourceKBVersion fromVersion, KBConnectionInfo connectionInfo, IEnumerable<IKBConverter> converters)
			: this(fromVersion)
		{
			m_ConnectionInfo = connectionInfo;
			if (converters != null)
				m_Converters.AddRange(converters);
		}

		public SourceKBVersion FromVersion
		{
			get { return m_FromVersion; }
		}

		/// <summary>
		/// Converts the KB of the connection info's location.
		/// </summary>
		public bool Convert()
		{
			if (m_ConnectionInfo == null)
				throw new InvalidOperationException("The KB to convert has no connection info.");
			return Convert(m_ConnectionInfo.Location);
		}

		public bool Convert(string location)
		{
			IOutputService output = CommonServices.Output;
			AnnounceTasks();
			try
			{
				using (CTConversion conversion = new CTConversion(location, output, this))
				{
					if (!conversion.Connect(location))
						return false;
					conversion.DeleteTables();
					conversion.ExportUdmTables();
					conversion.ExportOldCtreeTables(location, new List<int>(), new List<int>(), new List<int>());
				}
				return true;
			}
			catch (Exception e)
			{
				if (output != null)
					output.AddErrorLine(e.Message);
				return false;
			}
		}

		private void AnnounceTasks()
		{
			if (NewTask == null)
				return;
			NewTask(new Task(CTConversion.ConnectingToDBTASK, "Connecting to the databases"));
			NewTask(new Task(CTConversion.CopyUDMDataTASK, "Copying the objects tables"));
			NewTask(new Task(CTConversion.DumpNormalizationDataTASK, "Dumping the normalization tables"));
			NewTask(new Task(CTConversion.CopyNormalizationDataTASK, "Copying the normalization tables"));
		}

		void IConversionTaskDispatcher.NotifyStep(int id, int total, int current, KBConversionTaskState state)
		{
			if (Step != null)
				Step(new TaskStep(id, total, current, state));
		}

		public void Dispose()
		{
			NewTask = null;
			Step = null;
			InteractiveRequest = null;
		}

		private sealed class Task : IKBConversionTask
		{
			private readonly int m_Id;
			private readonly string m_Description;

			public Task(int id, string description)
			{
				m_Id = id;
				m_Description = description;
			}

			public int ID { get { return m_Id; } }
			public string Description { get { return m_Description; } }
		}

		private sealed class TaskStep : IKBConversionStep
		{
			private readonly int m_Id;
			private readonly int m_Total;
			private readonly int m_Current;
			private readonly KBConversionTaskState m_State;

			public TaskStep(int id, int total, int current, KBConversionTaskState state)
			{
				m_Id = id;
				m_Total = total;
				m_Current = current;
				m_State = state;
			}

			public int ID { get { return m_Id; } }
			public int Total { get { return m_Total; } }
			public int Current { get { return m_Current; } }
			public KBConversionTaskState State { get { return m_State; } }
			public bool Cancel { get; set; }
		}
	}
}
