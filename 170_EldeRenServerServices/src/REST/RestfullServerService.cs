/*
 * Server-level REST service that lists the hosted knowledge bases with their links and describes
 * the registered object types. Each type gets an icon address served from the web startup folder.
 * Icon files are written from the descriptor's icon the first time they are requested and reused
 * after that.
 */
using System;
using System.Drawing;
using System.IO;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Tracing;
using NormeTra.Common;
using EldeRen.Server.Contracts;
using EldeRen.Server.Services.Helpers;
using EldeRen.Server.Contracts.Resources;
using Elderen.EnterpriseLibrary.Security;
using System.Security.Principal;
using System.Web;

namespace EldeRen.Server.Services.REST
{
    [System.ServiceModel.ServiceBehaviorAttribute(IncludeExceptionDetailInFaults = true,
        InstanceContextMode = System.ServiceModel.InstanceContextMode.Single,
        ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Single),
    System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class RestfullServerService : RestBase, IGXserverAPI
    {        


		/// <summary>
		/// Only the names of the hosted knowledge bases are used, each paired with a link built on
		/// the base address.
		/// </summary>
		public KnowledgeBaseCollection GetCatalog ()
		{
			TraceManager.Debug("Enter GetCatalog");		
			KnowledgeBaseCollection kbCatalog = new KnowledgeBaseCollection();

			foreach (string name in GXServicesHelper.GetHostedKBs().Keys) {
				KnowledgeBaseResource knowledgeResource = new KnowledgeBaseResource ();
				knowledgeResource.Name = name;
				knowledgeResource.Uri = GxUriHelper.GetKBUri (BaseUri, name);

				kbCatalog.Add (knowledgeResource);
			}

			return kbCatalog;
		}

        public TypeDescriptorCollection GetTypeDescriptors()
        {
            TypeDescriptorCollection collection = new TypeDescriptorCollection();
            foreach (KBObjectDescriptor descriptor in PackageManager.Manager.GetKBObjectDescriptors())
            {   
                TypeDescriptorData typeDescriptorData = BuildUp(descriptor);
                // Replaces the image link set by BuildUp with the link to the icon file written
                // here.
                typeDescriptorData.ImageUri = GetTypeDescriptorImage(descriptor);
                collection.Add(typeDescriptorData);
            }
            return collection;
        }

        public TypeDescriptorData GetTypeDescriptor(string type)
        {
            KBObjectDescriptor descriptor = GetObjectDescriptor(type);

            TypeDescriptorData TypeDescriptorData = BuildUp(descriptor);
            TypeDescriptorData.ImageUri = GetTypeDescriptorImage(type);

            return TypeDescriptorData;
        }

        /// <summary>
        /// The file name comes from the descriptor name, so "Procedure" gives "Procedure.ico" and
        /// the link base address + "/Procedure.ico".
        /// </summary>
        public Uri GetTypeDescriptorImage(KBObjectDescriptor descriptor)
        { 
            Icon icon = descriptor.Icon;
            string fileName = descriptor.Name + ".ico";
            string serverPath = Path.Combine(PathHelper.WebStartupPath, fileName);
            
            // If the icon file doesn't exist, generate it from Elderen KBObject Descriptor
            if (!File.Exists(serverPath))
            {
                // CreateNew fails if the file already exists, which is why the existence check
                // comes first.
                using (FileStream fs = new FileStream(serverPath, FileMode.CreateNew))
                {
                    icon.Save(fs);
                }
            }
            return new Uri(BaseUri + "/"+ fileName);
        }


        public Uri GetTypeDescriptorImage(string type)
        {
            KBObjectDescriptor descriptor = GetObjectDescriptor(type);
            return GetTypeDescriptorImage(descriptor);
        }
    }
}
