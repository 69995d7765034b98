/*
 * Gives strongly typed access to the Images resources embedded in this assembly. It lazily creates
 * one caching resource manager over them and fetches the DefaultCategory icon for the culture
 * stored in Culture.
 */
namespace Jalnora.Layers.Framework.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static class Images {
        
        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Created on first access without locking. Concurrent first calls may each build a
                // manager, and the last one assigned is kept.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.Layers.Framework.Resources.Images", typeof(Images).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // Applies to every later lookup through this class, because each getter passes
                // resourceCulture.
                resourceCulture = value;
            }
        }

        public static global::System.Drawing.Icon DefaultCategory {
            get {
                object obj = ResourceManager.GetObject("DefaultCategory", resourceCulture);
                // If the resource is missing, the result is null. If the stored object is not an
                // Icon, the cast throws InvalidCastException.
                return ((global::System.Drawing.Icon)(obj));
            }
        }
    }
}
