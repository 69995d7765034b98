namespace Jalnora.Editors.Resources.WebForm {
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using Jalnora.Common.Localization;
    
    
    /// <summary>
    ///   Clase de recurso fuertemente tipado, para buscar cadenas traducidas, etc.
    /// </summary>
    // Esta clase fue generada automáticamente por la clase StronglyTypedResourceBuilder
    // a través de una herramienta como ResGen o Visual Studio.
    // Para agregar o quitar un miembro, edite el archivo .ResX y, a continuación, vuelva a ejecutar ResGen
    // con la opción /str o recompile su proyecto de VS.
    public static class Images {
        
        private static Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    Jalnora.Common.Localization.CachingResourceManager temp = new Jalnora.Common.Localization.CachingResourceManager("Jalnora.Editors.Resources.WebForm.Images", typeof(Images).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Invalida la propiedad CurrentUICulture del subproceso actual para todas las
        ///   búsquedas de recursos mediante esta clase de recurso fuertemente tipado.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlA {
            get {
                object obj = ResourceManager.GetObject("htmlA", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlAttribute {
            get {
                object obj = ResourceManager.GetObject("htmlAttribute", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlButton {
            get {
                object obj = ResourceManager.GetObject("htmlButton", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlColumn {
            get {
                object obj = ResourceManager.GetObject("htmlColumn", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlContentPlaceHolder {
            get {
                object obj = ResourceManager.GetObject("htmlContentPlaceHolder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlDataArea {
            get {
                object obj = ResourceManager.GetObject("htmlDataArea", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlDiv {
            get {
                object obj = ResourceManager.GetObject("htmlDiv", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlElement {
            get {
                object obj = ResourceManager.GetObject("htmlElement", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlEmbeddedPage {
            get {
                object obj = ResourceManager.GetObject("htmlEmbeddedPage", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlErrorViewer {
            get {
                object obj = ResourceManager.GetObject("htmlErrorViewer", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlFieldset {
            get {
                object obj = ResourceManager.GetObject("htmlFieldset", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlFreeStyleGrid {
            get {
                object obj = ResourceManager.GetObject("htmlFreeStyleGrid", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlGrid {
            get {
                object obj = ResourceManager.GetObject("htmlGrid", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlHr {
            get {
                object obj = ResourceManager.GetObject("htmlHr", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlImg {
            get {
                object obj = ResourceManager.GetObject("htmlImg", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlSpan {
            get {
                object obj = ResourceManager.GetObject("htmlSpan", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlTable {
            get {
                object obj = ResourceManager.GetObject("htmlTable", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlTextBlock {
            get {
                object obj = ResourceManager.GetObject("htmlTextBlock", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlTree {
            get {
                object obj = ResourceManager.GetObject("htmlTree", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Busca un recurso adaptado de tipo System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon htmlWebComponent {
            get {
                object obj = ResourceManager.GetObject("htmlWebComponent", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
