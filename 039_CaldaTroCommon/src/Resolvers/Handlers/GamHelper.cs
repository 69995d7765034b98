/*
 * Deletes "connection.gam" from the environment folder of the model that owns the property bag. It
 * does nothing when the bag is not a PropertyManager, the owner is not a model, or the file is
 * absent.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;
using System;
using System.IO;
namespace CaldaTro.Common.Resolvers.Handlers
{
	internal static class GamHelper
	{
		private const string CONNECTION_FILE_NAME = "connection.gam";
		public static void RemoveConnectionFile(IPropertyBag properties)
		{
			PropertyManager propertyManager = properties as PropertyManager;
			if (propertyManager != null)
			{
				KBModel kBModel = propertyManager.Owner as KBModel;
				if (kBModel != null)
				{
					string fullPath = KBModelHelper.GetFullPath(kBModel.GetAs<GxModel>().Environment);
					string path = Path.Combine(fullPath, "connection.gam");
					if (File.Exists(path))
					{
						File.Delete(path);
					}
				}
			}
		}
	}
}
