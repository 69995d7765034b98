/*
 * Records which knowledge-base conversions have run and runs the remaining ones when a knowledge
 * base opens. The ids of finished conversions are kept in the ConversionNumber property as a
 * semicolon-joined list. BeforeCreate seeds this list for a new knowledge base. AfterOpen parses
 * it, runs each conversion in AllConversions whose id is missing, and writes back the updated
 * list. Older knowledge bases that stored a single integer are mapped to the matching ids by
 * ParseConversionsDone.
 */
using System;
using System.Linq;
using Jalnora.Common.Helpers.IO;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using Jalnora.Common.Tracing;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Packages.CalroRa.Resources;

namespace Jalnora.Packages.CalroRa.Conversion
{
    internal static class ConversionManager
	{
        /// <summary>
        /// Used to join and split the list of conversion ids stored in ConversionNumber.
        /// </summary>
        private const string SEPARATOR = ";";

        #region AllConversions

        /// <summary>
        /// Sets the run order, and each enumeration creates new instances. A conversion added here
        /// runs once on every existing knowledge base whose stored list lacks its id. Knowledge
        /// bases created through BeforeCreate's non-server path record it as already done.
        /// </summary>
        public static IEnumerable<IConversion> AllConversions
        {
            get 
            {
                yield return new ConvertGxEnvironments();
                yield return new AddEnvironmentAndDataStoreReferences();
                yield return new AddRootModule();
                yield return new AddMissingParentReference();
                yield return new FixAttributesAndDomainsBasedOn();
                yield return new FixCheckoutHistoryTimestamp();
                yield return new FixTransactionStructure();
                yield return new FixSetVersionTheme();
                yield return new EnvironmentPropertyHtmlDocumentType();
                yield return new FixKBVersionRevisionCommitOperation();
                yield return new FixThemeFontsPart();
                yield return new VersionPropertyIISVersionDefaultUpdate();
                yield return new FixKBVersionRevisionsInfo();
                yield return new EnvironmentPropertyAjaxRequestsSecurity();
                yield return new EnvironmentPropertyDeployVirtualDirectory();
                yield return new VersionCompatibilityClientSideValidation();
                yield return new FixObjectCallprotocolProperty();
                yield return new AddAndroidAndObjectiveCGenerators();
                yield return new FixTimeZoneStorage();
                yield return new LinkTalkDocumentFromParent();
                yield return new ThemeClassesCrossReference();
                yield return new FixThemeColorsPart();
                yield return new VersionPropertyWebUserExperience();
                yield return new MoveSecurityPropertiesToEnvironment();
                yield return new ThemeColorsCrossReference();
                yield return new RemoveModulesFromAttsTablesFiles();
                yield return new FixJavaPackageNameDefault();
                yield return new EnvironmentPropertyWebFormDefaults();
                yield return new GeneratorCategoryDefaultTypes();
                yield return new ChangeEv3DefaultTheme();
                yield return new AddDefaultPaletteColors();
                yield return new FixModelVersionDates();
                yield return new DatastorePropertyADONet();
                yield return new EnvironmentPropertyUseAnnotation();
                yield return new CleanUpSDTOrphanItemsAndLevels();
                yield return new FixKBName();
                
            }
        }

        #endregion

        /// <summary>
        /// A server operation stores the remote list it is given; null becomes empty, so every
        /// conversion runs on the next open. Otherwise every current id is stored, so none of them
        /// run.
        /// </summary>
        public static void BeforeCreate(KnowledgeBase kb, bool isServerOperation, string remoteConversionData)
        {
            if (isServerOperation)
            {
                if (remoteConversionData == null)
                    remoteConversionData = string.Empty;
                kb.Properties.SetPropertyValue("ConversionNumber", remoteConversionData);
            }
            else
            {
                kb.Properties.SetPropertyValue("ConversionNumber", AllConversionsData);
            }
        }

        public static void AfterOpen(KnowledgeBase kb)
        {
            // The parsed list is mutable and collects ids as conversions succeed.
            List<string> conversionsDone = ParseConversionsDone(kb.Properties.GetPropertyValue<string>("ConversionNumber"));

            foreach (IConversion conversion in AllConversions)
            {
                // Recorded conversions are skipped. A conversion that returns false or throws is
                // not recorded and runs again on the next open.
                if (!conversionsDone.Contains(conversion.Id))
                {
                    bool result = false;
                    // A conversion with a null or empty Message runs without an output section.
                    if (!String.IsNullOrEmpty(conversion.Message))
                        CommonServices.Output.StartSection(conversion.Message);
                    
                    TraceManager.Debug("About to run conversion: " + conversion.Id);
                    try
                    {
                        // Only a true result records the id. An exception leaves result false,
                        // which the finally block reports when it closes the section.
                        result = conversion.Execute(kb);
                        if (result)
                            conversionsDone.Add(conversion.Id);
                    }
                    catch (Exception ex)
                    {
                        CommonServices.Output.AddErrorLine(ex);
                        ExceptionManager.LogException(ex);
                    }
                    finally
                    {
                        TraceManager.Debug("Conversion " + conversion.Id + " ended ok:" + result.ToString());
                        if (!String.IsNullOrEmpty(conversion.Message))
                            CommonServices.Output.EndSection(conversion.Message, result);
                    }
                }
            }

            // The rewrite also keeps ids from the stored value that are not in AllConversions, so
            // nothing already recorded is lost. A stored numeric value is replaced by the id list
            // form.
            kb.Properties.SetPropertyValue("ConversionNumber", String.Join(SEPARATOR, conversionsDone.ToArray()));
            kb.Properties.Save();
        }

        /// <summary>
        /// Runs every conversion whose IsNeededFrom90 is true. It ignores the stored list and the
        /// results, records no ids and catches no exceptions.
        /// </summary>
        public static void After90Conversion(KnowledgeBase kb)
        {
            IEnumerable<IConversion> conversionsAfter90 = ConversionManager.AllConversions.Where(c => c.IsNeededFrom90);
            foreach (IConversion conversion in conversionsAfter90)
            {
                conversion.Execute(kb);
            }
        }


        /// <summary>
        /// Null or empty data gives an empty list. An integer is read as the older numeric format,
        /// and anything else is split on the separator.
        /// </summary>
        private static List<string> ParseConversionsDone(string kbData)
        {
            List<string> list = new List<string>();
            if (String.IsNullOrEmpty(kbData))
                return list;

            int conversionNumber;
            // For example, a stored value of 7 gives six ids, from thresholds 1, 2, 3, 5, 6 and 7.
            // No threshold exists for 4, 9, 11 or 15.
            if (Int32.TryParse(kbData, out conversionNumber))
            {
                /*
                 * It was generating a number to represent the executed conversions
                 * We now need to generate the ones that where already executed based on that number and the values when it was implemented
                 */
                
                if (conversionNumber >= 1)
                    list.Add(new ConvertGxEnvironments().Id);
                if (conversionNumber >= 2)
                    list.Add(new AddEnvironmentAndDataStoreReferences().Id);
                if (conversionNumber >= 3)
                    list.Add(new RenameWrongPromptName().Id);
                if (conversionNumber >= 5)
                    list.Add(new FixAttributesAndDomainsBasedOn().Id);
                if (conversionNumber >= 6)
                    list.Add(new FixCheckoutHistoryTimestamp().Id);
                if (conversionNumber >= 7)
                    list.Add(new FixTransactionStructure().Id);
                if (conversionNumber >= 8)
                    list.Add(new FixSetVersionTheme().Id);
                if (conversionNumber >= 10)
                    list.Add(new EnvironmentPropertyHtmlDocumentType().Id);
                if (conversionNumber >= 12)
                    list.Add(new FixKBVersionRevisionCommitOperation().Id);
                if (conversionNumber >= 13)
                    list.Add(new FixThemeFontsPart().Id);
                if (conversionNumber >= 14)
                    list.Add(new VersionPropertyIISVersionDefaultUpdate().Id);
                if (conversionNumber >= 16)
                    list.Add(new FixKBVersionRevisionsInfo().Id);
                if (conversionNumber >= 17)
                    list.Add(new EnvironmentPropertyAjaxRequestsSecurity().Id);
                if (conversionNumber >= 18)
                    list.Add(new EnvironmentPropertyDeployVirtualDirectory().Id);
                if (conversionNumber >= 19)
                    list.Add(new VersionCompatibilityClientSideValidation().Id);
                if (conversionNumber >= 20)
                    list.Add(new FixTimeZoneStorage().Id);
            }
            else
            {
                // Empty entries are dropped, so a trailing or doubled ";" does not produce a blank
                // id.
                list.AddRange (kbData.Split(new string[] { SEPARATOR }, StringSplitOptions.RemoveEmptyEntries));
                //Special case for conversion that was in 1.2.2 and belongs to 1.2.3
                if (!list.Contains("ENVIRONMENT_PROPERTY_WEBUSEREXPERIENCE"))
                    list.Add("ENVIRONMENT_PROPERTY_WEBUSEREXPERIENCE");
            }

            return list;
        }

        /// <summary>
        /// Semicolon-joined ids of every conversion in AllConversions, in order. BeforeCreate
        /// stores this, so a fresh knowledge base runs none of them.
        /// </summary>
        private static string AllConversionsData
        {
            get
            {
                List<string> list = new List<string>();
                foreach (IConversion conversion in AllConversions)
                {
                    list.Add(conversion.Id);
                }
                return String.Join(SEPARATOR, list.ToArray());
            }
        }

        /// <summary>
        /// Saves the object in place: no new version, no cross-reference update, saving allowed
        /// outside design, and ForceSave as given.
        /// </summary>
        internal static void SavePropertiesSameVersion(KBObject obj, bool forceSave)
        {
            obj.Save(GetSavePreferences<KBObjectSavePreferences>(forceSave));
        }

        /// <summary>
        /// Applies the same preferences to a plain entity and saves it through EntityManager.
        /// </summary>
        internal static void SavePropertiesSameVersion(Entity ent, bool forceSave)
        {
            EntityManager.Save(ent, GetSavePreferences<SavePreferences>(forceSave));
        }

        /// <summary>
        /// The generic constraint lets one builder fill either SavePreferences or
        /// KBObjectSavePreferences with identical settings.
        /// </summary>
        private static TSavePreferences GetSavePreferences<TSavePreferences>(bool forceSave)
            where TSavePreferences: SavePreferences, new()
        {
            TSavePreferences savePreferences = new TSavePreferences();
            savePreferences.AllowSaveInNoDesign = true;
            savePreferences.CreateNewVersion = false;
            savePreferences.UpdateCrossReference = false;
            savePreferences.ForceSave = forceSave;
            return savePreferences;
        }
    }
}
