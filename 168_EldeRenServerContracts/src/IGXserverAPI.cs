/*
 * Declares a read-only contract, reached over HTTP GET, for listing the catalog of knowledge bases
 * and all type descriptors, for fetching one descriptor by type name, and for getting the link to
 * a descriptor's image.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Objects;

namespace EldeRen.Server.Contracts
{
	[ServiceContract]
	public interface IGXserverAPI
	{
		#region Common API

		[OperationContract]
		[WebGet(UriTemplate = "catalog")]
		KnowledgeBaseCollection GetCatalog();

        [OperationContract]
        [WebGet(UriTemplate = "types")]
        TypeDescriptorCollection GetTypeDescriptors();

        [OperationContract]
        [WebGet(UriTemplate = "type[\"{type}\"]")]
        TypeDescriptorData GetTypeDescriptor(string type);

        [OperationContract]
        [WebGet(UriTemplate = "type[\"{type}\"]/image")]
        Uri GetTypeDescriptorImage(string type);

		#endregion
	}
}
