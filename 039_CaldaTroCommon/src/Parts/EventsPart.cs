/*
 * Holds a knowledge-base object's event source and answers questions about it: which events the
 * source defines, which standard events the object type offers, which public subroutines and
 * variables it exposes, and which entities it references. The event map, the public method
 * signatures and the parser engine are cached in fields. A modification clears the event map and
 * the engine, and a save clears the engine and the signatures, so the next request parses the
 * current Source again.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Jalnora.Common.Collections;
using Jalnora.Common.Resources;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parser;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Parts
{
	[Guid("C44BD5FF-F918-415b-98E6-ACA44FED84FA")]
	[KBObjectPartDescriptor("Events", "CaldaTro.Common.Resources.Images, EventsPart")]
	public class EventsPart : SourcePart, IIndexable, IParseablePart, IPublicMethodsInfo, IHasVariableReferences
	{
		/// <summary>
		/// Keyed by GetEventNameKey; null means the map has not been built since the last
		/// modification.
		/// </summary>
		BaseDictionary<string, EventDefinitionArgs> m_EventDefinitions;
		BaseCollection<Signature> m_PublicMethods;

		private BaseDictionary<string, EventDefinitionArgs> EventDefinitions
		{
			get
			{
				if (m_EventDefinitions == null)
				{
					// Assigned before tokenizing because the callback adds through this property;
					// if the field were still null, the callback would start another tokenize
					// pass.
					m_EventDefinitions = new BaseDictionary<string, EventDefinitionArgs>();
					IParserEngine engine = CalroRaServices.Language.CreateEngine();
					SubscriberTokenizer tokenizer = new SubscriberTokenizer(tokenizer_EventDefinitionFound, null);
					engine.Tokenize(tokenizer, false, new ParserInfo(this), Source);
				}
				return m_EventDefinitions;
			}
		}

        /// <summary>
        /// A double-quoted name becomes single-quoted and everything is lowercased, so "Refresh"
        /// with double quotes and 'refresh' give the same key 'refresh'.
        /// </summary>
        private string GetEventNameKey(string name)
        {
            if (name[0] == '"')
                name = string.Format("'{0}'", name.Substring(1, name.Length - 2));

            return name.ToLower();
        }

		void tokenizer_EventDefinitionFound(object sender, EventDefinitionArgs e)
		{
            EventDefinitions.Add(GetEventNameKey(e.Name), e);
		}

		/// <summary>
		/// Returns the spelling used in the source for a matching definition, or the given name
		/// unchanged when none matches.
		/// </summary>
		public string GetDefinedEventName(string name)
		{
            string key = GetEventNameKey(name);

            if (EventDefinitions.ContainsKey(key))
                return EventDefinitions[key].Name;

			return name;
		}

		public IEnumerable<string> GetUserEventsNames()
		{
			foreach (EventDefinitionArgs evt in EventDefinitions.Values)
            {
                // Only ProcessEvent definitions count as user events; others are skipped.
                if (evt.Type==EventDefinitionType.ProcessEvent)
                    yield return evt.Name;
            }
		}

		public IEnumerable<string> GetStandardEventsNames()
		{
			// With no language manager for the model, nothing is yielded.
			ILanguageManager languageManager = DataTypeProvider.GetProvider(KBObject.Model).LanguageManager;
			if (languageManager != null)
			{
				foreach (string eventName in languageManager.GetStandardEvents(KBObject.Type))
				{
					yield return eventName;
				}
			}
		}

		#region Overrides of SourcePart

		/// <summary>
		/// Validates the part with the Source associated directly to the part.
		/// </summary>
		public bool ExecParseValidation(IParserEngine engine, ParserInfo settings, OutputMessages output)
		{
			bool isValid = true;
			// Both checks always run so each one reports its messages, and any single failure
			// leaves the result false.
			isValid = SourceHelper.Validate(engine, Source, settings, output) ? isValid : false;
			isValid = SourceHelper.ValidateSubroutines(this, engine, settings, output) ? isValid : false;

			return isValid;
		}

		public override bool ValidateData(OutputMessages output)
		{
			bool allValid = base.ValidateData(output);

			if (!string.IsNullOrEmpty(Source))
			{
				// A fresh engine replaces any earlier one on each validation, and
				// GetPartReferences reuses it afterwards.
				Engine = CalroRaServices.Language.CreateEngine();
				ParserInfo settings = SourceHelper.GetParserInfo(this);
				allValid = ExecParseValidation(Engine, settings, output) ? allValid : false;
			}

			return allValid;
		}

		protected internal override void AfterSaveKBObject()
		{
			base.AfterSaveKBObject();
			// Saving drops the cached signatures and engine, but the event map is kept until the
			// next modification.
			Engine = null;
			m_PublicMethods = null;
		}

		protected override void InternalSetModeModified(Entity.Modification modification, object data)
		{
			base.InternalSetModeModified(modification, data);
			// Source may have changed, so event definitions must be tokenized again on next
			// access.
			m_EventDefinitions = null;
			Engine = null;
		}

		#endregion

		public override IEnumerable<Jalnora.Udm.Framework.References.EntityReference> GetPartReferences()
		{
			if (!string.IsNullOrEmpty(Source))
			{
			    if (Engine == null) 
			        Engine = CalroRaServices.Language.CreateEngine();

				return SourceHelper.GetReferences(Engine, this);
			}

			// With no source there is nothing to parse, so an empty reference list is returned.
			return new List<EntityReference>();
		}

		#region IParseablePart implementation

		public IndexableContent Content
		{
			get
			{
				return new IndexableContent(Source, ContentType.Source);
			}
		}

		public IContentAnalyzer Analyzer
		{
			get
			{
				// No analyzer is supplied for this content.
				return null;
			}
		}

		#endregion

		#region IPublicMethodsInfo Members

		/// <summary>
		/// Build signatures for public subroutines defined in this part
		/// </summary>
		/// <returns>One signature for each public subroutine</returns>
		public IEnumerable<Signature> GetPublicMethods()
		{
			if (m_PublicMethods == null)
			{
				m_PublicMethods = new BaseCollection<Signature>();
				SourceHelper.GetPublicMethods(this, Source, m_PublicMethods);
			}

			// The caller gets a read-only view of the cached collection, so it cannot alter the
			// cache.
			return m_PublicMethods.AsReadOnly();
		}

		/// <summary>
		/// Dependencies are yielded per signature in order, and a key used by several signatures is
		/// yielded once for each.
		/// </summary>
		public IEnumerable<EntityKey> GetPublicMethodDependencies()
		{
			foreach (Signature signature in GetPublicMethods())
			{
				foreach (EntityKey dependency in signature.GetDependencies())
				{
					yield return dependency;
				}
			}
		}
		
		#endregion
		#region IHasVariableReferences implementation
		public IEnumerable<VariableReference> GetReferencedVariables()
		{
			foreach (string varName in SourceHelper.GetVariablesNames(this))
			{
				// Leading ampersands are removed from each variable name.
				yield return new VariableReference(varName.TrimStart('&'));
			}
		}
		#endregion IHasVariableReferences implementation
		/// <summary>
		/// The class's own Guid attribute serves as the part identifier, and the protected
		/// constructor lets subclasses pass theirs.
		/// </summary>
		public EventsPart(KBObject kbObject)
			: this(typeof(EventsPart).GUID, kbObject)
		{
		}

		protected EventsPart(Guid partGuid, KBObject kbObject):
			base(partGuid, kbObject)
		{
		}
	}
}
