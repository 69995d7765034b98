namespace Json2SDT.Resources
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using Jalnora.Common.Properties.Lang;

    [DebuggerNonUserCode, CompilerGenerated, TypeResources(LanguageTranslator.Translate, @"Messages not found for key ""{0}""")]
    internal class Messages
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal Messages()
        {
        }

        internal static string Description
        {
            get
            {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }

        internal static string FormatItemAsLevel(object name)
        {
            return string.Format(CultureInfo.CurrentCulture, ResourceManager.GetString("Message.ItemAsLevel", resourceCulture), name);
        }

        internal static string FormatItemTypeUpdate(object itemName, object itemType)
        {
            return string.Format(CultureInfo.CurrentCulture, ResourceManager.GetString("Message.ItemTypeUpdate", resourceCulture), itemName, itemType);
        }

        internal static string FormatSDTSaved(object SDTName, object folder)
        {
            return string.Format(CultureInfo.CurrentCulture, ResourceManager.GetString("Message.SDTSaved", resourceCulture), SDTName, folder);
        }

        internal static string FormatUnsupportedType(object name, object type)
        {
            return string.Format(CultureInfo.CurrentCulture, ResourceManager.GetString("Message.UnsupportedType", resourceCulture), name, type);
        }

        internal static string Name
        {
            get
            {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }

        internal static string NullValue
        {
            get
            {
                return ResourceManager.GetString("NullValue", resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager(typeof(Messages));
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        internal static string WarningsFound
        {
            get
            {
                return ResourceManager.GetString("WarningsFound", resourceCulture);
            }
        }
    }
}
