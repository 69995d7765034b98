namespace Json2SDT.Resources
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode]
    internal class Images
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal Images()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("Json2SDT.Resources.Images", typeof(Images).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap help
        {
            get
            {
                object objectValue1 = ResourceManager.GetObject("help", resourceCulture);
                return (System.Drawing.Bitmap)objectValue1;
            }
        }

        internal static System.Drawing.Icon json
        {
            get
            {
                object objectValue1 = ResourceManager.GetObject("json", resourceCulture);
                return (System.Drawing.Icon)objectValue1;
            }
        }

        internal static System.Drawing.Icon smiley
        {
            get
            {
                object objectValue1 = ResourceManager.GetObject("smiley", resourceCulture);
                return (System.Drawing.Icon)objectValue1;
            }
        }

        internal static System.Drawing.Icon warning
        {
            get
            {
                object objectValue1 = ResourceManager.GetObject("warning", resourceCulture);
                return (System.Drawing.Icon)objectValue1;
            }
        }
    }
}
