/*
 * Defines the contracts shared by the server and its clients. These include a WCF endpoint
 * behavior that sets the client's maximum fault size, data contracts for objects, versions,
 * revisions and faults, and message contracts that stream knowledge-base files with their metadata
 * in headers. It also holds the permission, URI-template and property-name strings. KBObjectData
 * and KBObjectHeader rebuild themselves from XML strings by looking up elements through
 * UriHelper.GetXName, so that XML must use the DataContract namespace UriHelper holds.
 * TransferProp is the base of a typed property bag whose subclasses are registered with both
 * DataContractSerializer and XmlSerializer, and PropertyMatch finds entries in such a bag by name.
 */
namespace EldeRen.Server.Contracts.Behaviors
{
    using System;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;

    /// <summary>
    /// Endpoint behavior with an effect only on the client side: the three other IEndpointBehavior
    /// members are empty. Add it to a client endpoint's Behaviors before the channel is opened,
    /// because WCF calls ApplyClientBehavior while it builds the client runtime.
    /// </summary>
    public class SetMaxFaultSizeBehavior : IEndpointBehavior
    {
        /// <summary>
        /// Limit handed to ClientRuntime.MaxFaultSize, fixed at construction.
        /// </summary>
        int size;
        public SetMaxFaultSizeBehavior(int size)
        {
            this.size = size;
        }

        /// <summary>
        /// Runs once per client runtime that WCF builds for this endpoint. It has no effect when
        /// the endpoint is hosted by a service.
        /// </summary>
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // Caps the size of a received fault message the client will read. A fault larger than
            // this cannot be read as a fault.
            clientRuntime.MaxFaultSize = this.size;
        }

        /// <summary>
        /// No binding parameters, service dispatch changes or validation are needed, so these
        /// members are intentionally empty.
        /// </summary>
        public void AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters) { }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) {}
    }
}
namespace EldeRen.Server.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    using System.IO;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using System.ServiceModel.Channels;
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Descriptors;
    using Jalnora.Architecture.Common.Helpers;
    using Jalnora.Udm.Framework;
    using Jalnora.Common.Properties;
    using EldeRen.Server.Contracts.Security;
    using EldeRen.Server.Contracts.Resources;
    using Jalnora.Architecture.Common.Objects.Misc;

   #region Class ContractsHelper
    /// <summary>
    /// Holds shared string constants. GX_NAMESPACE has the same value as the namespace literal used
    /// by the XmlType and XmlElement attributes on TransferProp and StringProp.
    /// </summary>
    public class ContractsHelper
    {
        public const string GX_NAMESPACE = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts";
        public const string TEAMDEV_OUTPUT = "Team Development";
    }
    #endregion

    /// <summary>
    /// Identifies an entity by type Guid, numeric id and name. It is built from a live KBObject or
    /// parsed back from XML by KBObjectData.
    /// </summary>
    [DataContract]
    public class EntityKeyData
    {
        [DataMember]
        public Guid Type;
        [DataMember]
        public int Id;
        [DataMember]
        public string Name;

        /// <summary>
        /// Copies the three values as given, with no checks. The Guid and id are not validated and
        /// a null name stays null.
        /// </summary>
        public EntityKeyData(Guid type, int id, string name)
        {
            this.Type = type;
            this.Id = id;
            this.Name = name;
        }
    }

    /// <summary>
    /// One entry of an entity's history: the object's data plus the change time, the operation
    /// text, a version number and the user.
    /// </summary>
    [DataContract]
    public class EntityHistoryData
    {
        [DataMember]
        public KBObjectData Object;
        [DataMember]
        public DateTime LastChange;
        [DataMember]
        public string Operation;
        [DataMember]
        public Int32 Version;
        [DataMember]
        public string Username;
    }

    /// <summary>
    /// Fault payload that carries a top-level message plus a list of server messages. It is the
    /// serializable form of an Exception.
    /// </summary>
    [DataContract]
    public class GXServerException
    {
        [DataMember]
        public string Message;

        [DataMember]
        public List<ServerMessage> ServerMessages;

        /// <summary>
        /// The serverMessages list is not copied: the same list object is stored and then extended.
        /// A caller's list therefore grows too, and it must not be null whenever ex has an inner
        /// exception.
        /// </summary>
        public GXServerException(Exception ex, List<ServerMessage> serverMessages)
        {
            this.Message = ex.Message;
            this.ServerMessages = serverMessages;
            // Only inner exceptions are appended to the list. The outer exception's text goes to
            // Message alone.
            Exception inner = ex.InnerException;

            // Walks the InnerException chain to its end and adds one Error entry per level.
            // Example: an exception wrapping A, which wraps B, appends two entries, A's message
            // then B's, after whatever the list already held.
            while( inner != null )
            {
                this.ServerMessages.Add(new ServerMessage(MessageType.Error, inner.Message));
                inner = inner.InnerException;
            }
        }

        /// <summary>
        /// To be used when there's nothing to be added.
        /// </summary>
        public GXServerException(string message, List<ServerMessage> serverMessages)
        {
            this.Message = message;
            this.ServerMessages = serverMessages;
        }
    }

    /// <summary>
    /// One revision with its comment, author, time and the per-object actions it contained.
    /// </summary>
    [DataContract]
    public class KBRevisionData
    {
        [DataMember]
        public string Comments;
        [DataMember]
        public string UserName;
        [DataMember]
        public DateTime Timestamp;
        /// <summary>
        /// The initializer gives new instances an empty list. DataContractSerializer does not run
        /// field initializers when it deserializes, so there Actions holds only what the message
        /// carried.
        /// </summary>
        [DataMember]
        public List<KBRevisionActionData> Actions = new List<KBRevisionActionData>();
    }

    [DataContract]
    public class KBRevisionActionData
    {
        [DataMember]
        public string ObjectType;
        [DataMember]
        public string ObjectName;
        [DataMember]
        public string Operation;
        [DataMember]
        public string UserName;
        [DataMember]
        public DateTime Timestamp;
    }
    #region Class KnowledgeBaseRequest
    /// <summary>
    /// Message contract, so RemoteKB and Date travel as SOAP headers rather than in the body.
    /// </summary>
    [MessageContract]
    public class KnowledgeBaseRequest
    {
        /// <summary>
        /// Set to a fresh, empty RemoteKBData by the constructor, so a request built in code never
        /// starts with a null RemoteKB.
        /// </summary>
        [MessageHeader]
        public RemoteKBData RemoteKB;
        [MessageHeader]
        public DateTime Date;

        public KnowledgeBaseRequest()
        {
            this.RemoteKB = new RemoteKBData();
        }
    }
    #endregion

    #region Class KnowledgeBaseInfo
    /// <summary>
    /// Streamed transfer of a knowledge-base file. With a Stream as the body member, all other data
    /// must travel as headers, which is why FileName, Length, Comments, Date and Messages are all
    /// MessageHeader.
    /// </summary>
    [MessageContract]
    public class KnowledgeBaseInfo : IDisposable
    {
        [MessageHeader]
        public RemoteKBData RemoteKB;
        [MessageHeader]
        public string FileName;
        [MessageHeader]
        public long Length;
        [MessageHeader]
        public string Comments;
        [MessageHeader]
        public DateTime Date;
        [MessageHeader]
        public List<ServerMessage> Messages;
        /// <summary>
        /// The only body member. The object owns this stream, and Dispose closes it.
        /// </summary>
        [MessageBodyMember]
        public Stream FileByteStream;

        public KnowledgeBaseInfo()
        {
            this.RemoteKB = new RemoteKBData();
        }
 #region IDisposable Members

        /// <summary>
        /// Closes the stream and clears the field, so a second Dispose call finds null and does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            if (this.FileByteStream != null)
            {
                this.FileByteStream.Close();
                this.FileByteStream = null;
            }
        }

        #endregion
   }
    #endregion


    #region class PublishKBInfo
    /// <summary>
    /// Streamed upload used for publishing. As with KnowledgeBaseInfo, the file is the sole body
    /// member and its metadata, including the environment list, rides in headers.
    /// </summary>
    [MessageContract]
    public class PublishKBInfo : IDisposable
    {
        [MessageHeader]
        public RemoteKBData RemoteKB;
        [MessageHeader]
        public string FileName;
        [MessageHeader]
        public long Length;
        /// <summary>
        /// Each entry names an environment with its relative path and model template; see
        /// ModelTemplateData.
        /// </summary>
        [MessageHeader]
        public List<ModelTemplateData> Environments;
        [MessageBodyMember]
        public Stream FileByteStream;

        public PublishKBInfo()
        {
            this.RemoteKB = new RemoteKBData();
        }
            #region IDisposable Members

        /// <summary>
        /// Same rule as KnowledgeBaseInfo.Dispose: close once, then null the field so repeated
        /// calls are harmless.
        /// </summary>
        public void Dispose()
        {
            if (this.FileByteStream != null)
            {
                this.FileByteStream.Close();
                this.FileByteStream = null;
            }
        }

        #endregion
    }
    #endregion

    #region Class PublishKBResponse
    /// <summary>
    /// Reply to a publish: the resulting knowledge-base identity plus any server messages, both as
    /// headers with no body.
    /// </summary>
    [MessageContract]
    public class PublishKBResponse
    {
        [MessageHeader]
        public RemoteKBData RemoteKB;
        [MessageHeader]
        public List<ServerMessage> Messages;

        public PublishKBResponse()
        {
            this.RemoteKB = new RemoteKBData();
        }
    }
    #endregion

    #region Class RemoteKBData
    /// <summary>
    /// Identifies a remote knowledge base and one of its versions by name, version name and id,
    /// Guid and a UTC time.
    /// </summary>
    [DataContract]
    public class RemoteKBData
    {
        string _kbName;
        string _version;
        Int32 _versionId;
        /// <summary>
        /// Guid.Empty and DateTime.MinValue are already the default values of these types. A
        /// deserialized instance, which skips initializers, therefore ends up with the same
        /// defaults as one created with new.
        /// </summary>
        Guid _kbGuid=Guid.Empty;
        DateTime _utcDateTime=DateTime.MinValue;
        [DataMember]
        public string KBName
        { 
            get{ return _kbName;} 
            set{_kbName = value;} 
        }

        [DataMember]
        public string Version
        {
            get {return _version;}
            set {_version =value;}
        }

        [DataMember]
        public Int32 VersionID
        {
            get { return _versionId; }
            set { _versionId = value; }
        }

        [DataMember]
        public Guid KBGuid
        {
            get { return _kbGuid; }
            set { _kbGuid = value; }
        }

        [DataMember]
        public DateTime UtcDateTime
        {
            get { return _utcDateTime; }
            set { _utcDateTime = value; }
        }

    }
    #endregion

    #region Class KBObjectData
    /// <summary>
    /// Summary of one knowledge-base object. It is built either from a live KBObject or from its
    /// DataContract XML form.
    /// </summary>
    [DataContract]
    public class KBObjectData
    {
        [DataMember]
        public EntityKeyData Key;
        [DataMember]
        public string Name;
        [DataMember]
        public Guid Guid;
        [DataMember]
        public string Checksum;
        [DataMember]
        public string Representation;

        /// <summary>
        /// Representation is not set here, so it stays null for objects built from a KBObject. The
        /// Key's name and the top-level Name both come from obj.Name.
        /// </summary>
        public KBObjectData(KBObject obj)
        {
            this.Guid = obj.Guid;
            this.Key = new EntityKeyData(obj.Type, obj.Id, obj.Name);
            this.Name = obj.Name;
            // The checksum is computed by TeamDevKBObjectHelper.GetChecksum, the same helper
            // KBObjectHeader.Get uses, so both report matching checksums for the same object.
            this.Checksum = TeamDevKBObjectHelper.GetChecksum(obj);
        }

        #region Constants
        const string KBOBJECTDATA = "KBObjectData";
        const string GUID = "Guid";
        const string CHECKSUM = "Checksum";
        const string NAME = "Name";
        const string ID = "Id";
        const string REPRESENTATION = "Representation";
        const string KEY = "Key";
        const string TYPE = "Type";
        #endregion

        /// <summary>
        /// Parses the XML produced by serializing KBObjectData. The root must be a KBObjectData
        /// element in UriHelper's namespace, with Guid, Checksum, Name, Representation and a Key
        /// child holding Id, Name and Type. Any missing element makes .Value throw a
        /// NullReferenceException. A malformed Guid or Id throws a FormatException.
        /// </summary>
        public KBObjectData(string serialized)
        {
            XDocument doc = XDocument.Parse(serialized);
            // doc.Element only matches the root element, so the KBObjectData element must be the
            // document root rather than nested deeper.
            XElement xml = doc.Element(UriHelper.GetXName(KBOBJECTDATA));
            this.Guid = new Guid(xml.Element(UriHelper.GetXName(GUID)).Value);
            this.Checksum = xml.Element(UriHelper.GetXName(CHECKSUM)).Value;
            this.Name = xml.Element(UriHelper.GetXName(NAME)).Value;
            this.Representation = xml.Element(UriHelper.GetXName(REPRESENTATION)).Value;
            // The Key element is looked up again for each of its three children, and its Name is
            // read separately from the top-level Name.
            Int32 id = Int32.Parse(xml.Element(UriHelper.GetXName(KEY)).Element(UriHelper.GetXName(ID)).Value);
            string name = xml.Element(UriHelper.GetXName(KEY)).Element(UriHelper.GetXName(NAME)).Value;
            Guid type = new Guid(xml.Element(UriHelper.GetXName(KEY)).Element(UriHelper.GetXName(TYPE)).Value);
            this.Key = new EntityKeyData(type, id, name);
        }
    }
    #endregion

    #region Class TypeDescriptorData
    /// <summary>
    /// Describes an object type by URI, display name, Guid and image URI.
    /// </summary>
    [DataContract]
    public class TypeDescriptorData
    {
        [DataMember]
        public Uri Uri;
        [DataMember]
        public string Name;
        [DataMember]
        public Guid Guid;
        [DataMember]
        public Uri ImageUri;
    }
    #endregion

    #region Class TypeDescriptorCollection
    /// <summary>
    /// CollectionDataContract makes this list serialize as a plain repeated collection of
    /// TypeDescriptorData.
    /// </summary>
    [CollectionDataContract()]
    public class TypeDescriptorCollection : List<TypeDescriptorData>
    {
    }
    #endregion

    #region Class KBModelData
    /// <summary>
    /// Describes a model. Parent nests another KBModelData, so the whole parent chain is serialized
    /// inside each model.
    /// </summary>
    [DataContract]
    public class KBModelData
    {
        [DataMember]
        public Uri Uri;
        [DataMember]
        public EntityKeyData Key;
        [DataMember]
        public string Name;
        [DataMember]
        public string Description;
        [DataMember]
        public KBModelData Parent;
    }
    #endregion

    #region Class KBVersionData
    /// <summary>
    /// Describes a knowledge-base version, with flags for trunk and frozen. Uri is not set by
    /// either constructor.
    /// </summary>
    [DataContract]
    public class KBVersionData
    {
        [DataMember]
        public Uri Uri;
        [DataMember]
        public Guid Type;
        [DataMember]
        public Int32 Id;
        [DataMember]
        public string Name;
        [DataMember]
        public Guid Guid;
        [DataMember]
        public bool IsTrunk;
        [DataMember]
        public bool IsFrozen;

        public KBVersionData(Guid type, Int32 id, string name, Guid guid, bool isTrunk, bool isFrozen)
        {
            this.Type = type;
            this.Id = id;
            this.Name = name;
            this.Guid = guid;
            this.IsTrunk = isTrunk;
            this.IsFrozen = isFrozen;
        }

        /// <summary>
        /// Copies the fields one for one from a live KBVersion.
        /// </summary>
        public KBVersionData(KBVersion version)
        {
            this.Type = version.Type;
            this.Id = version.Id;
            this.Name = version.Name;
            this.Guid = version.Guid;
            this.IsTrunk = version.IsTrunk;
            this.IsFrozen = version.IsFrozen;
        }
    }
    #endregion

    #region Class ModelTemplateData
    /// <summary>
    /// Names an environment together with its relative path and the model template it uses.
    /// </summary>
    [DataContract]
    public class ModelTemplateData
    {
        [DataMember]
        public string Name;
        [DataMember]
        public string RelativePath;
        [DataMember]
        public string ModelTemplate;
    }
    #endregion
}

namespace EldeRen.Server.Contracts.Resources
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;
    using System.Runtime.Serialization;

    #region Class PropertyResource
    /// <summary>
    /// Serialized with the contract name Property, so on the wire it appears as Property rather
    /// than PropertyResource.
    /// </summary>
    [DataContract(Name = "Property")]
    public class PropertyResource
    {
        /// <summary>
        /// Parameterless constructor for callers that fill the properties afterwards.
        /// </summary>
        public PropertyResource() { }

        public PropertyResource(string name, string value, string type)
        {
            this.Name = name;
            this.Value = value;
            this.Type = type;
        }

        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public string Type { get; set; }
    }
    #endregion

    #region Class KBObjectPropertiesData
    /// <summary>
    /// List of name, value and type triples serialized as a collection of Property entries.
    /// </summary>
    [CollectionDataContract()]
    public class KBObjectPropertiesData : List<PropertyResource>
    {
    }
    #endregion
}

namespace EldeRen.Server.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Xml.Linq;
    using EldeRen.Server.Contracts.Resources;
    using System.Xml;
    using System.Xml.Serialization;
    using System.ServiceModel.Syndication;
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Helpers;

    #region Class KBObjectHeader
    /// <summary>
    /// Lightweight header for an object: id, type Guid and name, type name, URI and checksum. The
    /// constant names must match the element names in the XML that GetHeaders reads.
    /// </summary>
    public class KBObjectHeader
    {
        const string KBOBJECTHEADER = "KBObjectHeader";
        const string ID = "Id";
        const string NAME = "Name";
        const string TYPE = "Type";
        const string TYPE_NAME = "TypeName";
        const string URI = "Uri";
        const string CHECKSUM = "Checksum";

        public Uri Uri { get; set; }
        public Int32 Id { get; set; }
        public Guid Type { get; set; }
        public string Name { get; set; }
        public string TypeName { get; set; }
        public string Checksum { get; set; }

        public KBObjectHeader() { }

        /// <summary>
        /// Fills everything but Uri, which remains null for headers built from a live object.
        /// </summary>
        public static KBObjectHeader Get(KBObject obj)
        {
            KBObjectHeader header = new KBObjectHeader
            {
                Id = obj.Id,
                Name = obj.Name.ToString(),
                Type = obj.Type,
                TypeName = obj.TypeDescriptor.Name,
                Checksum = TeamDevKBObjectHelper.GetChecksum(obj)
            };
            return header;
        }

        /// <summary>
        /// Deferred iterator: the string is not parsed until enumeration starts, so parse and
        /// lookup errors surface during enumeration, and each enumeration parses the string again.
        /// </summary>
        public static IEnumerable<KBObjectHeader> GetHeaders(string xml)
        {
            XDocument doc = XDocument.Parse(xml);

            // Descendants finds KBObjectHeader elements at any depth in UriHelper's namespace, so
            // a list wrapper around them is allowed. Elements in another namespace are skipped
            // silently.
            foreach (XElement element in doc.Descendants(UriHelper.GetXName(KBOBJECTHEADER)))
            {
                KBObjectHeader header = new KBObjectHeader();
                header.Id = Int32.Parse(element.Element(UriHelper.GetXName(ID)).Value);
                header.Uri = new Uri(element.Element(UriHelper.GetXName(URI)).Value);
                header.Type = new Guid(element.Element(UriHelper.GetXName(TYPE)).Value);
                header.TypeName = element.Element(UriHelper.GetXName(TYPE_NAME)).Value;
                header.Checksum = element.Element(UriHelper.GetXName(CHECKSUM)).Value;
                // The explicit string cast returns null when Name is absent. Every other child
                // uses .Value and throws if it is missing.
                header.Name = (string)element.Element(UriHelper.GetXName(NAME));
                yield return header;
            }
        }
    }
    #endregion

    #region Class KnowledgeBaseResource
    /// <summary>
    /// Names a knowledge base and the URI where it is found.
    /// </summary>
    public class KnowledgeBaseResource
    {
        public string Name { get; set; }
        public Uri Uri { get; set; }
    }
    #endregion

    #region Class KnowledgeBaseCollection
    /// <summary>
    /// Collection of knowledge-base entries serialized as a plain list.
    /// </summary>
    [CollectionDataContract()]
    public class KnowledgeBaseCollection : List<KnowledgeBaseResource>
    {
    }
    #endregion

    #region Class KBObjectResourceCollection
    /// <summary>
    /// Collection of object headers, as produced by KBObjectHeader.GetHeaders, serialized as a
    /// plain list.
    /// </summary>
    [CollectionDataContract()]
    public class KBObjectResourceCollection : List<KBObjectHeader>
    {
    }
    #endregion
}

namespace EldeRen.Server.Contracts.Resources
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;

    #region Class UriHelper
    /// <summary>
    /// Holds URI templates for the read-only resource paths and builds XML names in the contracts'
    /// DataContract namespace.
    /// </summary>
    public class UriHelper
    {
        #region String Reference
        public const string SERVER_ENTRY = "/";
        public const string SERVER_CATALOG = "catalog";
        public const string GET_TYPES = "types";
        /// <summary>
        /// Names in braces, such as {type}, mark the parts filled per request. The quotes and
        /// brackets are literal text of the path.
        /// </summary>
        public const string GET_TYPE_DESCRIPTOR = "type[\"{type}\"]";
        public const string GET_TYPE_DESCRIPTOR_IMAGE = "type[\"{type}\"]/image";
        public const string GET_ALL_VERSIONS = "{kbName}";
        public const string GET_ALL_OBJECTS = "{kbName}/{versionName}";
        /// <summary>
        /// Children are selected by the parent's numeric id and type, given as query parameters
        /// after the knowledge base and version path.
        /// </summary>
        public const string GET_ALL_CHILDREN = "{kbName}/{versionName}/children?id={id}&type={type}";
        public const string GET_OBJECT = "{kbName}/{versionName}/object?guid={guid}";
        public const string GET_ALL_BYPROPERTY = "{kbName}/{versionName}/properties[{propertyName}={propertyValue}]";
        public const string GET_OBJECT_BYTYPE = "{kbName}/{versionName}/{objectType}[\"{objectName}\"]";
        public const string GET_OBJECT_PROPERTIES = "{kbName}/{versionName}/{objectType}[\"{objectName}\"]/properties";
        public const string SEARCH = "{kbName}/{versionName}?search={data}";

        /// <summary>
        /// This must equal ContractsHelper.GX_NAMESPACE and the XmlType/XmlElement namespaces on
        /// TransferProp. It is the default DataContract namespace for the CLR namespace
        /// EldeRen.Server.Contracts, so the elements written by DataContractSerializer match the
        /// names that KBObjectData and KBObjectHeader look up.
        /// </summary>
        private const string NAMESPACE = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts";
        private const string INSTANCE = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// Creates the XNamespace from the constant on each access.
        /// </summary>
        public static XNamespace Namespace
        {
            get { return XNamespace.Get(UriHelper.NAMESPACE); }
        }

        public static XName GetXName(string name)
        {
            return UriHelper.Namespace + name;
        }
        #endregion
    }
    #endregion
}

namespace EldeRen.Server.Contracts.Security
{
    #region Class GXActions
    /// <summary>
    /// Action names combined with resource names by GXPermissions. These are mutable static fields,
    /// not constants.
    /// </summary>
    public class GXActions
    {
        public static string Publish = "Publish";
        public static string ManageSecurity = "ManageSecurity";
        public static string ManageUserControls = "ManageUserControls";
        public static string ManagePatterns = "ManagePatterns";
        public static string ManageExtensibility = "ManageExtensibility";
        public static string View = "View";
        public static string Update = "Update";
        public static string Commit = "Commmit";
        public static string ViewDocumentation = "ViewDocumentation";
        public static string EditDocumentation = "EditDocumentation";
        public static string ManageVersions = "ManageVersions";
        public static string ManageLocks = "ManageLocks";
        public static string RestrictedCommit = "RestrictedCommit";        
        public static string Delete = "Delete";

    }
    #endregion
    #region Class GXPermissions
    /// <summary>
    /// Each permission is resource, then a dot, then action. For example ServerPublishKnowledgeBase
    /// is Server.Publish and KnowledgeBaseView is KnowledgeBase.View.
    /// </summary>
    public class GXPermissions
    {
        /// <summary>
        /// These initializers read GXResources and GXActions when this class is first used.
        /// Changing those fields afterwards does not change the values already built here.
        /// </summary>
        public static string ServerPublishKnowledgeBase = GXResources.Server + "." + GXActions.Publish;
        public static string ServerManageSecurity = GXResources.Server + "." + GXActions.ManageSecurity;    
        public static string ServerManageUserControls = GXResources.Server + "." + GXActions.ManageUserControls;
        public static string ServerManagePatterns = GXResources.Server + "." + GXActions.ManagePatterns;
        public static string ServerManageExtensibility = GXResources.Server + "." + GXActions.ManageExtensibility;

        public static string KnowledgeBaseView = GXResources.KnowledgeBase + "." + GXActions.View;
        public static string KnowledgeBaseUpdate = GXResources.KnowledgeBase + "." + GXActions.Update;
        public static string KnowledgeBaseCommit = GXResources.KnowledgeBase + "." + GXActions.Commit;
        public static string KnowledgeBaseViewDocumentation = GXResources.KnowledgeBase + "." + GXActions.ViewDocumentation;
        public static string KnowledgeBaseEditDocumentation = GXResources.KnowledgeBase + "." + GXActions.EditDocumentation;
        public static string KnowledgeBaseManageSecurity = GXResources.KnowledgeBase + "." + GXActions.ManageSecurity;
        public static string KnowledgeBaseManageVersions = GXResources.KnowledgeBase + "." + GXActions.ManageVersions;
        public static string KnowledgeBaseDelete = GXResources.KnowledgeBase + "." + GXActions.Delete;
    }
    #endregion
    #region Class GXResources
    /// <summary>
    /// Resource prefixes used to build permission names, plus an application name.
    /// </summary>
    public class GXResources
    {
        public static string ServerAppName = "GX:Server";
        public static string Server = "Server";
        public static string KnowledgeBase = "KnowledgeBase";
    }
    #endregion
}

namespace EldeRen.Server.Contracts
{
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Both registration lists name the same seven subclasses. XmlInclude serves XmlSerializer and
    /// KnownType serves DataContractSerializer, so a subclass held in a TransferProp reference
    /// serializes under either. A new subclass must be added to both lists.
    /// </summary>
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
    [XmlInclude(typeof(GuidProp))]
    [XmlInclude(typeof(IntProp))]
    [XmlInclude(typeof(StringProp))]
    [XmlInclude(typeof(BoolProp))]
    [XmlInclude(typeof(XmlProp))]
    [XmlInclude(typeof(LongProp))]
    [XmlInclude(typeof(DateTimeProp))]
    [DataContract]
    [KnownType(typeof(StringProp))]
    [KnownType(typeof(GuidProp))]
    [KnownType(typeof(IntProp))]
    [KnownType(typeof(BoolProp))]
    [KnownType(typeof(XmlProp))]
    [KnownType(typeof(LongProp))]
    [KnownType(typeof(DateTimeProp))]
    public abstract class TransferProp
    {
        /// <summary>
        /// Well-known values for Name that identify each entry in a property bag.
        /// </summary>
        public const string SERVER_KB_NAME = "ServerKBName";
        public const string SERVER_KB_GUID = "ServerKBGuid";
        public const string SERVER_VERSION_NAME = "ServerVersionName";
        public const string SERVER_VERSION_GUID = "ServerVersionGuid";
        public const string SERVER_VERSION_ID = "ServerVersionId";
        public const string SERVER_UPDATE_DATE = "ServerUpdateDate";
        public const string SERVER_NOW_DATE = "ServerNowDate";
        public const string XML_FILE_NAME = "XmlFileName";
        public const string FILE_LENGTH = "FileLength";
        public const string CLIENT_USER = "ClientUser";
        public const string CLIENT_COMMENTS = "ClientComments";
        public const string SERVER_COMMIT_DATE = "ServerCommitDate";
        public const string SERVER_ENVIRONMENTS = "ServerEnvironments";
        public const string CLIENT_ENVIRONMENTS = "ClientEnvironments";
        public const string CLIENT_INSTANCE = "ClientInstance";
        public const string CLIENT_MODELID = "ClientModelId";
        public const string DB_COLLATION = "DBCollation";
        public const string SERVER_AVAILABLE = "ServerAvailable";
        public const string SERVER_GXVERSION = "ServerGxVersion";
        public const string CLIENT_GXVERSION = "ClientGxVersion";
        public const string SERVER_SECURE = "ServerSecure";
        public const string SERVER_CUSTOM_BINDING = "ServerCustomBinding";
        public const string REGISTER_UPDATE_EVENT = "RegisterUpdateEvent";
        public const string INSTANCE_FINISHED = "InstanceFinished";
        public const string SERVER_LICENCE_DAYS = "ServerLicenceDays";
        public const string SERVER_OPERATION = "ServerOperation";
        public const string CONECTIVITY_SECURE = "ConectivitySecure";
        public const string UPDATE_KB_PROPS = "UpdateKBProps";
        public const string UPDATE_VERSION_PROPS = "UpdateVerProps";
        public const string UPDATE_ENV_PROPS = "UpdateEnvProps";       
        public const string FULL_KNOWLEDGEBASE = "FullKnowledgeBase"; 
        public const string CLIENT_LATEST_VERSION = "ClientLatestVersion";  
        public const string KB_CONVERSION = "KbConversion";       
        public const string SERVER_REVISION_TIMESTAMP = "ServerRevisionTimestamp";
        public const string SERVER_REVISION_FROM_TIMESTAMP = "ServerRevisionFromTimestamp";
        public const string SERVER_REVISION_GUID = "ServerRevisionGuid";
        public const string SERVER_WAIT_4_STATUS = "ServerWait4Status";
        public const string SERVER_ALLOW_SOURCE_CHECKSUM = "ServerAllowSourceChecksum";
        public const string SERVER_RETURN_COMMIT_OBJECTS = "ServerReturnCommitObjects";
        public const string SERVER_OPERATION_INPROGRESS = "ServerOperationInProgress";
        public const string REPLACE_LANGUAGE_TRANSLATIONS = "ReplaceLanguageTranslations";
        public const string LOCK_RESOURCE = "LockResource";
        public const string SERVER_ALLOW_PARTIAL_UPDATE = "ServerAllowPartialUpdate";
        public const string SERVER_ALLOW_OBJECT_LOCK = "ServerAllowObjectLock";
        public const string CLIENT_WW_LOCK = "ClientWorkWithLock";
        public const string SERVER_KB_WWLOCKS = "ServerKBWWLocks";
        public const string CLIENT_INSERT_VERSIONDATE = "ClientInsertVersionDate";
        public const string SERVER_INSERTED_VERSIONDATE = "ServerInsertedVersionDate";
        public const string SERVER_REVISIONS_QUERY = "ServerRevisionsQuery";
        public const string SERVER_REVISIONS_PAGE = "ServerRevisionsPage";
        public const string SERVER_ALLOW_ADVANCED_VERSIONS = "ServerAllowAdvancedVersions";
        public const string CLIENT_EXPECTS_RECEIVE_LAST_UPDATE_DATE = "ClientExpectsReceiveLastUpdateDate";
        public const string SERVER_EXPECTS_RECEIVE_LAST_UPDATE_DATE = "ServerExpectsReceiveLastUpdateDate";
        public const string SERVER_ALLOW_ADVANCED_CHECKOUT = "ServerAllowAdvancedCheckout";
        public const string SERVER_CHECKOUT_VERSIONS = "ServerCheckoutVersions";
        public const string COMMIT_INCLUDE_KBPROPERTIES = "CommitIncludeKBProperties";
        public const string VERSIONS_TO_REMIND_COMMIT = "VersionsToRemindCommit";
        public const string REVISIONS_FROM_SERVER_VERSION = "RevisionsFromServerVersions";
        public const string SERVER_REVISIONS_GUID = "ServerRevisionsGuid";
        public const string SERVER_ALLOW_BCH_REMIND ="ServerAllowBCHRemind";
        public const string SERVER_STREAM_LENGTH = "ServerStreamLength";
        public const string SERVER_NEW_VERSION_NAME = "ServerNewVersionName";
        public const string SERVER_NEW_VERSION_DESCRIPTION = "ServerNewVersionDescription";
        public const string SERVER_VERSION_MANAGE_SUPPORT = "ServerVersionManageSupport";
        public const string SERVER_FROM_REVISION_ID = "ServerFromRevisionID";
        public const string SERVER_REMINDER_ACTION = "ServerReminderAction";
        public const string SERVER_TO_REVISION_ID = "ServerToRevisionId";
        public const string SERVER_ALLOW_ASYNC_SERVICES = "ServerAllowAsyncServices"; 
        public const string SERVER_OPERATION_IDENTIFIER = "ServerOperationIdentifier";
        public const string SERVER_ALLOW_ADVANCED_HOSTED_KB ="ServerAllowAdvancedHostedKB";
        public const string SERVER_UPDATE_SINCE_DATE_ON_FAILED_COMMIT = "ServerUpdateSinceDateOnFailedCommit";
        public const string SERVER_KB_DESCRIPTION = "ServerKBDescription";
        public const string SERVER_KB_DESCRITPIVE_URL = "ServerKBDescriptiveURL";
        public const string SERVER_KB_TAGS = "ServerKBTags";
        public const string SERVER_KB_IMAGE = "ServerKBImage";
        public const string OBJECT_REVISION_CHANGES = "ObjectRevisionChanges";
        public const string SERVER_ALLOW_OBJECT_SHOW_DIFFERENCE = "ServerAllowObjectShowDifference";
        public const string EXPORT_JUST_AFTER_XML = "ExportJustAfterXML";
        public const string CLIENT_INSERT_MODEL_VERSIONDATE = "ClientInsertModelVersionDate";
        public const string SERVER_INSERTED_MODEL_VERSIONDATE = "ServerInsertedModelVersionDate";
        public const string SERVER_SUPPORT_METADATA_ACTIONS = "ServerSupportMetadataActions";
        public const string EXPORT_METADATA_ACTIONS = "ExportMetadataActions";
        public const string EXPORT_REFERNCES_AND_DEPENDENCIES = "ExportObjectReferencesAndDependencies";
        public const string FORCE_COMMIT = "ForceCommit";

        /// <summary>
        /// Name precedes XmlProperties (Order 0 and 1) when XmlSerializer writes the element. The
        /// namespace matches the DataContract one so both serializers produce the same element
        /// names.
        /// </summary>
        [XmlElement("Name", Namespace = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts", IsNullable = true, Order = 0)]
        [DataMember]
        public string Name;

        [XmlElement("XmlProperties", Namespace = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts", IsNullable = true, Order = 1)]
        [DataMember]
        public string XmlProperties;
     }

    #region Class PropertyMatchClass
    /// <summary>
    /// Wraps a name so a matching method can be passed as a predicate, for example list.Find(new
    /// PropertyMatch(TransferProp.SERVER_KB_NAME).FindByName).
    /// </summary>
    public class PropertyMatch
    {
        private string m_name;
        // Constructor.
        public PropertyMatch(string name) { m_name = name; }

        public string Name { get { return m_name; } set { m_name = value; } }

        /// <summary>
        /// Returns true only when property.Name equals the stored name exactly, compared ordinally
        /// and case-sensitively.
        /// </summary>
        public bool FindByName(TransferProp property)
        {
            // Throws ApplicationException when the name is null or empty, before any comparison,
            // so such a matcher fails on its first use.
            if (m_name == null || m_name == string.Empty)
                throw new ApplicationException("No name initialized");

            // The equality test itself cannot throw when property.Name is null, but a null
            // property argument throws before the comparison.
            return (property.Name == m_name);
        }
    }
    #endregion

    /// <summary>
    /// String-valued property. Its namespace attributes match TransferProp so Value is written next
    /// to Name and XmlProperties.
    /// </summary>
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
    [DataContract]
    public class StringProp : TransferProp
    {
        [XmlElement("Value", Namespace = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts", Order = 0)]
        [DataMember]
        public string Value;


        /// <summary>
        /// Sets the inherited Name and the Value. XmlProperties is left null.
        /// </summary>
        public StringProp(string name, string value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>
        /// Returns the raw Value, which may be null.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances when it
        /// reads StringProp elements.
        /// </summary>
        public StringProp()
        { }
    }
}
