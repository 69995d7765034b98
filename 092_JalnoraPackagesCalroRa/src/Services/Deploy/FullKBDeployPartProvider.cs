/*
 * Builds a deployment manifest for a whole model and hands the actual construction to
 * CSharpManifest once the target folder has been checked. The GxModel overload copies every object
 * of the model into a list and resolves the optional startup object to its name before delegating.
 * The three-argument overload passes an empty startup name. The provider reports itself enabled
 * for any model and identifies itself by the Guid attribute on its class.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Services;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Classes;
using Jalnora.Architecture.Common.Deployment;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Deployment;
using System.IO;
using Jalnora.Common.Helpers;
using System.Xml.Serialization;
using System.Xml.Schema;
using Jalnora.Common.Helpers.Arguments;
using Jalnora.Architecture.Common.Exceptions;
using Jalnora.Common.Properties;
using System.Runtime.InteropServices;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.CalroRa.Services.Deploy
{
    [Guid("2AC2C819-007E-4597-A422-0BB766BC4E02")]
    public class FullKBDeployPartProvider : IDeployPartProvider
    {
		/// <summary>
		/// Read from the [Guid] attribute above, so Id and the key DeployService uses when it
		/// registers this provider by default always match that attribute.
		/// </summary>
		public static readonly Guid Guid = typeof(FullKBDeployPartProvider).GUID;

		public Guid Id
		{
			get { return FullKBDeployPartProvider.Guid; }
		}

		/// <summary>
		/// Whole-model deployment has no condition under which it is skipped.
		/// </summary>
		public bool IsEnabled(GxModel model)
		{
			return true;
		}

		public Manifest GetManifest(GxModel model)
		{
			List<KBObject> objects = new List<KBObject>();
			foreach (KBObject obj in model.Model.Objects)
			{
				objects.Add(obj);
            }

            // The StartupObject property may be unset or hold another type; `as` then yields null
            // and the startup name stays empty.
            KBObjectReference startupObject = model.Model.GetPropertyValue("StartupObject") as KBObjectReference;                

            string startupObjectName = string.Empty;
            if(startupObject != null)
            {
                 // The reference may not resolve to an object in the model, in which case the
                 // empty name is kept.
                 KBObject startupObjectEntity = startupObject.GetKBObject(model.Model);
                 if(startupObjectEntity != null)
                     startupObjectName = startupObjectEntity.Name;
            }
			return GetManifest(model.Model, objects, model.WebTargetFullPath, startupObjectName);
		}

		public Manifest GetManifest(KBModel model, List<KBObject> objects, string targetPath)
		{
            return GetManifest(model, objects, targetPath, String.Empty);   
		}
        public Manifest GetManifest(KBModel model, List<KBObject> objects, string targetPath, string startUpObject)
        {
            // Checked up front so callers get a DirectoryNotFoundException that names the missing
            // path.
            if (!Directory.Exists(targetPath))
            {
                throw new DirectoryNotFoundException(string.Format("Directory not found. '{0}'", targetPath));
            }
            Manifest man = CSharpManifest.GetCSharpManifest(model, targetPath, startUpObject);

            return man;
        }        
    }
}
