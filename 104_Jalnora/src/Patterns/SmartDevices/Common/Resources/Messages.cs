namespace Jalnora.Patterns.SmartDevices.Common.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.2.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static class Messages {
        
        /// <summary>
        /// Created lazily on first access; a race only builds a second equivalent manager.
        /// </summary>
        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        /// <summary>
        /// Null means lookups use the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            // Resource lookups go through this manager; the base name must match the embedded
            // resource name.
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.Patterns.SmartDevices.Common.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At If, the elements in the composite need to be inside a composite..
        /// </summary>
        public static string CompositeNeeded {
            get {
                // Each string property reads the current Culture at call time, so changing Culture
                // affects later lookups.
                return ResourceManager.GetString("CompositeNeeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to With ForEach having more than one Grid, the base grid parameter of the procedure must be filled..
        /// </summary>
        public static string ForEachAmbiguousGrid {
            // Raised when a ForEach has more than one grid and no base grid is named.
            get {
                return ResourceManager.GetString("ForEachAmbiguousGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At ForEach, only nested foreach lines containing procedure calls are supported..
        /// </summary>
        public static string ForEachLineGridNeeded {
            get {
                return ResourceManager.GetString("ForEachLineGridNeeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expression {0} cannot be interpreted statically..
        /// </summary>
        public static string NonInterpretableExpression {
            get {
                return ResourceManager.GetString("NonInterpretableExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expression {0} cannot be interpreted statically..
        /// </summary>
        public static string FormatNonInterpretableExpression(object arg0) {
            // Formats with the Culture set on this class, which may be null.
            return FormatNonInterpretableExpression(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expression {0} cannot be interpreted statically..
        /// </summary>
        public static string FormatNonInterpretableExpression(global::System.IFormatProvider provider, object arg0) {
            // The provider only affects formatting of the argument; the template is looked up in
            // resourceCulture.
            return string.Format(provider, NonInterpretableExpression, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is a business component method. Business component methods cannot be interpreted statically..
        /// </summary>
        public static string NonInterpretableExpression_BusinessComponentMethod {
            // Takes one placeholder, the member name; no Format helper is generated for it.
            get {
                return ResourceManager.GetString("NonInterpretableExpression_BusinessComponentMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is a control method. Control methods cannot be interpreted statically..
        /// </summary>
        public static string NonInterpretableExpression_ControlMethod {
            get {
                return ResourceManager.GetString("NonInterpretableExpression_ControlMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is an external object method. External object methods cannot be interpreted statically..
        /// </summary>
        public static string NonInterpretableExpression_ExternalObjectMethod {
            get {
                return ResourceManager.GetString("NonInterpretableExpression_ExternalObjectMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is an external object property. External object properties cannot be interpreted statically..
        /// </summary>
        public static string NonInterpretableExpression_ExternalObjectProperty {
            get {
                return ResourceManager.GetString("NonInterpretableExpression_ExternalObjectProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is a GeneXus function. GeneXus functions cannot be interpreted statically..
        /// </summary>
        public static string NonInterpretableExpression_Function {
            get {
                return ResourceManager.GetString("NonInterpretableExpression_Function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is a GeneXus function. GeneXus functions cannot be interpreted statically..
        /// </summary>
        public static string FormatNonInterpretableExpression_Function(object arg0) {
            return FormatNonInterpretableExpression_Function(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is a GeneXus function. GeneXus functions cannot be interpreted statically..
        /// </summary>
        public static string FormatNonInterpretableExpression_Function(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, NonInterpretableExpression_Function, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is a method. Methods cannot be interpreted statically..
        /// </summary>
        public static string NonInterpretableExpression_Method {
            get {
                return ResourceManager.GetString("NonInterpretableExpression_Method", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is a method. Methods cannot be interpreted statically..
        /// </summary>
        public static string FormatNonInterpretableExpression_Method(object arg0) {
            return FormatNonInterpretableExpression_Method(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is a method. Methods cannot be interpreted statically..
        /// </summary>
        public static string FormatNonInterpretableExpression_Method(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, NonInterpretableExpression_Method, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generation of variables containing entities is not supported..
        /// </summary>
        public static string NonInterpretableExpression_new {
            // This message has no placeholder, so it needs no formatting.
            get {
                return ResourceManager.GetString("NonInterpretableExpression_new", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is a procedure call. Procedure calls cannot be interpreted statically..
        /// </summary>
        public static string NonInterpretableExpression_Procedure {
            get {
                return ResourceManager.GetString("NonInterpretableExpression_Procedure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is a property. Properties cannot be interpreted statically..
        /// </summary>
        public static string NonInterpretableExpression_Property {
            get {
                return ResourceManager.GetString("NonInterpretableExpression_Property", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is a property. Properties cannot be interpreted statically..
        /// </summary>
        public static string FormatNonInterpretableExpression_Property(object arg0) {
            return FormatNonInterpretableExpression_Property(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is a property. Properties cannot be interpreted statically..
        /// </summary>
        public static string FormatNonInterpretableExpression_Property(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, NonInterpretableExpression_Property, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line &quot;{0}&quot; cannot be interpreted statically because it does not belongs to a static foreach..
        /// </summary>
        public static string NonInterpretableLine {
            get {
                return ResourceManager.GetString("NonInterpretableLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line &quot;{0}&quot; cannot be interpreted statically because it does not belongs to a static foreach..
        /// </summary>
        public static string FormatNonInterpretableLine(object arg0) {
            return FormatNonInterpretableLine(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line &quot;{0}&quot; cannot be interpreted statically because it does not belongs to a static foreach..
        /// </summary>
        public static string FormatNonInterpretableLine(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, NonInterpretableLine, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {1} &quot;{0}&quot; is a non static data type. Non static data types cannot be interpreted statically..
        /// </summary>
        public static string NonInterpretableNonStatic {
            // The template uses two placeholders, {0} and {1}.
            get {
                return ResourceManager.GetString("NonInterpretableNonStatic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {1} &quot;{0}&quot; is a non static data type. Non static data types cannot be interpreted statically..
        /// </summary>
        public static string FormatNonInterpretableNonStatic(object arg0) {
            // Only one argument is supplied here; the overload below fills {1} with an empty
            // string.
            return FormatNonInterpretableNonStatic(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {1} &quot;{0}&quot; is a non static data type. Non static data types cannot be interpreted statically..
        /// </summary>
        public static string FormatNonInterpretableNonStatic(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, NonInterpretableNonStatic, arg0, string.Empty);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one procedure call allowed in &quot;For Each&quot; statement..
        /// </summary>
        public static string OnlyOneProcedureCallInForEach {
            get {
                return ResourceManager.GetString("OnlyOneProcedureCallInForEach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not analyze element{0}.
        /// </summary>
        public static string ValidateOnGenerationFailed {
            // The placeholder follows "element" directly, so callers supply any separating space
            // in the argument.
            get {
                return ResourceManager.GetString("ValidateOnGenerationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not analyze element{0}.
        /// </summary>
        public static string FormatValidateOnGenerationFailed(object arg0) {
            return FormatValidateOnGenerationFailed(Culture, arg0);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not analyze element{0}.
        /// </summary>
        public static string FormatValidateOnGenerationFailed(global::System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ValidateOnGenerationFailed, arg0);
        }
    }
}
