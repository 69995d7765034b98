/*
 * Shared base for the REST services: it works out, once per process, the root address that every
 * returned link is built on. It also turns knowledge-base descriptors and objects into the light
 * resource records the services send back. Type and object lookups report failures to the client
 * as a bad request or a not-found status through QueryHelper.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Descriptors;
using EldeRen.Server.Contracts;
using Microsoft.ServiceModel.Web;
using Jalnora.Udm.Framework;
using System.ServiceModel.Web;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using NormeTra.Common;
using EldeRen.Server.Services.Helpers;

namespace EldeRen.Server.Services.REST
{
    public class RestBase
    {
        /// <summary>
        /// Static, so one root address is cached for all services and instances in the process; it
        /// stays empty until a request arrives with a current WebOperationContext.
        /// </summary>
        static string m_BaseUri = string.Empty;

        public static string BaseUri
        {
            get
            {
                // Filled lazily from the first request's base address; later requests reuse it
                // even when they arrive through another host name. Outside a web operation the
                // empty string is returned.
                if (string.IsNullOrEmpty(m_BaseUri) && WebOperationContext.Current != null)
                    m_BaseUri = RemoveService(WebOperationContext.Current.IncomingRequest.GetBaseUri().ToString());
                return m_BaseUri;
            }
        }

         private static string RemoveService(string url)
            {
                int serviceIndex =  url.IndexOf(".svc");
                if (serviceIndex == -1)
                {
                    return url;
                }
                int i = url.LastIndexOf("/", serviceIndex);
                return url.Remove(i);
            }

        internal TypeDescriptorData BuildUp(KBObjectDescriptor descriptor)
        {
            TypeDescriptorData TypeDescriptorData = new TypeDescriptorData
            {
                Uri = GxUriHelper.GetTypeUri(BaseUri, descriptor),
                Guid = descriptor.Id,
                Name = descriptor.Name,
                ImageUri = GxUriHelper.GetImageUri(BaseUri, descriptor)
            };
            return TypeDescriptorData;
        }

        internal KBObjectHeader BuildUpHeader(string kbName, KBObject obj)
        {
            KBObjectHeader header = new KBObjectHeader
            {
                Uri = GxUriHelper.GetUri(BaseUri, kbName, obj),
                Type = obj.Type,
                TypeName = obj.TypeDescriptor.Name,
                Id = obj.Id,
                Name = obj.Name
            };
            return header;
        }

        /// <summary>
        /// Resolves a type given either as a GUID string or as a descriptor name; an unknown type
        /// is reported as a bad request.
        /// </summary>
        internal KBObjectDescriptor GetObjectDescriptor(string type)
        {
            Guid typeGuid = new Guid();
            KBObjectDescriptor descriptor = null;

            if (GuidString.TryParseGuid(type, out typeGuid))
                descriptor = KBObjectDescriptor.Get(typeGuid);
            else
                descriptor = KBObjectDescriptor.Get(type);

            if (descriptor == null)
                QueryHelper.SetBadRequest(string.Format("'{0}' is not a valid type", type));
            return descriptor;
        }

        internal KBObject GetKBObject(string kbName, string versionName, String objectType, string objectName)
        {
            return GetKBObject(GXServicesHelper.GetDesignModelFromVersion(kbName, versionName), objectType, objectName);
        }

        internal KBObject GetKBObject(KBModel model, string objectType, string objectName)
        {
            KBObjectDescriptor objDesc = GetObjectDescriptor(objectType);
            // Objects are matched on the descriptor's id together with the qualified name, so the
            // same name under another type is not found.
            KBObject curObject = model.Objects.Get(objDesc.Id, new QualifiedName(objectName));
            if (curObject == null)
            {
                QueryHelper.SetNotFound(string.Format("{0} {1} was not found", objectType, objectName));
            }
            return curObject;
        }
    }
}
