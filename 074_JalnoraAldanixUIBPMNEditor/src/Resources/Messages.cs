/*
 * Gives the BPMN editor its localized texts as static string properties. Each property looks up
 * the resource whose key is the property's own name, using the single ResourceManager of this
 * assembly and the Culture set on the class. The manager is created on first use and reused by
 * every later lookup. Setting Culture changes the language of every text read after that.
 */
using System.Globalization;
using System.Resources;

namespace Jalnora.Aldanix.UI.BPMNEditor.Resources
{
	/// <summary>
	/// The texts of the BPMN editor: the toolbox's groups and items (Messages.resx beside this file).
	/// </summary>
	public static class Messages
	{
		/// <summary>
		/// Stays null until the ResourceManager property is first read. That getter creates it once
		/// and stores it here, so every text property shares one manager and its cache of loaded
		/// resource sets.
		/// </summary>
		private static ResourceManager s_ResourceManager;

		public static ResourceManager ResourceManager
		{
			// The base name must match the embedded resource's full name (namespace plus file
			// name). If it does not, GetString throws MissingManifestResourceException on the
			// first lookup instead of returning a text.
			get { return s_ResourceManager ?? (s_ResourceManager = new ResourceManager("Jalnora.Aldanix.UI.BPMNEditor.Resources.Messages", typeof(Messages).Assembly)); }
		}

		/// <summary>
		/// Null by default, in which case GetString uses the thread's current UI culture. A key
		/// missing from a culture's resources falls back to the parent culture and finally to the
		/// neutral resources.
		/// </summary>
		public static CultureInfo Culture { get; set; }

		/// <summary>
		/// Every property below follows this pattern: its key is the property's name. If the key
		/// exists in no resource set, GetString returns null rather than throwing, so a misspelt
		/// key shows up as a null text.
		/// </summary>
		public static string Artifacts
		{
			get { return ResourceManager.GetString("Artifacts", Culture); }
		}

		public static string Cancel
		{
			get { return ResourceManager.GetString("Cancel", Culture); }
		}

		public static string Compensate
		{
			get { return ResourceManager.GetString("Compensate", Culture); }
		}

		public static string Conditional
		{
			get { return ResourceManager.GetString("Conditional", Culture); }
		}

		public static string Embedded
		{
			get { return ResourceManager.GetString("Embedded", Culture); }
		}

		/// <summary>
		/// EmbeddedSubProcess and Embedded are separate keys, each looked up on its own. Changing
		/// one text does not change the other.
		/// </summary>
		public static string EmbeddedSubProcess
		{
			get { return ResourceManager.GetString("EmbeddedSubProcess", Culture); }
		}

		public static string EndEvents
		{
			get { return ResourceManager.GetString("EndEvents", Culture); }
		}

		public static string Error
		{
			get { return ResourceManager.GetString("Error", Culture); }
		}

		public static string Event
		{
			get { return ResourceManager.GetString("Event", Culture); }
		}

		public static string Exclusive
		{
			get { return ResourceManager.GetString("Exclusive", Culture); }
		}

		public static string ExclusiveGateway
		{
			get { return ResourceManager.GetString("ExclusiveGateway", Culture); }
		}

		public static string Gateways
		{
			get { return ResourceManager.GetString("Gateways", Culture); }
		}

		public static string Group
		{
			get { return ResourceManager.GetString("Group", Culture); }
		}

		public static string Inclusive
		{
			get { return ResourceManager.GetString("Inclusive", Culture); }
		}

		public static string IntermediateEvents
		{
			get { return ResourceManager.GetString("IntermediateEvents", Culture); }
		}

		public static string IntermediateTimerEvent
		{
			get { return ResourceManager.GetString("IntermediateTimerEvent", Culture); }
		}

		public static string Link
		{
			get { return ResourceManager.GetString("Link", Culture); }
		}

		public static string Message
		{
			get { return ResourceManager.GetString("Message", Culture); }
		}

		public static string None
		{
			get { return ResourceManager.GetString("None", Culture); }
		}

		public static string NoneEndEvent
		{
			get { return ResourceManager.GetString("NoneEndEvent", Culture); }
		}

		/// <summary>
		/// NoneStartEvent, NoneEndEvent and NoneTask each have their own entry. None alone is a
		/// different key with a different text.
		/// </summary>
		public static string NoneStartEvent
		{
			get { return ResourceManager.GetString("NoneStartEvent", Culture); }
		}

		public static string NoneTask
		{
			get { return ResourceManager.GetString("NoneTask", Culture); }
		}

		public static string Parallel
		{
			get { return ResourceManager.GetString("Parallel", Culture); }
		}

		public static string ParallelGateway
		{
			get { return ResourceManager.GetString("ParallelGateway", Culture); }
		}

		public static string QuickAccess
		{
			get { return ResourceManager.GetString("QuickAccess", Culture); }
		}

		public static string Reusable
		{
			get { return ResourceManager.GetString("Reusable", Culture); }
		}

		public static string ReusableSubProcess
		{
			get { return ResourceManager.GetString("ReusableSubProcess", Culture); }
		}

		public static string Script
		{
			get { return ResourceManager.GetString("Script", Culture); }
		}

		public static string ScriptTask
		{
			get { return ResourceManager.GetString("ScriptTask", Culture); }
		}

		public static string Signal
		{
			get { return ResourceManager.GetString("Signal", Culture); }
		}

		public static string StartEvents
		{
			get { return ResourceManager.GetString("StartEvents", Culture); }
		}

		public static string Subprocesses
		{
			get { return ResourceManager.GetString("Subprocesses", Culture); }
		}

		public static string Tasks
		{
			get { return ResourceManager.GetString("Tasks", Culture); }
		}

		public static string Terminate
		{
			get { return ResourceManager.GetString("Terminate", Culture); }
		}

		public static string TextAnnotation
		{
			get { return ResourceManager.GetString("TextAnnotation", Culture); }
		}

		public static string Timer
		{
			get { return ResourceManager.GetString("Timer", Culture); }
		}

		public static string User
		{
			get { return ResourceManager.GetString("User", Culture); }
		}

		/// <summary>
		/// Each read performs a fresh lookup. A caller that keeps the returned string keeps it in
		/// the culture in effect at the time of that read.
		/// </summary>
		public static string UserTask
		{
			get { return ResourceManager.GetString("UserTask", Culture); }
		}
	}
}
