/*
 * Unpacks the named, typed properties of a SimpleTransfer request into plain fields, one class per
 * operation, so operation code reads fields instead of the property bag. The base constructor
 * reads the properties common to all operations and keeps the file stream when the transfer is a
 * FileTransfer. It then passes the client instance to WorkingInstanceManager.AddWorkingInstance,
 * and derived constructors read their own properties after that. Each property is looked up by
 * name and cast to its expected prop type: a missing one falls back to a default, while one sent
 * with another type throws InvalidCastException.
 */
#region

using System;
using System.Linq;
using System.IO;
using EldeRen.Server.Contracts;
using EldeRen.Server.Services.Managers;

#endregion

namespace EldeRen.Server.Services.Helpers
{
    /// <summary>
    /// Provides all common variables for the different operations
    /// </summary>
    internal class OperationData
    {
        // the client instance id
        public Guid ClientInstance { get; set; }
        // the didferent versions
        public string VersionName { get; set; }
        public int VersionId { get; set; }
        // complete user information: 'domain\user'
        public string ClientUser { get; set; }
        // the server knowledgebase name
        public string KnowledgeBase { get; set; }
        public Guid ServerKBGuid { get; set; }
        // the incomming file
        public Stream FileStream { get; set; }

        public OperationData(SimpleTransfer transfer)
        {
            // Each lookup runs twice, once for the null test and once for the cast. A missing
            // property therefore yields its default and never reaches the cast.
            KnowledgeBase = transfer.GetProperty("ServerKBName") != null ? (((StringProp)(transfer.GetProperty("ServerKBName"))).Value) : string.Empty;
            ClientInstance = transfer.GetProperty("ClientInstance") != null ? ((GuidProp)(transfer.GetProperty("ClientInstance"))).Value : Guid.Empty;
            ClientUser = transfer.GetProperty("ClientUser") != null ? (((StringProp)(transfer.GetProperty("ClientUser"))).Value) : string.Empty;
            VersionName = transfer.GetProperty("ServerVersionName") != null ? (((StringProp)(transfer.GetProperty("ServerVersionName"))).Value) : string.Empty;
            // -1 when ServerVersionId is absent. The string fields fall back to an empty string
            // and the guid fields to Guid.Empty.
            VersionId = transfer.GetProperty("ServerVersionId") != null ? (((IntProp)(transfer.GetProperty("ServerVersionId"))).Value) : -1;
            ServerKBGuid = transfer.GetProperty("ServerKBGuid") != null ? (((GuidProp)(transfer.GetProperty("ServerKBGuid"))).Value) : Guid.Empty;
            
            // The test is on the run-time type, so for a plain SimpleTransfer FileStream stays
            // null. GetServerObjectData, GetObjectRevisionsData and PublishKBData accept only
            // FileTransfer, so the branch is always taken for them.
            if(transfer is FileTransfer)
            {
               FileStream = (transfer as FileTransfer).FileByteStream;
            }
            
            // Runs on every construction, after the base fields are set, and receives Guid.Empty
            // when ClientInstance was not sent. Derived constructors that later throw still leave
            // this call done.
            WorkingInstanceManager.AddWorkingInstance(ClientInstance);
        }
    }

    #region Specific operations data classes

    /// <summary>
    /// Adds no fields; taking a FileTransfer means the base constructor always assigns FileStream
    /// from FileByteStream.
    /// </summary>
    internal class GetServerObjectData : OperationData
    {
        public GetServerObjectData(FileTransfer transfer)
            : base(transfer)
        {
        }
    }

    /// <summary>
    /// Same shape as GetServerObjectData: no own fields, FileTransfer only.
    /// </summary>
    internal class GetObjectRevisionsData : OperationData
    {
        public GetObjectRevisionsData(FileTransfer transfer)
            : base(transfer)
        {
        }
    }

    /// <summary>
    /// Whichever overload is chosen, FileStream is set exactly when the object passed is a
    /// FileTransfer at run time.
    /// </summary>
    internal class LocksData : OperationData
    {
        public LocksData(FileTransfer transfer)
            : base(transfer)
        {
        }

        public LocksData(SimpleTransfer transfer)
            : base(transfer)
        {
        }
    }

    internal class UpdateData : OperationData
    {
        // For instance, exports are done from that version
        public DateTime UpdateFrom { get; set; }
        // Mark which version we don't need to check for updates
        public DateTime IgnoreVersion { get; set; }
        public bool ExportKBProps { get; set; }
        public bool ExportEnvProps { get; set; }
        public bool ExportVerProps { get; set; }
        public bool UpdateStatistics { get; set; }
        public bool ExportMetadataActions { get; set; }
        public bool IncludeReferencesDependencies { get; set; }

        public UpdateData(SimpleTransfer transfer)
            : base(transfer)
        {
            // The defaults sit at opposite ends of the range: with no ServerUpdateDate, UpdateFrom
            // is DateTime.MaxValue; with no ClientLatestVersion, IgnoreVersion is
            // DateTime.MinValue.
            UpdateFrom = transfer.GetProperty("ServerUpdateDate") != null ? (((DateTimeProp)(transfer.GetProperty("ServerUpdateDate"))).Value) : DateTime.MaxValue;
            IgnoreVersion = transfer.GetProperty("ClientLatestVersion") != null ? (((DateTimeProp)(transfer.GetProperty("ClientLatestVersion"))).Value) : DateTime.MinValue;
            // Each flag is false unless its property is present and true, and the && short-circuit
            // keeps the cast from running on a missing one. Some key names differ from the field
            // names: UpdateStatistics reads RegisterUpdateEvent, and IncludeReferencesDependencies
            // reads ExportObjectReferencesAndDependencies.
            ExportKBProps = transfer.GetProperty("UpdateKBProps") != null && ((BoolProp)(transfer.GetProperty("UpdateKBProps"))).Value;
            ExportVerProps = transfer.GetProperty("UpdateVerProps") != null && ((BoolProp)(transfer.GetProperty("UpdateVerProps"))).Value;
            ExportEnvProps = transfer.GetProperty("UpdateEnvProps") != null && ((BoolProp)(transfer.GetProperty("UpdateEnvProps"))).Value;
            UpdateStatistics = transfer.GetProperty("RegisterUpdateEvent") != null && ((BoolProp)(transfer.GetProperty("RegisterUpdateEvent"))).Value; 
            ExportMetadataActions = transfer.GetProperty("ExportMetadataActions") != null && ((BoolProp)(transfer.GetProperty("ExportMetadataActions"))).Value; 
            IncludeReferencesDependencies = transfer.GetProperty("ExportObjectReferencesAndDependencies") != null && ((BoolProp)(transfer.GetProperty("ExportObjectReferencesAndDependencies"))).Value;
        }
    }

    internal class PartialUpdateData : UpdateData
    {
        // The .rpc 
        public Stream ClientFile { get; set; }

        public PartialUpdateData(SimpleTransfer transfer)
            : base(transfer)
        {
            // The base constructors have already run by this point. All update fields are read and
            // AddWorkingInstance has been called before a plain SimpleTransfer is rejected here
            // with ArgumentException.
            FileTransfer ft = transfer as FileTransfer;

            if (ft == null)
            {
                throw new ArgumentException("FileTransfer needed");
            }
            
            // Read from the same transfer's FileByteStream that the base constructor stored in
            // FileStream.
            ClientFile = ft.FileByteStream;
        }
    }

    internal class CommitData : OperationData
    {
        public string Comments { get; set; }
        public bool ReturnCommitObjects { get; set; }
        public bool ReplaceLanguageTranslations { get; set; }
        public bool LockKB { get; set; }
        public string VersionsToRemindCommit { get; set; }
        public bool ForceCommit { get; set; }

        public CommitData(SimpleTransfer transfer)
            : base(transfer)
        {
            // Comments and VersionsToRemindCommit become empty strings when absent, never null.
            Comments = transfer.GetProperty("ClientComments") != null ? (((StringProp)(transfer.GetProperty("ClientComments"))).Value) : string.Empty;
            ReturnCommitObjects = transfer.GetProperty("ServerReturnCommitObjects") != null && ((BoolProp)(transfer.GetProperty("ServerReturnCommitObjects"))).Value;
            ReplaceLanguageTranslations = transfer.GetProperty("ReplaceLanguageTranslations") != null && ((BoolProp)(transfer.GetProperty("ReplaceLanguageTranslations"))).Value;
            // Unlike every other flag here, LockKB defaults to true. Absent gives true, sent true
            // gives true, and only sent false gives false.
            LockKB = transfer.GetProperty("CommitIncludeKBProperties") == null || ((BoolProp)(transfer.GetProperty("CommitIncludeKBProperties"))).Value;
            VersionsToRemindCommit = transfer.GetProperty("VersionsToRemindCommit") != null ? (((StringProp)(transfer.GetProperty("VersionsToRemindCommit"))).Value) : string.Empty;
            ForceCommit = transfer.GetProperty("ForceCommit") != null && ((BoolProp)(transfer.GetProperty("ForceCommit"))).Value;
        }
    }

    internal class GetCommitData : OperationData
    {
        public DateTime RevisionTimestamp { get; set; }
        public DateTime FromTimestamp { get; set; }

        public GetCommitData(SimpleTransfer transfer)
            : base(transfer)
        {
            // With neither timestamp sent, RevisionTimestamp is DateTime.MinValue and
            // FromTimestamp is DateTime.MaxValue. GetRevisionsData reads the same two keys but
            // leaves its fields null instead.
            RevisionTimestamp = transfer.GetProperty("ServerRevisionTimestamp") != null ? (((DateTimeProp)(transfer.GetProperty("ServerRevisionTimestamp"))).Value) : DateTime.MinValue;
            FromTimestamp = transfer.GetProperty("ServerRevisionFromTimestamp") != null ? (((DateTimeProp)(transfer.GetProperty("ServerRevisionFromTimestamp"))).Value) : DateTime.MaxValue;
        }
    }

    internal class GetRevisionsData : OperationData
    {
        public DateTime? RevisionTimestamp { get; set; }
        public DateTime? FromTimestamp { get; set; }
        public int? SourceRevisionId { get; set; }
        public Guid? ObjectGuid { get; set; }
        public bool ExportJustAfterXML { get; set; }
        public bool IncludeReferencesDependencies { get; set; }

        public GetRevisionsData(SimpleTransfer transfer)
            : base(transfer)
        {
            // The nullable fields keep "not sent" apart from any sent value: each stays null
            // unless its property is present.
            if (transfer.GetProperty("ServerRevisionTimestamp") != null)
            {
                RevisionTimestamp = ((DateTimeProp)(transfer.GetProperty("ServerRevisionTimestamp"))).Value;
            }
            if (transfer.GetProperty("ServerRevisionFromTimestamp") != null)
            {
                FromTimestamp = ((DateTimeProp)(transfer.GetProperty("ServerRevisionFromTimestamp"))).Value;
            }
            if (transfer.GetProperty("ServerFromRevisionID") != null)
            {
                // The key names differ from the field names here: ServerFromRevisionID fills
                // SourceRevisionId, and ObjectRevisionChanges fills ObjectGuid.
                SourceRevisionId = ((IntProp)(transfer.GetProperty("ServerFromRevisionID"))).Value;
            }
            if (transfer.GetProperty("ObjectRevisionChanges") != null)
            {
                ObjectGuid = ((GuidProp)(transfer.GetProperty("ObjectRevisionChanges"))).Value;
            }
            if (transfer.GetProperty("ExportJustAfterXML") != null)
            {
                ExportJustAfterXML = ((BoolProp)(transfer.GetProperty("ExportJustAfterXML"))).Value;
            }

            IncludeReferencesDependencies = transfer.GetProperty("ExportObjectReferencesAndDependencies") != null && ((BoolProp)(transfer.GetProperty("ExportObjectReferencesAndDependencies"))).Value;
            
        }
    }

    internal class PublishKBData : OperationData
    {
        public string Collation { get; set; }
        public string KBConversion { get; set; }
        public bool WWLocks { get; set; }
        public bool InsertVersionDate { get; set; }
        public bool InsertModelVersionDate { get; set; }
        public string SendedVersions { get; set; }  // in case of a new KB, the client sends the version/s
        public string Description { get; set; }
        public string Tags { get; set; }
        public string Url { get; set; }
        public Byte[] KBImage { get; set; }

        public PublishKBData(FileTransfer transfer)
            : base(transfer)
        {
            // Every string defaults to empty and every flag to false when its property is absent.
            Collation = ((SimpleTransfer)transfer).GetProperty("DBCollation") != null ? ((StringProp)(((SimpleTransfer)transfer).GetProperty("DBCollation"))).Value : string.Empty;
            KBConversion = ((SimpleTransfer)transfer).GetProperty("KbConversion") != null ? ((StringProp)(((SimpleTransfer)transfer).GetProperty("KbConversion"))).Value : string.Empty;
            WWLocks = ((SimpleTransfer)transfer).GetProperty("ClientWorkWithLock") != null ? ((BoolProp)(((SimpleTransfer)transfer).GetProperty("ClientWorkWithLock"))).Value : false;
            InsertVersionDate = ((SimpleTransfer)transfer).GetProperty("ClientInsertVersionDate") != null ? ((BoolProp)(((SimpleTransfer)transfer).GetProperty("ClientInsertVersionDate"))).Value : false;
            InsertModelVersionDate = ((SimpleTransfer)transfer).GetProperty("ClientInsertModelVersionDate") != null ? ((BoolProp)(((SimpleTransfer)transfer).GetProperty("ClientInsertModelVersionDate"))).Value : false;
            // Reads the ServerCheckoutVersions key, the same one CheckoutData reads into
            // CheckoutVersions.
            SendedVersions = ((SimpleTransfer)transfer).GetProperty("ServerCheckoutVersions") != null ? ((StringProp)(((SimpleTransfer)transfer).GetProperty("ServerCheckoutVersions"))).Value : string.Empty;
            Description = ((SimpleTransfer)transfer).GetProperty("ServerKBDescription") != null ? ((StringProp)(((SimpleTransfer)transfer).GetProperty("ServerKBDescription"))).Value : string.Empty;
            Url = ((SimpleTransfer)transfer).GetProperty("ServerKBDescriptiveURL") != null ? ((StringProp)(((SimpleTransfer)transfer).GetProperty("ServerKBDescriptiveURL"))).Value : string.Empty;
            Tags = ((SimpleTransfer)transfer).GetProperty("ServerKBTags") != null ? ((StringProp)(((SimpleTransfer)transfer).GetProperty("ServerKBTags"))).Value : string.Empty;
            // A missing image becomes an empty string, which Convert.FromBase64String decodes to
            // an empty array, so KBImage is never null. Text that is not valid Base64 throws
            // FormatException after the base constructor has already run.
            string sImg = ((SimpleTransfer)transfer).GetProperty("ServerKBImage") != null ? ((StringProp)(((SimpleTransfer)transfer).GetProperty("ServerKBImage"))).Value : string.Empty;
            KBImage = Convert.FromBase64String(sImg);
            
        }
    }

    internal class CheckoutData : OperationData
    {
        public bool FullKB { get; set; }
        public bool ExpectsLastUpdateDate { get; set; }
        public string CheckoutVersions { get; set; }

        public CheckoutData(SimpleTransfer transfer)
            : base(transfer)
        {
            // FullKB and ExpectsLastUpdateDate are false unless sent as true. CheckoutVersions is
            // empty when absent.
            FullKB = transfer.GetProperty("FullKnowledgeBase") != null && ((BoolProp)(transfer.GetProperty("FullKnowledgeBase"))).Value;
            ExpectsLastUpdateDate = transfer.GetProperty("ClientExpectsReceiveLastUpdateDate") != null && ((BoolProp)(transfer.GetProperty("ClientExpectsReceiveLastUpdateDate"))).Value;
            CheckoutVersions = transfer.GetProperty("ServerCheckoutVersions") != null ? (((StringProp)(transfer.GetProperty("ServerCheckoutVersions"))).Value) : string.Empty;
        }
    }

    #endregion
}
