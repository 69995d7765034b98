namespace Elderen.MsBuild.Tasks.Resources {
    using System;


    /// <summary>
    ///    A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal static class Messages {
        
        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Elderen.MsBuild.Tasks.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export took {0} seconds.\nFor more detailed information enable the 'IncludePerformanceInformation' export option..
        /// </summary>
        public static string ExportTimeSeconds {
            get {
                return ResourceManager.GetString("ExportTimeSeconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export took {0} seconds.\nFor more detailed information enable the &apos;IncludePerformanceInformation&apos; export option..
        /// </summary>
        public static string FormatExportTimeSeconds(object arg0) {
            return FormatExportTimeSeconds(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export took {0} seconds.\nFor more detailed information enable the &apos;IncludePerformanceInformation&apos; export option..
        /// </summary>
        public static string FormatExportTimeSeconds(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ExportTimeSeconds, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}: required parameter is missing: {1}..
        /// </summary>
        public static string MissingRequiredParameterTemplate {
            get {
                return ResourceManager.GetString("MissingRequiredParameterTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import took {0} seconds.\nFor more detailed information enable the 'IncludePerformanceInformation' import option..
        /// </summary>
        public static string ImportTime {
            get {
                return ResourceManager.GetString("ImportTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import took {0} seconds.\nFor more detailed information enable the &apos;IncludePerformanceInformation&apos; import option..
        /// </summary>
        public static string FormatImportTime(object arg0) {
            return FormatImportTime(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import took {0} seconds.\nFor more detailed information enable the &apos;IncludePerformanceInformation&apos; import option..
        /// </summary>
        public static string FormatImportTime(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ImportTime, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import finished with &lt;Error Count=&quot;{0}&quot;&gt;. See output window for more information..
        /// </summary>
        public static string ErrorsImporting {
            get {
                return ResourceManager.GetString("ErrorsImporting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import finished with &lt;Error Count=&quot;{0}&quot;&gt;. See output window for more information..
        /// </summary>
        public static string FormatErrorsImporting(object arg0) {
            return FormatErrorsImporting(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import finished with &lt;Error Count=&quot;{0}&quot;&gt;. See output window for more information..
        /// </summary>
        public static string FormatErrorsImporting(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ErrorsImporting, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error empty key. Please report this error to EldeRen team..
        /// </summary>
        public static string UnknownError {
            get {
                return ResourceManager.GetString("UnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation Error.
        /// </summary>
        public static string ValidationException {
            get {
                return ResourceManager.GetString("ValidationException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown object.
        /// </summary>
        public static string UnknownObject {
            get {
                return ResourceManager.GetString("UnknownObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object {0} does not exist in the model..
        /// </summary>
        public static string ObjectDoesNotExist {
            get {
                return ResourceManager.GetString("ObjectDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object {0} does not exist in the model..
        /// </summary>
        public static string FormatObjectDoesNotExist(object arg0) {
            return FormatObjectDoesNotExist(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object {0} does not exist in the model..
        /// </summary>
        public static string FormatObjectDoesNotExist(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ObjectDoesNotExist, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DBMS {0} is not registered in the model..
        /// </summary>
        public static string UnkownDBMS_1 {
            get {
                return ResourceManager.GetString("UnkownDBMS_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DBMS {0} is not registered in the model..
        /// </summary>
        public static string FormatUnkownDBMS_1(object arg0) {
            return FormatUnkownDBMS_1(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DBMS {0} is not registered in the model..
        /// </summary>
        public static string FormatUnkownDBMS_1(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, UnkownDBMS_1, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File format not recognized..
        /// </summary>
        public static string InvalidFormat {
            get {
                return ResourceManager.GetString("InvalidFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table {0} structure does not match table {1} in DB {2} in the datastore {3}. Database structure will be changed..
        /// </summary>
        public static string TableDoesNotMatchDB {
            get {
                return ResourceManager.GetString("TableDoesNotMatchDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table {0} structure does not match table {1} in DB {2} in the datastore {3}. Database structure will be changed..
        /// </summary>
        public static string FormatTableDoesNotMatchDB(object arg0, object arg1, object arg2, object arg3, object arg4, object arg5) {
            return FormatTableDoesNotMatchDB(Culture, arg0, arg1, arg2, arg3, arg4, arg5);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table {0} structure does not match table {1} in DB {2} in the datastore {3}. Database structure will be changed..
        /// </summary>
        public static string FormatTableDoesNotMatchDB(System.IFormatProvider provider, object arg0, object arg1, object arg2, object arg3, object arg4, object arg5) {
            return string.Format(provider, TableDoesNotMatchDB, arg0, arg1, arg2, arg3, arg4, arg5);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table {0} exists in the DB {1} but not in the datastore {2}. {3}..
        /// </summary>
        public static string TableExistsButIsNotIn {
            get {
                return ResourceManager.GetString("TableExistsButIsNotIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table {0} exists in the DB {1} but not in the datastore {2}. {3}..
        /// </summary>
        public static string FormatTableExistsButIsNotIn(object arg0, object arg1, object arg2, object arg3, object arg4) {
            return FormatTableExistsButIsNotIn(Culture, arg0, arg1, arg2, arg3, arg4);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table {0} exists in the DB {1} but not in the datastore {2}. {3}..
        /// </summary>
        public static string FormatTableExistsButIsNotIn(System.IFormatProvider provider, object arg0, object arg1, object arg2, object arg3, object arg4) {
            return string.Format(provider, TableExistsButIsNotIn, arg0, arg1, arg2, arg3, arg4);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table {0} exists in the knowledge base but does not in the DB {1}.\nDatabase sctructure will be changed..
        /// </summary>
        public static string TableExistsInKBButNotInDB {
            get {
                return ResourceManager.GetString("TableExistsInKBButNotInDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table {0} exists in the knowledge base but does not in the DB {1}.\nDatabase sctructure will be changed..
        /// </summary>
        public static string FormatTableExistsInKBButNotInDB(object arg0, object arg1) {
            return FormatTableExistsInKBButNotInDB(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table {0} exists in the knowledge base but does not in the DB {1}.\nDatabase sctructure will be changed..
        /// </summary>
        public static string FormatTableExistsInKBButNotInDB(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, TableExistsInKBButNotInDB, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid object type: {0}.
        /// </summary>
        public static string InvalidObjectType {
            get {
                return ResourceManager.GetString("InvalidObjectType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} not found in the model..
        /// </summary>
        public static string SomethingNotFound {
            get {
                return ResourceManager.GetString("SomethingNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} not found in the model..
        /// </summary>
        public static string FormatSomethingNotFound(object arg0) {
            return FormatSomethingNotFound(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} not found in the model..
        /// </summary>
        public static string FormatSomethingNotFound(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, SomethingNotFound, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DBMS not recognized..
        /// </summary>
        public static string UnknownDBMS {
            get {
                return ResourceManager.GetString("UnknownDBMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import task.
        /// </summary>
        public static string ImportTask {
            get {
                return ResourceManager.GetString("ImportTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create KB task.
        /// </summary>
        public static string CreateKnowledgeBase {
            get {
                return ResourceManager.GetString("CreateKnowledgeBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run task.
        /// </summary>
        public static string Run {
            get {
                return ResourceManager.GetString("Run", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compilation.
        /// </summary>
        public static string Compilation {
            get {
                return ResourceManager.GetString("Compilation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Knowledge Base.
        /// </summary>
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Knowledge Base task.
        /// </summary>
        public static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build all task:.
        /// </summary>
        public static string BuildAllTask {
            get {
                return ResourceManager.GetString("BuildAllTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build one task:.
        /// </summary>
        public static string BuildOneTask {
            get {
                return ResourceManager.GetString("BuildOneTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CreateDatabase task:.
        /// </summary>
        public static string CreateDatabaseTask {
            get {
                return ResourceManager.GetString("CreateDatabaseTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compare Schemas task:.
        /// </summary>
        public static string CompareSchemasTask {
            get {
                return ResourceManager.GetString("CompareSchemasTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Working Model task:.
        /// </summary>
        public static string UpdateWorkingModelTask {
            get {
                return ResourceManager.GetString("UpdateWorkingModelTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reorganize task:.
        /// </summary>
        public static string ReorganizeTask {
            get {
                return ResourceManager.GetString("ReorganizeTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Knowledge Base task:.
        /// </summary>
        public static string OpenKnowledgeBaseTask {
            get {
                return ResourceManager.GetString("OpenKnowledgeBaseTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify all:.
        /// </summary>
        public static string SpecifyAllTask {
            get {
                return ResourceManager.GetString("SpecifyAllTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revert to version task:.
        /// </summary>
        public static string RevertToVersion {
            get {
                return ResourceManager.GetString("RevertToVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create version task: .
        /// </summary>
        public static string CreateVersion {
            get {
                return ResourceManager.GetString("CreateVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converting Knowledge Base.
        /// </summary>
        public static string ConvertingKB {
            get {
                return ResourceManager.GetString("ConvertingKB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set active version task: .
        /// </summary>
        public static string SetActiveVersion {
            get {
                return ResourceManager.GetString("SetActiveVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parent version: {0} does not exist in this knowledge base..
        /// </summary>
        public static string ParentVersion_x_DoesNotExist {
            get {
                return ResourceManager.GetString("ParentVersion_x_DoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parent version: {0} does not exist in this knowledge base..
        /// </summary>
        public static string FormatParentVersion_x_DoesNotExist(object arg0) {
            return FormatParentVersion_x_DoesNotExist(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parent version: {0} does not exist in this knowledge base..
        /// </summary>
        public static string FormatParentVersion_x_DoesNotExist(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ParentVersion_x_DoesNotExist, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parent Cannot Be A Branch.
        /// </summary>
        public static string ParentCannotBeABranch {
            get {
                return ResourceManager.GetString("ParentCannotBeABranch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set active environment task..
        /// </summary>
        public static string SetActiveEnvironment {
            get {
                return ResourceManager.GetString("SetActiveEnvironment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Help: generating a single file from Inputsource &apos;{0}&apos;, &apos;{1}&apos;..
        /// </summary>
        public static string HelpGeneration {
            get {
                return ResourceManager.GetString("HelpGeneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Help Task: NO Service...
        /// </summary>
        public static string HelpGenerationNoService {
            get {
                return ResourceManager.GetString("HelpGenerationNoService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version: {0} does not exist in this knowledge base..
        /// </summary>
        public static string Version_X_DoesNotExist {
            get {
                return ResourceManager.GetString("Version_X_DoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version: {0} does not exist in this knowledge base..
        /// </summary>
        public static string FormatVersion_X_DoesNotExist(object arg0) {
            return FormatVersion_X_DoesNotExist(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version: {0} does not exist in this knowledge base..
        /// </summary>
        public static string FormatVersion_X_DoesNotExist(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, Version_X_DoesNotExist, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create environment task.
        /// </summary>
        public static string CreateEnvironment {
            get {
                return ResourceManager.GetString("CreateEnvironment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Couldn&apos;t read output of process. Process &apos;{0}&apos; has a start tag and no an end tag..
        /// </summary>
        public static string OutputSectionNotClosed {
            get {
                return ResourceManager.GetString("OutputSectionNotClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Couldn&apos;t read output of process. Process &apos;{0}&apos; has a start tag and no an end tag..
        /// </summary>
        public static string FormatOutputSectionNotClosed(object arg0) {
            return FormatOutputSectionNotClosed(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Couldn&apos;t read output of process. Process &apos;{0}&apos; has a start tag and no an end tag..
        /// </summary>
        public static string FormatOutputSectionNotClosed(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, OutputSectionNotClosed, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Convert Knowledge Base task.
        /// </summary>
        public static string ConvertKnowledgeBaseTask {
            get {
                return ResourceManager.GetString("ConvertKnowledgeBaseTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Knowledge base is up-to-date and does not need conversion..
        /// </summary>
        public static string KnowledgeBasenoconversionneeded {
            get {
                return ResourceManager.GetString("KnowledgeBasenoconversionneeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write Knowledegebase schema task.
        /// </summary>
        public static string WriteKnowledegeBaseSchemaTask {
            get {
                return ResourceManager.GetString("WriteKnowledegeBaseSchemaTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writing schema {0} in file '{1}'..
        /// </summary>
        public static string WritingObjectSchema {
            get {
                return ResourceManager.GetString("WritingObjectSchema", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writing schema {0} in file &apos;{1}&apos;..
        /// </summary>
        public static string FormatWritingObjectSchema(object arg0, object arg1) {
            return FormatWritingObjectSchema(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writing schema {0} in file &apos;{1}&apos;..
        /// </summary>
        public static string FormatWritingObjectSchema(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, WritingObjectSchema, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write Database schema task.
        /// </summary>
        public static string WriteDatabaseSchemaTask {
            get {
                return ResourceManager.GetString("WriteDatabaseSchemaTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot read database property value..
        /// </summary>
        public static string CannotReadDatabaseProperty {
            get {
                return ResourceManager.GetString("CannotReadDatabaseProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot read server property value..
        /// </summary>
        public static string CannotReadServerProperty {
            get {
                return ResourceManager.GetString("CannotReadServerProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot read UserName property value..
        /// </summary>
        public static string CannotReadUserNameProperty {
            get {
                return ResourceManager.GetString("CannotReadUserNameProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot read User Password property value..
        /// </summary>
        public static string CannotReadUserPasswordProperty {
            get {
                return ResourceManager.GetString("CannotReadUserPasswordProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading connection info..
        /// </summary>
        public static string ReadingConnectionInfo {
            get {
                return ResourceManager.GetString("ReadingConnectionInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writing database metadata in file &apos;{0}&apos;..
        /// </summary>
        public static string WritingDatabaseMetadata {
            get {
                return ResourceManager.GetString("WritingDatabaseMetadata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot find the DBMS information: {0}..
        /// </summary>
        public static string CannotFindDBMSInformation {
            get {
                return ResourceManager.GetString("CannotFindDBMSInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot find the DBMS information: {0}..
        /// </summary>
        public static string FormatCannotFindDBMSInformation(object arg0) {
            return FormatCannotFindDBMSInformation(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot find the DBMS information: {0}..
        /// </summary>
        public static string FormatCannotFindDBMSInformation(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, CannotFindDBMSInformation, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close Knowledge Base task.
        /// </summary>
        public static string CloseKnowledgeBase {
            get {
                return ResourceManager.GetString("CloseKnowledgeBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error converting KB: {0}.
        /// </summary>
        public static string ConversionError {
            get {
                return ResourceManager.GetString("ConversionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error converting KB: {0}.
        /// </summary>
        public static string FormatConversionError(object arg0) {
            return FormatConversionError(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error converting KB: {0}.
        /// </summary>
        public static string FormatConversionError(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ConversionError, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More than one &lt;VersionNumber/&gt;..
        /// </summary>
        public static string MoreThanOneVersionNumber {
            get {
                return ResourceManager.GetString("MoreThanOneVersionNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute &apos;Name&apos; is required in tag &apos;Reference&apos;..
        /// </summary>
        public static string NoAttributeFound {
            get {
                return ResourceManager.GetString("NoAttributeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find &apos;{0}&apos; to verify that it exists..
        /// </summary>
        public static string CouldNotFind {
            get {
                return ResourceManager.GetString("CouldNotFind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find &apos;{0}&apos; to verify that it exists..
        /// </summary>
        public static string FormatCouldNotFind(object arg0) {
            return FormatCouldNotFind(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find &apos;{0}&apos; to verify that it exists..
        /// </summary>
        public static string FormatCouldNotFind(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, CouldNotFind, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading object [{0}].
        /// </summary>
        public static string ExportLoadingObjectsFromGXL {
            get {
                return ResourceManager.GetString("ExportLoadingObjectsFromGXL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading object [{0}].
        /// </summary>
        public static string FormatExportLoadingObjectsFromGXL(object arg0) {
            return FormatExportLoadingObjectsFromGXL(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading object [{0}].
        /// </summary>
        public static string FormatExportLoadingObjectsFromGXL(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ExportLoadingObjectsFromGXL, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ImportingExternalObject: {0}.
        /// </summary>
        public static string ImportExternalObject {
            get {
                return ResourceManager.GetString("ImportExternalObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Profile: {0}.
        /// </summary>
        public static string Profile {
            get {
                return ResourceManager.GetString("Profile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create knowledge base from server Task.
        /// </summary>
        public static string CreateKBFromServer {
            get {
                return ResourceManager.GetString("CreateKBFromServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update task.
        /// </summary>
        public static string UpdateTask {
            get {
                return ResourceManager.GetString("UpdateTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Committed {0}: {1}.
        /// </summary>
        public static string ObjectCommitted {
            get {
                return ResourceManager.GetString("ObjectCommitted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Committed {0}: {1}.
        /// </summary>
        public static string FormatObjectCommitted(object arg0, object arg1) {
            return FormatObjectCommitted(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Committed {0}: {1}.
        /// </summary>
        public static string FormatObjectCommitted(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ObjectCommitted, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set configuration task.
        /// </summary>
        public static string SetConfigurationTask {
            get {
                return ResourceManager.GetString("SetConfigurationTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bulk Copy task.
        /// </summary>
        public static string BulkCopyTask {
            get {
                return ResourceManager.GetString("BulkCopyTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting property Environment[&apos;{0}&apos;]=&quot;{1}&quot;.
        /// </summary>
        public static string EnvironmentPropertySet {
            get {
                return ResourceManager.GetString("EnvironmentPropertySet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting property Environment[&apos;{0}&apos;]=&quot;{1}&quot;.
        /// </summary>
        public static string FormatEnvironmentPropertySet(object arg0, object arg1) {
            return FormatEnvironmentPropertySet(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting property Environment[&apos;{0}&apos;]=&quot;{1}&quot;.
        /// </summary>
        public static string FormatEnvironmentPropertySet(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, EnvironmentPropertySet, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting property KnowledgeBase[&apos;{0}&apos;]=&quot;{1}&quot;.
        /// </summary>
        public static string KBPropertySet {
            get {
                return ResourceManager.GetString("KBPropertySet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting property KnowledgeBase[&apos;{0}&apos;]=&quot;{1}&quot;.
        /// </summary>
        public static string FormatKBPropertySet(object arg0, object arg1) {
            return FormatKBPropertySet(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting property KnowledgeBase[&apos;{0}&apos;]=&quot;{1}&quot;.
        /// </summary>
        public static string FormatKBPropertySet(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, KBPropertySet, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting property Version[&apos;{0}&apos;]=&quot;{1}&quot;.
        /// </summary>
        public static string VersionPropertySet {
            get {
                return ResourceManager.GetString("VersionPropertySet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting property Version[&apos;{0}&apos;]=&quot;{1}&quot;.
        /// </summary>
        public static string FormatVersionPropertySet(object arg0, object arg1) {
            return FormatVersionPropertySet(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting property Version[&apos;{0}&apos;]=&quot;{1}&quot;.
        /// </summary>
        public static string FormatVersionPropertySet(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, VersionPropertySet, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check Knowledge Base task.
        /// </summary>
        public static string CheckKnowledgeBase {
            get {
                return ResourceManager.GetString("CheckKnowledgeBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step {0}: {1}.
        /// </summary>
        public static string CheckKBStep {
            get {
                return ResourceManager.GetString("CheckKBStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step {0}: {1}.
        /// </summary>
        public static string FormatCheckKBStep(object arg0, object arg1) {
            return FormatCheckKBStep(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step {0}: {1}.
        /// </summary>
        public static string FormatCheckKBStep(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, CheckKBStep, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step {0} {1} finished with errors..
        /// </summary>
        public static string CheckKBStepFinishedError {
            get {
                return ResourceManager.GetString("CheckKBStepFinishedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step {0} {1} finished with errors..
        /// </summary>
        public static string FormatCheckKBStepFinishedError(object arg0, object arg1) {
            return FormatCheckKBStepFinishedError(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step {0} {1} finished with errors..
        /// </summary>
        public static string FormatCheckKBStepFinishedError(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, CheckKBStepFinishedError, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step {0} {1} finished without errors..
        /// </summary>
        public static string CheckKBStepFinishedOk {
            get {
                return ResourceManager.GetString("CheckKBStepFinishedOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step {0} {1} finished without errors..
        /// </summary>
        public static string FormatCheckKBStepFinishedOk(object arg0, object arg1) {
            return FormatCheckKBStepFinishedOk(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step {0} {1} finished without errors..
        /// </summary>
        public static string FormatCheckKBStepFinishedOk(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, CheckKBStepFinishedOk, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step {0}: {1}.
        /// </summary>
        public static string CheckKBStepResult {
            get {
                return ResourceManager.GetString("CheckKBStepResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step {0}: {1}.
        /// </summary>
        public static string FormatCheckKBStepResult(object arg0, object arg1) {
            return FormatCheckKBStepResult(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step {0}: {1}.
        /// </summary>
        public static string FormatCheckKBStepResult(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, CheckKBStepResult, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to checking knowledge base with fix task... 
        ///.
        /// </summary>
        public static string CheckKBWithFix {
            get {
                return ResourceManager.GetString("CheckKBWithFix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to checking knowledge base... Report errors.
        /// </summary>
        public static string CheckKBWithNoFix {
            get {
                return ResourceManager.GetString("CheckKBWithNoFix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DataStore {0} was not found in the environment..
        /// </summary>
        public static string DataStoreNotFound {
            get {
                return ResourceManager.GetString("DataStoreNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DataStore {0} was not found in the environment..
        /// </summary>
        public static string FormatDataStoreNotFound(object arg0) {
            return FormatDataStoreNotFound(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DataStore {0} was not found in the environment..
        /// </summary>
        public static string FormatDataStoreNotFound(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, DataStoreNotFound, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dbms {0} was not found in the environment..
        /// </summary>
        public static string DbmsNotFound {
            get {
                return ResourceManager.GetString("DbmsNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dbms {0} was not found in the environment..
        /// </summary>
        public static string FormatDbmsNotFound(object arg0) {
            return FormatDbmsNotFound(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dbms {0} was not found in the environment..
        /// </summary>
        public static string FormatDbmsNotFound(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, DbmsNotFound, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Property Environment[&apos;{0}&apos;].
        /// </summary>
        public static string EnvironmentPropertyReset {
            get {
                return ResourceManager.GetString("EnvironmentPropertyReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Property Environment[&apos;{0}&apos;].
        /// </summary>
        public static string FormatEnvironmentPropertyReset(object arg0) {
            return FormatEnvironmentPropertyReset(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Property Environment[&apos;{0}&apos;].
        /// </summary>
        public static string FormatEnvironmentPropertyReset(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, EnvironmentPropertyReset, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generator {0} was not configured in the Knowledge Base..
        /// </summary>
        public static string GeneratorNotFound {
            get {
                return ResourceManager.GetString("GeneratorNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generator {0} was not configured in the Knowledge Base..
        /// </summary>
        public static string FormatGeneratorNotFound(object arg0) {
            return FormatGeneratorNotFound(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generator {0} was not configured in the Knowledge Base..
        /// </summary>
        public static string FormatGeneratorNotFound(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, GeneratorNotFound, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Property KnowledgeBase[&apos;{0}&apos;].
        /// </summary>
        public static string KBPropertyReset {
            get {
                return ResourceManager.GetString("KBPropertyReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Property KnowledgeBase[&apos;{0}&apos;].
        /// </summary>
        public static string FormatKBPropertyReset(object arg0) {
            return FormatKBPropertyReset(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Property KnowledgeBase[&apos;{0}&apos;].
        /// </summary>
        public static string FormatKBPropertyReset(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, KBPropertyReset, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}: Property cannot be reset..
        /// </summary>
        public static string PropertyCantBeReset {
            get {
                return ResourceManager.GetString("PropertyCantBeReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}: Property cannot be reset..
        /// </summary>
        public static string FormatPropertyCantBeReset(object arg0) {
            return FormatPropertyCantBeReset(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}: Property cannot be reset..
        /// </summary>
        public static string FormatPropertyCantBeReset(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, PropertyCantBeReset, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Property Version[&apos;{0}&apos;].
        /// </summary>
        public static string VersionPropertyReset {
            get {
                return ResourceManager.GetString("VersionPropertyReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Property Version[&apos;{0}&apos;].
        /// </summary>
        public static string FormatVersionPropertyReset(object arg0) {
            return FormatVersionPropertyReset(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Property Version[&apos;{0}&apos;].
        /// </summary>
        public static string FormatVersionPropertyReset(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, VersionPropertyReset, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t specify a system index to be deleted..
        /// </summary>
        public static string SystemIndexCannotBeDeleted {
            get {
                return ResourceManager.GetString("SystemIndexCannotBeDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Index {0} from Table {1}.
        /// </summary>
        public static string DeletingIndex_X_fromTable_Y {
            get {
                return ResourceManager.GetString("DeletingIndex_X_fromTable_Y", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Index {0} from Table {1}.
        /// </summary>
        public static string FormatDeletingIndex_X_fromTable_Y(object arg0, object arg1) {
            return FormatDeletingIndex_X_fromTable_Y(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Index {0} from Table {1}.
        /// </summary>
        public static string FormatDeletingIndex_X_fromTable_Y(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, DeletingIndex_X_fromTable_Y, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Index {0} from Data View {1}.
        /// </summary>
        public static string DeletingDataViewIndex_X_fromDataView_Y {
            get {
                return ResourceManager.GetString("DeletingDataViewIndex_X_fromDataView_Y", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Index {0} from Data View {1}.
        /// </summary>
        public static string FormatDeletingDataViewIndex_X_fromDataView_Y(object arg0, object arg1) {
            return FormatDeletingDataViewIndex_X_fromDataView_Y(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Index {0} from Data View {1}.
        /// </summary>
        public static string FormatDeletingDataViewIndex_X_fromDataView_Y(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, DeletingDataViewIndex_X_fromDataView_Y, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check Subtype Inheritance Task.
        /// </summary>
        public static string CheckSubtypeInheritance {
            get {
                return ResourceManager.GetString("CheckSubtypeInheritance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GetCategoryObjects task.
        /// </summary>
        public static string GetCategoryObjects {
            get {
                return ResourceManager.GetString("GetCategoryObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Category {0} not found..
        /// </summary>
        public static string CategoryNotFound {
            get {
                return ResourceManager.GetString("CategoryNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Category {0} not found..
        /// </summary>
        public static string FormatCategoryNotFound(object arg0) {
            return FormatCategoryNotFound(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Category {0} not found..
        /// </summary>
        public static string FormatCategoryNotFound(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, CategoryNotFound, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set credentials Task.
        /// </summary>
        public static string SetCredentialTask {
            get {
                return ResourceManager.GetString("SetCredentialTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading property Environment[&apos;{0}&apos;] = &apos;{1}&apos;.
        /// </summary>
        public static string EnvironmentPropertyGet {
            get {
                return ResourceManager.GetString("EnvironmentPropertyGet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading property Environment[&apos;{0}&apos;] = &apos;{1}&apos;.
        /// </summary>
        public static string FormatEnvironmentPropertyGet(object arg0, object arg1) {
            return FormatEnvironmentPropertyGet(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading property Environment[&apos;{0}&apos;] = &apos;{1}&apos;.
        /// </summary>
        public static string FormatEnvironmentPropertyGet(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, EnvironmentPropertyGet, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading property KnowledgeBase[&apos;{0}&apos;] = &apos;{1}&apos;.
        /// </summary>
        public static string KBPropertyGet {
            get {
                return ResourceManager.GetString("KBPropertyGet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading property KnowledgeBase[&apos;{0}&apos;] = &apos;{1}&apos;.
        /// </summary>
        public static string FormatKBPropertyGet(object arg0, object arg1) {
            return FormatKBPropertyGet(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading property KnowledgeBase[&apos;{0}&apos;] = &apos;{1}&apos;.
        /// </summary>
        public static string FormatKBPropertyGet(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, KBPropertyGet, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading property Version[&apos;{0}&apos;] = &apos;{1}&apos;.
        /// </summary>
        public static string VersionProperyGet {
            get {
                return ResourceManager.GetString("VersionProperyGet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading property Version[&apos;{0}&apos;] = &apos;{1}&apos;.
        /// </summary>
        public static string FormatVersionProperyGet(object arg0, object arg1) {
            return FormatVersionProperyGet(Culture, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading property Version[&apos;{0}&apos;] = &apos;{1}&apos;.
        /// </summary>
        public static string FormatVersionProperyGet(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, VersionProperyGet, arg0, arg1);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No knowledge base found.Check parameters and project file..
        /// </summary>
        public static string ImportErrorNoKB {
            get {
                return ResourceManager.GetString("ImportErrorNoKB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge version task.
        /// </summary>
        public static string MergeVersions {
            get {
                return ResourceManager.GetString("MergeVersions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File &apos;{0}&apos; not found..
        /// </summary>
        public static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File &apos;{0}&apos; not found..
        /// </summary>
        public static string FormatFileNotFound(object arg0) {
            return FormatFileNotFound(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File &apos;{0}&apos; not found..
        /// </summary>
        public static string FormatFileNotFound(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, FileNotFound, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing css objects task.
        /// </summary>
        public static string ImportCSS {
            get {
                return ResourceManager.GetString("ImportCSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object {0} is not a EldeRen Theme..
        /// </summary>
        public static string NotATheme {
            get {
                return ResourceManager.GetString("NotATheme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object {0} is not a EldeRen Theme..
        /// </summary>
        public static string FormatNotATheme(object arg0) {
            return FormatNotATheme(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object {0} is not a EldeRen Theme..
        /// </summary>
        public static string FormatNotATheme(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, NotATheme, arg0);
        }
    }
}
