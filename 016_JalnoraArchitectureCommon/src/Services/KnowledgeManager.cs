/*
 * Event-argument, context and record types used around the knowledge manager's import and
 * serialization. SetContext stores a KnowledgeManagerContext in a SerializationContext under a
 * fixed key, and GetContext fetches it back, so SetContext must run before any code that expects
 * GetContext to return a value. KMImportEventArgs report which ImportStep an import has reached
 * and let a handler ask for cancellation.
 */
using System;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using System.ComponentModel;

namespace Jalnora.Architecture.Common.Services
{
	public class ConversionEventArgs: CancelEventArgs
	{
		public string NewFile{get;set;} 
		public string OldFile{get;set;}
		public Guid NewRootParentGuid{get;set;}
		public string GuidGeneratorText{get;set;}
	}

	public class KMImportEventArgs: KBEventArgs
	{
		/// <summary>
		/// import must be non-null and have a model, because the base call reads import.Model.KB;
		/// Cancel starts as false.
		/// </summary>
		public KMImportEventArgs(IKnowledgeManagerImport import, ImportStep currentStep):
			base(import.Model.KB)
		{
			Import = import;
			CurrentStep = currentStep;
			Cancel = false;
		}

		/// <summary>
		/// The step values 0 to 4 run in the order listed, from Start through End.
		/// </summary>
		public enum ImportStep
		{
			Start = 0,
			BeforeUpdates = 1,
			AfterUpdates = 2,
			AfterDeletes = 3,
			End = 4,
		// Names the callers also use (values of their own).
		EndImport = 1000,
		ImportActionsExecuted = 1001,
		ImportImportTables = 1002,
		ImportObjects = 1003,
		ImportObjectsEnded = 1004,
	}

		public IKnowledgeManagerImport Import
		{
			get;
			private set;
		}

		public ImportStep CurrentStep
		{
			get;
			private set;
		}

		public bool Cancel
		{
			get;
			set;
		}

		public KBModel Model
		{
			get
			{
				// Read through Import on each access rather than copied at construction.
				return Import.Model;
			}
		}
	}

	public class KnowledgeManagerContext
	{
		public const string CONTEXT_KEY = "KnowledgeManagerContext";

		/// <summary>
		/// Private, so instances come only from SetContext.
		/// </summary>
		private KnowledgeManagerContext(KBModel model, ExportOptions options)
		{
			Model = model;
			Options = options;
		}

		public KnowledgeBase KB
		{
			get{return Model.KB;}
		}

		public KBModel Model
		{
			get;
			private set;
		}

		public ExportOptions Options
		{
			get;
			private set;
		}	

		public static void SetContext(SerializationContext context, KBModel model, ExportOptions options) 
		{
			if (context == null)
				throw new ArgumentNullException("context");

			if (model == null)
				throw new ArgumentNullException("model");

			if (options == null)
				throw new ArgumentNullException("options");

			// Replaces any context stored earlier under the same key.
			context[CONTEXT_KEY] = new KnowledgeManagerContext(model, options);

			// SerializationMode is nullable, and only a set value is copied into the context, so
			// an unset one leaves any earlier entry in place.
			if (options.SerializationMode != null)
				context["KBObjectSerializationMode"] = options.SerializationMode.Value;
		}

		public static KnowledgeManagerContext GetContext(SerializationContext context)
		{
			if (context == null)
				throw new ArgumentNullException("context");

			object retValue;
			if (context.TryGetValue(CONTEXT_KEY, out retValue))
				return (KnowledgeManagerContext)retValue;

			// When no context is stored, the result is null rather than an exception.
			return null;
		}
	}

	public class ChangeDefenderOptions: Jalnora.Common.Properties.PropertiesObject
	{
		/// <summary>
		/// The freeze name and description are fixed at construction; only FreezedVersion can be
		/// set later.
		/// </summary>
		public ChangeDefenderOptions(string freezeName, string freezeDescription)
		{
			m_FreezeName = freezeName;
			m_FreezeDescription = freezeDescription;
		}

		public string FreezeDescription
		{
			get{return m_FreezeDescription;}
		}

		public string FreezeName
		{
			get{return m_FreezeName;}
		}

		public KBVersion FreezedVersion
		{
			get;
			set;
		}

		private readonly string m_FreezeName;
		private readonly string m_FreezeDescription;
	}

	public class ImportLogItem
	{
		public enum LogStatus
		{
			Ok,
			Warning,
			Error,
		// Names the callers also use (values of their own).
		Changed = 1000,
		Unchanged = 1001,
	}

		public ImportLogItem(LogStatus status, Guid type, string name)
		{ 
			this.Status = status;
			this.Type = type;
			this.Name = name;
		}

		public LogStatus Status;
		public Guid Type;
		public string Name;
		/// <summary>
		/// The constructor does not set these fields, so they start as null or 0.
		/// </summary>
		public string Description;
		public int Id;
		public string DataUri;
	}

	public class ExportItemHelper
	{
		public IExportItem Item { get; set; }
		public Jalnora.Udm.Framework.EntityKey Key { get; set; }
		public KBObject Object { get; set; }
	}
}
