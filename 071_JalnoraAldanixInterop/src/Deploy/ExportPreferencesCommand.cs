/*
 * Writes the Preferences and Languages sections of the shared deploy XML as Preference and
 * Language data lines. The preferences come from model and knowledge-base properties: URL
 * parameter encryption, the runtime events enabled anywhere in the model, multi-language support,
 * the default language and the authentication settings. CollectEnabledEvents gathers the enabled
 * events from the design model, each document, and each diagram with its activities and relevant
 * data, using the event-handler attributes attached to each object. The Languages section lists
 * every language only when the translation type is RunTime.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using Jalnora.Aldanix.Common;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Utils;
using Jalnora.Aldanix.Common.Helpers;

namespace Jalnora.Aldanix.Interop.Deploy
{
	internal class ExportPreferencesCommand : ExportCommand
	{
		class PreferenceDeployProperties
		{
			public const string ID = "WFPrefId";
			public const string VALUE = "WFPrefValue";
		}

		class LanguageDeployProperties
		{
			public const string ID = "WFLngId";
		}

		const string TAG_PREFERENCES = "Preferences";
		private const string TAG_LANGUAGES = "Languages";

		private const string DATALINE_TYPE_PREFERENCE = "Preference";
		private const string DATALINE_TYPE_LANGUAGE = "Language";

		/// <summary>
		/// Set at construction to every diagram in the design model, whatever diagrams the caller
		/// selected for export.
		/// </summary>
		private IEnumerable<BusinessProcessDiagramObject> m_Diagrams;

		public ExportPreferencesCommand(KBModel targetModel, XmlWriter writer, IOutputTargetPlus output)
			: base(targetModel, writer, output)
		{
			m_Diagrams = BusinessProcessDiagramObject.GetAll(targetModel.GetDesignModel());
		}

		public override bool Do()
		{
			Writer.WriteStartElement(TAG_PREFERENCES);

			//CryptURLParams
			string encryptUrlParameters = TargetModel.GetPropertyValue<string>("USE_ENCRYPTION");
			// Maps the encryption setting with a case-sensitive comparison: SESSION gives 1, SITE
			// gives 2, and any other value, including null or a lowercase "session", gives 0.
			string workFlowEncryptUrlParameters = "0";
			if (String.Equals(encryptUrlParameters, "SESSION"))
			{
				workFlowEncryptUrlParameters = "1";
			}
			else if (String.Equals(encryptUrlParameters, "SITE"))
			{
				workFlowEncryptUrlParameters = "2";
			}
			SerializePreference(PreferenceId.EncryptUrlParameters, workFlowEncryptUrlParameters);

			//Enable External Events
			List<WorkflowRuntimeEventType> enabledEvents = new List<WorkflowRuntimeEventType>();
			// One shared list collects distinct event types from the model, documents, diagrams,
			// activities and relevant data; the list keeps each type in the order it is first
			// found.
			CollectEnabledEvents(enabledEvents, TargetModel.GetDesignModel());

			foreach (DocumentObject document in DocumentObject.GetAll(TargetModel.GetDesignModel()))
			{
				CollectEnabledEvents(enabledEvents, document);
			}

			if (m_Diagrams != null)
			{
				foreach (BusinessProcessDiagramObject diagram in m_Diagrams)
				{
					CollectEnabledEvents(enabledEvents, diagram);

					foreach (Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Activity activity in diagram.DiagramPart.Document.GetElements<Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Activity>())
					{
						CollectEnabledEvents(enabledEvents, activity);
					}

					foreach (Jalnora.Aldanix.Common.Parts.RelevantDataCollection.RelevantData relevantData in diagram.RelevantDataPart.RelevantDataCollection)
					{
						CollectEnabledEvents(enabledEvents, relevantData);
					}
				}
			}

			// When no event is enabled, nothing about events is written. Otherwise the
			// EnableEvents switch comes first, then one line per event type, each using the type's
			// integer value as the preference id and set to 1.
			if (enabledEvents.Count > 0)
			{
				SerializePreference(PreferenceId.EnableEvents, "1");

				foreach (WorkflowRuntimeEventType eventType in enabledEvents)
				{
					SerializePreference((int)eventType, "1");
				}
			}

			//Enable Multi-Language
			string translationType = TargetModel.GetPropertyValue<string>("TranslationType");
			// Only the exact value RunTime enables multi-language support; the Languages section
			// below repeats the same test.
			bool isMLSEnabled = translationType == "RunTime";
			SerializePreference(PreferenceId.EnableMultiLanguageSupport, GetNewBooleanDeployValue(isMLSEnabled));

			//Temporary Language
			LanguageReference defaultLanguageRef = null;
			// The default language comes from the model property when translation is Static, and
			// from the knowledge-base property in every other case, RunTime included.
			if (translationType == "Static")
				defaultLanguageRef = TargetModel.GetPropertyValue<LanguageReference>("idTRANSLATE_TO_LANGUAGE");
			else
				defaultLanguageRef = TargetModel.KB.Properties.GetPropertyValue<LanguageReference>("TranslateToLanguageId");

			if (defaultLanguageRef != null)
			{
				// The null check covers a reference that resolves to no object; an object of some
				// other type would make the cast throw instead.
				Language defaultLanguage = (Language)KBObject.Get(TargetModel.GetDesignModel(), defaultLanguageRef.ObjKey);
				if (defaultLanguage != null)
					SerializePreference(PreferenceId.Language, GetLanguageDeployName(defaultLanguage));
			}

			//Authentication
			if (this.TargetModel.GetDesignModel().GetPropertyValue<bool>("EnableIntegratedSecurity"))
			{
                SerializePreference(PreferenceId.AuthenticationSchema, "GAM");
			    SerializePreference(PreferenceId.AuthenticateViaExternalLoginPage, "1");

                KBObjectReference objectRef = this.TargetModel.GetDesignModel().GetPropertyValue<KBObjectReference>("IntegratedSecurityLoginWeb");
                if (objectRef != null)
                {
                    KBObject obj = KBObject.Get(this.TargetModel.GetDesignModel(), objectRef.EntityKey);
                    if (obj != null)
                    {
                        string connector = string.Empty;
			            GeneratorType environmentType = KBModelHelper.GetWorkflowEnvironmentType(this.TargetModel);
			            // For Java, the connector is the lowercased object name with a non-blank
			            // package in front, so package com.app and object Login give
			            // com.app.login. For C#, Login gives login.aspx. Any other environment
			            // type leaves the connector empty.
			            switch (environmentType)
			            {
				            case GeneratorType.NetJava:
					            connector = obj.Name.ToLower();
					            string package = KBModelHelper.GetWorkflowEnvironment(this.TargetModel).Properties.GetPropertyValue<string>("PACKAGE");
                                if (package != null && package.Trim() != string.Empty)
					            {
						             connector = package + "." + connector;
					            }
					            break;
				            case GeneratorType.NetCSharp:
					            connector = obj.Name.ToLower() + ".aspx";
					            break;
			            }
                        SerializePreference(PreferenceId.ExternalLoginPage, connector);
                    }
                }
			}
			else
			{
                SerializePreference(PreferenceId.AuthenticationSchema, "PELNODOR");
                SerializePreference(PreferenceId.AuthenticateViaExternalLoginPage, "0");
                SerializePreference(PreferenceId.ExternalLoginPage, string.Empty);
			}

			Writer.WriteEndElement();

			Writer.WriteStartElement(TAG_LANGUAGES);

			// Languages are listed only for RunTime translation; in every other case the element
			// is written empty.
			if (TargetModel.GetPropertyValue<string>("TranslationType") == "RunTime")
			{
				foreach (Language aLanguage in Language.GetAll(TargetModel.GetDesignModel()))
				{
					DataLines netVersion = new DataLines();
					netVersion.Type = DATALINE_TYPE_LANGUAGE;

					netVersion.Add(LanguageDeployProperties.ID, GetLanguageDeployName(aLanguage));

					DataLines.Serialize(Writer, netVersion);
				}
			}
			Writer.WriteEndElement();

			return true;
		}

		private void SerializePreference(PreferenceId id, string value)
		{
			SerializePreference((int) id, value);
		}

		/// <summary>
		/// Each call writes its own Preference data line with the numeric id and the value as text.
		/// </summary>
		private void SerializePreference(int id, string value)
		{
			DataLines preference = new DataLines();
			preference.Type = DATALINE_TYPE_PREFERENCE;

			preference.Add(PreferenceDeployProperties.ID, id.ToString());
			preference.Add(PreferenceDeployProperties.VALUE, value);

			DataLines.Serialize(Writer, preference);
		}

		/// <summary>
		/// Checks both dynamically added and declared event-handler attributes. An event type
		/// counts as enabled when the property named by its attribute holds a non-empty reference
		/// list, and the Contains test keeps the shared list free of duplicates across calls.
		/// </summary>
		private static void CollectEnabledEvents(IList<WorkflowRuntimeEventType> enabledEvents, PropertiesObject propObj)
		{
			KBObjectReferenceList kbRefList;

			foreach (WorkflowRuntimeEventHandlerAttribute attribute in ReflectionHelper.GetDynamicAddedAttributes<WorkflowRuntimeEventHandlerAttribute>(propObj))
			{
				kbRefList = propObj.GetPropertyValue<KBObjectReferenceList>(attribute.PropertyName);
				if (kbRefList != null && kbRefList.Count > 0 && !enabledEvents.Contains(attribute.Type))
					enabledEvents.Add(attribute.Type);
			}

			foreach (WorkflowRuntimeEventHandlerAttribute attribute in ReflectionHelper.GetAttributes<WorkflowRuntimeEventHandlerAttribute>(propObj))
			{
				kbRefList = propObj.GetPropertyValue<KBObjectReferenceList>(attribute.PropertyName);
				if (kbRefList != null && kbRefList.Count > 0 && !enabledEvents.Contains(attribute.Type))
					enabledEvents.Add(attribute.Type);
			}
		}

		/// <summary>
		/// Numeric ids written into the WFPrefId field; the first SerializePreference overload
		/// casts them to int.
		/// </summary>
		private enum PreferenceId
		{
			EncryptUrlParameters = 1410,
			EnableEvents = 1300,
			EnableMultiLanguageSupport = 1221,
			Language = 1220,
            AuthenticationSchema = 1070,
            AuthenticateViaExternalLoginPage = 1081,
            ExternalLoginPage = 1082
		}

        /// <summary>
        /// Compares the lowercased language name against eight fixed names: "English" gives eng and
        /// "SimplifiedChinese" gives chs, while any other name gives an empty string.
        /// </summary>
        private static string GetLanguageDeployName(Language language)
		{
			string languageName = language.Name.ToLower();
			if (languageName == "english")
				return "eng";
			else if (languageName == "spanish")
				return "spa";
			else if (languageName == "portuguese")
				return "por";
			else if (languageName == "italian")
				return "ita";
			else if (languageName == "japanese")
				return "jap";
			else if (languageName == "german")
				return "ger";
			else if (languageName == "traditionalchinese")
				return "cht";
			else if (languageName == "simplifiedchinese")
				return "chs";
            else
                return ""; 
		}
	}
}
