/*
 * Declares the HTTP GET contract for browsing a knowledge base: its versions, the objects of a
 * version, an object's children, and lookups by guid, by type and name, or by a property value,
 * plus an object's properties and a text search. After the version list, every path starts with
 * the knowledge base name and then the version name. Each lookup therefore acts within one
 * version.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using Jalnora.Architecture.Common.Objects;
using EldeRen.Server.Contracts.Configuration;
using EldeRen.Server.Contracts.History;
using EldeRen.Server.Contracts.Resources;
using EldeRen.Server.Contracts.Search;

namespace EldeRen.Server.Contracts
{
	[ServiceContract]
	public interface IGxBaseAPI
	{
        /// <summary>
        /// GET /{kbname} : 
        ///     http://www.server.example/gxserver/api/{kbname}
        /// Returns representation of KnowledgeBase
        /// Versions (stage)
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "{kbName}")]
        System.Collections.Generic.List<KBVersionData> GetVersions(string kbName);

		[OperationContract]
		[WebGet(UriTemplate = "{kbName}/{versionName}")]
		KBObjectResourceCollection GetObjects(string kbName, string versionName);

		[OperationContract]
        [WebGet(UriTemplate = "{kbName}/{versionName}/children?id={id}&type={type}")]
		KBObjectResourceCollection GetChildren(string kbName, string versionName, string type, int id);
		
		[OperationContract]
		[WebGet(UriTemplate = "{kbName}/{versionName}/object?guid={guid}")]
		KBObjectData GetObjectByGuid(string kbName, string versionName, Guid guid);

        [OperationContract]
        [WebGet(UriTemplate = "{kbName}/{versionName}/{objectType}[\"{objectName}\"]")]
        KBObjectData GetObjectByType(string kbName, string versionName, string objectType, string objectName);

		[OperationContract]
		[WebGet(UriTemplate = "{kbName}/{versionName}/properties[{propertyName}={propertyValue}]")]
		KBObjectResourceCollection GetObjectByPropertyValue(string kbName, string versionName, string propertyName, string propertyValue);

        [OperationContract]
        [WebGet(UriTemplate = "{kbName}/{versionName}/{objectType}[\"{objectName}\"]/properties")]
        KBObjectPropertiesData GetProperties(string kbName, string versionName, string objectType, string objectName);

		[OperationContract]
        [WebGet(UriTemplate = "{kbName}/{versionName}?search={data}")]
        KBObjectResourceCollection Search(string kbName, string versionName, string data);
	}
}
