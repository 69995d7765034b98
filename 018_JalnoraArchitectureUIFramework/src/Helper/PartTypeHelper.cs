/*
 * Finds the language support for an object part type by scanning the loaded packages in order.
 * Only packages that implement IObjectPartTypeProviderUI are considered. The first one whose
 * SupportLanguageFor accepts the part type answers, even if it answers null. If no package
 * matches, null is returned. Both methods use the same lookup; only the second ignores the object
 * type.
 */
using System;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.UI.Framework.Language;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Architecture.UI.Framework.Helper
{
	public class PartTypeHelper
	{
		public static ILanguageInfo GetLanguageInfoFor(Guid objType, Guid partType)
		{
			foreach (IGxPackage p in PackageManager.Manager.Packages)
			{
				IObjectPartTypeProviderUI partProvider = p as IObjectPartTypeProviderUI;

				if (partProvider != null && partProvider.SupportLanguageFor(partType))
				{
					return partProvider.GetLanguageInfo(objType, partType);
				}
			}
			return null;
		}

        public static ILanguageConfigInitializer GetLanguageConfigInitializerFor(Guid partType)
        {
            foreach (IGxPackage p in PackageManager.Manager.Packages)
            {
                IObjectPartTypeProviderUI partProvider = p as IObjectPartTypeProviderUI;

                if (partProvider != null && partProvider.SupportLanguageFor(partType))
                {
                    return partProvider.GetLanguageConfigInitializer(partType);                    
                }
            }
            return null;
        }
	}
}
