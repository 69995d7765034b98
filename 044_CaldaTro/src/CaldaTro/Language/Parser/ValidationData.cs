/*
 * Holds the state one parse validation works with: the parser info, flags, a per-parse context
 * dictionary and the collected output messages. Assigning Info derives flags from the
 * standard-functions setting of the current object or the environment, and from the parser kind;
 * assigning null resets the flags and the context. Name lookups go through attribute and object
 * finders, which are created on first use and stored on the parser info. Object names are
 * qualified with the module path from the context before they are resolved. Messages are recorded
 * against the current object's part unless the silent flag is set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Location;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Language;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Location;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Language.Parser
{
	public partial class ValidationData : Jalnora.Architecture.Language.Parser.IParserData
	{
		private OutputMessages m_Messages = new OutputMessages();
		private ParserInfo m_ParserInfo;
		private Dictionary<string, object> m_Context;

		public ValidationData(Guid partType)
		{
			PartType = partType;
		}

		/// <summary>
		/// Info is assigned before Flags, so any flags the Info setter adds are replaced by the
		/// source's flags.
		/// </summary>
		public ValidationData(IParserData valdata)
		{
			PartType = valdata.PartType;
			Info = valdata.Info;
			Flags = valdata.Flags;
		}

		#region Public Methods

		public Guid PartType
		{
			get;
			internal set;
		}

		public ParserDataFlags Flags
		{
			get;
			set;
		}

		public ParserInfo Info
		{
			get
			{
				return m_ParserInfo;
			}
			set
			{
				if (value != null)
				{
					// The object-level setting wins; the value "UMPV" counts as unset, so the
					// environment default is consulted instead.
					string onlyStandardsInvalidValue = null;
					//Checks current object onlyStandard status
					if (value.CurrentObject != null && value.CurrentObject.ContainsPropertyDefinition("STD_FUNC_OBJECT"))
					{
						onlyStandardsInvalidValue = value.CurrentObject.GetPropertyValue<string>("STD_FUNC_OBJECT");
						if (onlyStandardsInvalidValue == "UMPV")
							onlyStandardsInvalidValue = null;
					}

					//Checks environment onlyStandard status
					if (onlyStandardsInvalidValue == null && value.Model != null && StandardFunctionsForObjectsDefaultResolver.GetEnvironmentDefaultValue(value.Model, out object environmentValue))
						onlyStandardsInvalidValue = environmentValue.ToString();


					// Only the exact value "No" adds OnlyStandards; any other value, or none,
					// leaves the existing flags as they were.
					if (onlyStandardsInvalidValue == "No")
						Flags |= ParserDataFlags.OnlyStandards;

					// These parser kinds tolerate references to objects absent from the model.
					if (value.Type == ParserType.SDTCreateParser ||
						value.Type == ParserType.ConditionsParser ||
						value.Type == ParserType.TransactionEventsParser ||
						value.Type == ParserType.SourceParser ||
						value.Type == ParserType.ObjectNameAndBaseTableParser)
						Flags |= ParserDataFlags.IgnoreMissingObject;
				}
				else
				{
					// Clearing the info resets all flags and empties the context, so state from
					// one parse does not carry into the next.
					Flags = 0;
					Context.Clear();
				}
				m_ParserInfo = value;
			}
		}

		public Dictionary<string, object> Context
		{
			get
			{
				if (m_Context == null)
					m_Context = new Dictionary<string, object>();
				return m_Context;
			}
		}

		public OutputMessages Messages
		{
			get
			{
				return m_Messages;
			}
		}

		public void WriteError(string message)
		{
			WriteError(message, null);
		}

		public void WriteError(string message, Exception ex)
		{
			// Messages without a location are written at row -1, column -1.
			WriteError(-1, -1, message, ex);
		}

		public void WriteError(int rowNumber, int charNumber, string message, Exception ex)
		{
			WriteMessage(MessageLevel.Error, rowNumber, charNumber, message);
		}

		public void WriteWarning(int rowNumber, int charNumber, string message)
		{
			WriteMessage(MessageLevel.Warning, rowNumber, charNumber, message);
		}

		public void WriteMessage(TraceLevel tlevel, int rowNumber, int charNumber, string message, Exception ex)
		{
			// Error and Warning keep their level; every other trace level is recorded as Info.
			MessageLevel level = tlevel == TraceLevel.Error ? MessageLevel.Error : (tlevel == TraceLevel.Warning ? MessageLevel.Warning : MessageLevel.Info);
			WriteMessage(level, rowNumber, charNumber, message);
		}

		private void WriteMessage(MessageLevel level, int rowPosition, int charPosition, string message)
		{
			// Silent parses record nothing. The position is built from Info's current object and
			// part, so Info must be set before any message is written.
			if (!IsSilent)
			{
				ISourcePosition position = new SourcePosition(Info.CurrentObject, Info.PartType, rowPosition, charPosition);
				OutputError error = new OutputError(message, level, new IPosition[] { position });
				m_Messages.Add(error);
			}
		}

		public bool HasErrors
		{
			get
			{
				return m_Messages.HasErrors;
			}
		}

		public bool OnlyStandards
		{
			get
			{
				return ((Flags & ParserDataFlags.OnlyStandards) == 0);
			}
		}

		public bool IsImporting
		{
			get
			{
				return (m_ParserInfo != null &&
					m_ParserInfo.Model != null &&
					Jalnora.Architecture.BL.Framework.Services.BLServices.KnowledgeManager != null &&
					Jalnora.Architecture.BL.Framework.Services.BLServices.KnowledgeManager.GetIsImporting(m_ParserInfo.Model.KB));
			}
		}

		public bool IsSilent
		{
			get
			{
				return ((Flags & ParserDataFlags.Silent) != 0);
			}
		}

		public bool IsConverting
		{
			get
			{
				// True only while the knowledge base is importing and the current import's
				// settings have ConvertingFrom90 set.
				return (m_ParserInfo != null &&
					m_ParserInfo.Model != null &&
					Jalnora.Architecture.BL.Framework.Services.BLServices.KnowledgeManager != null &&
					Jalnora.Architecture.BL.Framework.Services.BLServices.KnowledgeManager.GetIsImporting(m_ParserInfo.Model.KB) &&
					Jalnora.Architecture.BL.Framework.Services.BLServices.KnowledgeManager.GetCurrentImport(m_ParserInfo.Model.KB).Options.Settings.GetPropertyValue<bool>("ConvertingFrom90"));
			}
		}

		public void TraceError(string message)
		{
			if (!IsSilent)
			{
				System.Diagnostics.Trace.TraceError(message);
			}
		}

		public AttributeFinder AttributeFinder
		{
			get
			{
				// The finder is created lazily and stored on Info, so every user of the same
				// ParserInfo shares it, along with its attribute cache.
				if (Info.AttributeFinder == null)
				{
					Info.AttributeFinder = new ComponentModel.SavedAttributeFinder(Info);
				}

				return Info.AttributeFinder;
			}
			set
			{
				Info.AttributeFinder = value;
			}
		}

		public ObjectFinder ObjectFinder
		{
			get
			{
				if (Info.ObjectFinder == null)
				{
					// Created lazily on Info like the attribute finder, so the same instance
					// serves every lookup made through this ParserInfo.
					Info.ObjectFinder = new ComponentModel.SavedObjectFinder(Info);
				}

				return Info.ObjectFinder;
			}
			set
			{
				Info.ObjectFinder = value;
			}
		}

		public KBObject GetAttributeByName(string name)
		{
			if (AttributeFinder == null)
			{
				return null;
			}

			return AttributeFinder.GetByName(name);
		}

		public KBObject GetDomainByName(string name)
		{
			ResolveResult result = GetObject(
				Info.CurrentModule,
				ObjClass.Domain,
				name);

			return result.IsMatch ? result.Match : null;
		}

		public KBObject GetEnumeratedDomainByName(string name)
		{
			KBObject domain = GetDomainByName(name);
			if (domain != null)
			{
				// A domain counts as enumerated only when it has defined enum values; otherwise
				// null is returned.
				EnumValues defValues = domain.GetPropertyValue<EnumValues>("IDEnumDefinedValues");
				if (defValues == null)
				{
					domain = null;
				}
			}

			return domain;
		}

		public ResolveResult GetCallableObjectByTypeName(Guid? type, string name)
		{
			return GetObject(
				Info.CurrentModule,
				type,
				name);
		}

		public ResolveResult GetCallableObjectByName(string name, ParserGetObject option)
		{
			ResolveResult result = GetCallableObjectByName(name);
			// Relies on the ParserGetObject ordering: GetAndCreate and any later option produce a
			// placeholder when nothing, not even an ambiguous set, was found. An existing missing
			// object with that name is reused. Otherwise one is created and saved, with forced
			// creation only for GetAndCreateAndForceCreate.
			if (!result.IsMatch && !result.IsAmbiguous && option >= ParserGetObject.GetAndCreate)
			{
				KBObject missingObject = MissingKBObject.GetFor(Info.Model, "Objects", name);
				if (missingObject == null)
				{
					missingObject = MissingKBObject.CreateFrom(Info.Model, "Objects", name, option == ParserGetObject.GetAndCreateAndForceCreate);
					missingObject.Save();
				}
				// The placeholder is returned as a single match with no type.
				result = new ResolveResult(null, name, new KBObject[] { missingObject });
			}

			return result;
		}

		public ResolveResult GetCallableObjectByName(string name)
		{
			// Empty or null names return a no-match result instead of reaching the finder, whose
			// GetCallableObject returns null for a null name.
			if (string.IsNullOrEmpty(name))
				return ResolveResult.NoMatch(null, name);

			return ObjectFinder.GetCallableObject(Info.CurrentModule, GetQualifiedNameFromContext(name));
		}

		public bool TryGetObjectClass(KBObject obj, out int objClass)
		{
			bool result = false;
			objClass = 0;
			// Null objects and objects without a key report false with objClass 0.
			if (obj != null && obj.Key != null)
			{
				result = ObjClass.TryToShortObjClass(obj.Type, out objClass);
			}

			return result;
		}

		public bool IsValidOutputGroup(IParserAttributeName name, out Jalnora.Architecture.Language.ExpressionType types)
		{
			// Both bits are set when the name matches both a data provider and a structured data
			// type; false means neither matched.
			types = 0;
			ResolveResult result = GetObject(Info.CurrentModule, ObjClass.DataProvider, name.Text);
			if (result.IsMatch)
			{
				types |= Jalnora.Architecture.Language.ExpressionType.DataProvider;
			}

			if (IsInternalOutputGroup(name))
			{
				types |= Jalnora.Architecture.Language.ExpressionType.InternalObject;
			}

			return types != 0;
		}

		/// <summary>
		/// A group named after a structured data type that the current module reaches: the group
		/// builds an item of that structure.
		/// </summary>
		private bool IsInternalOutputGroup(IParserAttributeName name)
		{
			return GetObject(Info.CurrentModule, ObjClass.SDT, name.Text).IsMatch;
		}

		public KBObject GetImageByName(string name)
		{
			// Image and theme class lookups go straight to the model and skip the finders, so they
			// ignore the module path in the context.
			return CaldaTro.Common.Objects.Image.Get(Info.Model, name);
		}

		public KBObject GetThemeClassByName(string name)
		{
			return CaldaTro.Common.Objects.ThemeClass.Get(Info.Model, name);
		}

		public IEnumerable<KBObject> GetObjectByName(Guid type, string name)
		{
			// Searches only the Objects namespace by exact type, with no module qualification.
			return Info.Model.Objects.GetByName("Objects", type, name);
		}

		#endregion

		#region Private Methods

		private ResolveResult GetObject(Jalnora.Architecture.Common.Objects.Module fromModule, Guid? type, string name)
		{
			// Every typed lookup in this class passes through here, so it always gets the
			// context's module qualification.
			return ObjectFinder.GetObject(fromModule, type, GetQualifiedNameFromContext(name));
		}

		private string GetQualifiedNameFromContext(string name)
		{
			// With a string module path in the context, for path P and name N the lookup uses
			// QualifiedName(P, N).ToString(); a missing or non-string path leaves the name
			// unchanged.
			if (Context.ContainsKey(ContextConstants.CTXT_MODULE_PATH) && Context[ContextConstants.CTXT_MODULE_PATH] is string)
			{
				return new QualifiedName((string)Context[ContextConstants.CTXT_MODULE_PATH], name).ToString();
			}
			else
				return name;
		}
		#endregion
	}
}
