/*
 * Builds absolute URIs for the REST services by filling string templates with a base address and a
 * knowledge-base name, plus a version name, an object guid or a type descriptor id. Object URIs go
 * under kb.svc and carry the guid as a query argument. Type and image URIs go under server.svc,
 * with the id inside quoted brackets. Every result goes through the Uri constructor, so a base
 * address that does not yield an absolute URI makes it throw UriFormatException.
 */
using System;

using Jalnora.Architecture.Common.Objects;

namespace EldeRen.Server.Services.Helpers
{
    public class GxUriHelper
    {
        private static string UriFormat = "{0}/kb.svc/{1}/{2}/object?guid={3}";
        private static string ImageUriFormat = "{0}/server.svc/type[\"{1}\"]/image";
        private static string TypeUriFormat = "{0}/server.svc/type[\"{1}\"]";
        private const string KBService = "kb.svc";
        private const string ServerService = "server.svc";

        /// <summary>
        /// Resolves the reference against the model to get the guid. The version name comes from
        /// the model, not from the referenced object.
        /// </summary>
        public static Uri GetUri(KBModel model, string baseUri, string kbName, KBObjectReference objReference)
        {
            return new Uri(string.Format(UriFormat, baseUri, kbName, model.KBVersion.Name, objReference.GetKBObject(model).Guid.ToString()));
        }
        public static Uri GetKBUri(string baseUri, string kbName)
        {
            return new Uri(string.Format("{0}/{1}/{2}", baseUri, KBService, kbName));
        }
        public static Uri GetKBVersionUri(string baseUri, string kbName, string versionName)
        {
            return new Uri(string.Format("{0}/{1}/{2}/{3}", baseUri, KBService, kbName, versionName));
        }
        public static Uri GetUri(string baseUri, string kbName, KBObject obj)
        {
            return new Uri(string.Format(UriFormat, baseUri, kbName, obj.Model.KBVersion.Name, obj.Guid.ToString()));
        }

        public static Uri GetTypeUri(string baseUri, KBObject obj)
        {
            return new Uri(string.Format(TypeUriFormat, baseUri, obj.TypeDescriptor.Id));
        }

        public static Uri GetTypeUri(string baseUri, Jalnora.Architecture.Common.Descriptors.KBObjectDescriptor obj)
        {
            return new Uri(string.Format(TypeUriFormat, baseUri, obj.Id));
        }

        public static Uri GetImageUri(string baseUri, Jalnora.Architecture.Common.Descriptors.KBObjectDescriptor descriptor)
        {
            return new Uri(string.Format(ImageUriFormat, baseUri, descriptor.Id));
        }
    }
}
