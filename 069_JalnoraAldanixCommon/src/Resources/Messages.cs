/*
 * Supplies the business-process model's localized texts. A single ResourceManager serves every
 * property and method here: it is built on first use over the resource set embedded in this
 * assembly. Each text property looks up the key spelled exactly like the property's own name, and
 * the Format methods insert one argument into a looked-up pattern. Culture is shared by all of
 * them: set it before reading texts to choose a language, or leave it null to follow the current
 * thread's UI culture.
 */
using System.Globalization;
using System.Resources;

namespace Jalnora.Aldanix.Common.Resources
{
	/// <summary>
	/// The texts of the business-process model (Messages.resx beside this file).
	/// </summary>
	public static class Messages
	{
		/// <summary>
		/// Stays null until the ResourceManager property is first read; nothing else assigns it.
		/// </summary>
		private static ResourceManager s_ResourceManager;

		public static ResourceManager ResourceManager
		{
			// The base name must match the embedded resource's full name. If no resource set is
			// found for the culture or any of its fallbacks, GetString throws
			// MissingManifestResourceException instead of returning null.
			get { return s_ResourceManager ?? (s_ResourceManager = new ResourceManager("Jalnora.Aldanix.Common.Resources.Messages", typeof(Messages).Assembly)); }
		}

		/// <summary>
		/// Null by default, and then GetString uses CurrentUICulture. A culture that lacks an entry
		/// falls back through its parent cultures to the neutral resources.
		/// </summary>
		public static CultureInfo Culture { get; set; }

		/// <summary>
		/// Every text property below follows this pattern. A key that is missing from a resource
		/// set that does load yields null rather than an exception, so callers get null when the
		/// key string here and the .resx entry differ.
		/// </summary>
		public static string AssociationConnector
		{
			get { return ResourceManager.GetString("AssociationConnector", Culture); }
		}

		public static string AutomaticBackupVersionDescription
		{
			get { return ResourceManager.GetString("AutomaticBackupVersionDescription", Culture); }
		}

		public static string AutomaticBackupVersionName
		{
			get { return ResourceManager.GetString("AutomaticBackupVersionName", Culture); }
		}

		public static string Cancel
		{
			get { return ResourceManager.GetString("Cancel", Culture); }
		}

		public static string CreatingBackup
		{
			get { return ResourceManager.GetString("CreatingBackup", Culture); }
		}

		/// <summary>
		/// KBEvent.Type returns this text, so a KBEvent is named as an end event.
		/// </summary>
		public static string EndEvent
		{
			get { return ResourceManager.GetString("EndEvent", Culture); }
		}

		public static string EventHandlerProcedures
		{
			get { return ResourceManager.GetString("EventHandlerProcedures", Culture); }
		}

		public static string Gateway
		{
			get { return ResourceManager.GetString("Gateway", Culture); }
		}

		public static string Group
		{
			get { return ResourceManager.GetString("Group", Culture); }
		}

		public static string IntermediateEvent
		{
			get { return ResourceManager.GetString("IntermediateEvent", Culture); }
		}

		public static string Lane
		{
			get { return ResourceManager.GetString("Lane", Culture); }
		}

		public static string None
		{
			get { return ResourceManager.GetString("None", Culture); }
		}

		public static string Ok
		{
			get { return ResourceManager.GetString("Ok", Culture); }
		}

		public static string Pool
		{
			get { return ResourceManager.GetString("Pool", Culture); }
		}

		public static string SequenceFlowConnector
		{
			get { return ResourceManager.GetString("SequenceFlowConnector", Culture); }
		}

		public static string UnexpectedErrorCreatingBackup
		{
			get { return ResourceManager.GetString("UnexpectedErrorCreatingBackup", Culture); }
		}
		public static string StartEvent
		{
			get { return ResourceManager.GetString("StartEvent", Culture); }
		}

		/// <summary>
		/// Task.Type returns this text for every task, whatever its TaskType.
		/// </summary>
		public static string Task
		{
			get { return ResourceManager.GetString("Task", Culture); }
		}

		/// <summary>
		/// SubProcess.Type returns this text. Lookups are case-sensitive by default, so this key
		/// and the Subprocess key further down name two separate entries.
		/// </summary>
		public static string SubProcess
		{
			get { return ResourceManager.GetString("SubProcess", Culture); }
		}

		public static string TextAnnotation
		{
			get { return ResourceManager.GetString("TextAnnotation", Culture); }
		}

		public static string ActivityMetadata
		{
			get { return ResourceManager.GetString("ActivityMetadata", Culture); }
		}

		public static string AssignRolesTask
		{
			get { return ResourceManager.GetString("AssignRolesTask", Culture); }
		}

		public static string ConditionEditor
		{
			get { return ResourceManager.GetString("ConditionEditor", Culture); }
		}

		public static string ModelRoles
		{
			get { return ResourceManager.GetString("ModelRoles", Culture); }
		}

		public static string Name
		{
			get { return ResourceManager.GetString("Name", Culture); }
		}

		public static string Process
		{
			get { return ResourceManager.GetString("Process", Culture); }
		}

		public static string SelectedRoles
		{
			get { return ResourceManager.GetString("SelectedRoles", Culture); }
		}

		public static string Subprocess
		{
			get { return ResourceManager.GetString("Subprocess", Culture); }
		}

		public static string SubprocessDeclaration
		{
			get { return ResourceManager.GetString("SubprocessDeclaration", Culture); }
		}

		public static string Value
		{
			get { return ResourceManager.GetString("Value", Culture); }
		}

		/// <summary>
		/// The lookup uses the string literal, not the property name. Renaming the property keeps
		/// it working, but editing the string requires a matching .resx entry.
		/// </summary>
		public static string CannotExecuteBPDeployPendingReorg
		{
			get { return ResourceManager.GetString("CannotExecuteBPDeployPendingReorg", Culture); }
		}

		public static string ConvertWFApplications
		{
			get { return ResourceManager.GetString("ConvertWFApplications", Culture); }
		}

		public static string ErrorUpdatingWFObjects
		{
			get { return ResourceManager.GetString("ErrorUpdatingWFObjects", Culture); }
		}

		public static string ExportRolesToGam
		{
			get { return ResourceManager.GetString("ExportRolesToGam", Culture); }
		}

		public static string Failed
		{
			get { return ResourceManager.GetString("Failed", Culture); }
		}

		public static string FailedToRetrieveDynamicFormsMetadata
		{
			get { return ResourceManager.GetString("FailedToRetrieveDynamicFormsMetadata", Culture); }
		}

		public static string GeneratedForWF
		{
			get { return ResourceManager.GetString("GeneratedForWF", Culture); }
		}

		public static string ImportRolesFromGam
		{
			get { return ResourceManager.GetString("ImportRolesFromGam", Culture); }
		}

		public static string ImportWFObjects
		{
			get { return ResourceManager.GetString("ImportWFObjects", Culture); }
		}

		public static string ImportWFTranslations
		{
			get { return ResourceManager.GetString("ImportWFTranslations", Culture); }
		}

		public static string InitializeGam
		{
			get { return ResourceManager.GetString("InitializeGam", Culture); }
		}

		public static string LocalizeBusinessProcessDiagrams
		{
			get { return ResourceManager.GetString("LocalizeBusinessProcessDiagrams", Culture); }
		}

		public static string MigrateUsersToGam
		{
			get { return ResourceManager.GetString("MigrateUsersToGam", Culture); }
		}

		public static string PlatformNotSupported
		{
			get { return ResourceManager.GetString("PlatformNotSupported", Culture); }
		}

		public static string Success
		{
			get { return ResourceManager.GetString("Success", Culture); }
		}

		public static string TargetEnvironmentUpdate
		{
			get { return ResourceManager.GetString("TargetEnvironmentUpdate", Culture); }
		}

		public static string UnexpectedError
		{
			get { return ResourceManager.GetString("UnexpectedError", Culture); }
		}

		public static string UnexpectedErrorRetrievingDynamicFormsMetatada
		{
			get { return ResourceManager.GetString("UnexpectedErrorRetrievingDynamicFormsMetatada", Culture); }
		}

		public static string ValidateBusinessProcessDiagrams
		{
			get { return ResourceManager.GetString("ValidateBusinessProcessDiagrams", Culture); }
		}

		public static string WFProgramsCompilation
		{
			get { return ResourceManager.GetString("WFProgramsCompilation", Culture); }
		}

		/// <summary>
		/// Inserts arg0 at {0} in the looked-up pattern and formats it with Culture, or with the
		/// current culture when Culture is null. For example, a pattern "Compiling {0}" with arg0
		/// "Order" gives "Compiling Order". If the key is missing, the null pattern makes
		/// string.Format throw ArgumentNullException.
		/// </summary>
		public static string FormatCompiling(object arg0)
		{
			return string.Format(Culture, ResourceManager.GetString("FormatCompiling", Culture), arg0);
		}

		public static string FormatUnexpectedErrorAdaptingObjectForWorkflow(object arg0)
		{
			return string.Format(Culture, ResourceManager.GetString("FormatUnexpectedErrorAdaptingObjectForWorkflow", Culture), arg0);
		}

		/// <summary>
		/// Built like FormatCompiling. Only one argument is passed, so a pattern that refers to {1}
		/// or higher throws FormatException.
		/// </summary>
		public static string FormatValidatingBusinessProcessDiagram(object arg0)
		{
			return string.Format(Culture, ResourceManager.GetString("FormatValidatingBusinessProcessDiagram", Culture), arg0);
		}

	}
}
