namespace Jalnora.Packages.Generators {
	using System;
	using System.Reflection;
	using Jalnora.Common.Localization;
	/// <summary>
	///   Strongly-typed and parameterized string resources.
	///</summary>
	public static class Messages {
	    private static Jalnora.Common.Localization.CachingResourceManager resourceMan = null;
		private static global::System.Globalization.CultureInfo resourceCulture = null;

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	    internal static global::System.Resources.ResourceManager ResourceManager {
	        get {
				if (object.ReferenceEquals(resourceMan, null)) {
					Jalnora.Common.Localization.CachingResourceManager temp = new Jalnora.Common.Localization.CachingResourceManager("Jalnora.Packages.Generators.Messages", typeof(Messages).Assembly);
					resourceMan = temp;
				}
	            return resourceMan;
	        }
	    }
	    
	    /// <summary>
	    ///   Overrides the current thread's CurrentUICulture property for all
	    ///   resource lookups using this strongly typed resource class.
	    ///</summary>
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
	    ///   Looks up a localized resource of type System.String.
	    /// </summary>
	    public static string GeneratingTheme {
	        get {
	            return ResourceManager.GetString("GeneratingTheme", resourceCulture);
	        }
	    }
	    
	    /// <summary>
	    ///   Looks up a localized resource of type System.String.
	    /// </summary>
	    public static string Generation {
	        get {
	            return ResourceManager.GetString("Generation", resourceCulture);
	        }
	    }
	    
	    /// <summary>
	    ///   Looks up a localized resource of type System.String.
	    /// </summary>
	    public static string IncompatibleGenerators {
	        get {
	            return ResourceManager.GetString("IncompatibleGenerators", resourceCulture);
	        }
	    }
	    
	    /// <summary>
	    ///   Formats the localized IncompatibleGenerators string.
	    /// </summary>
	    public static string FormatIncompatibleGenerators(object arg0, object arg1) {
	        return String.Format(Culture, IncompatibleGenerators, arg0, arg1);
	    }
	    
	    /// <summary>
	    ///   Formats the localized IncompatibleGenerators string.
	    /// </summary>
	    public static string FormatIncompatibleGenerators(System.IFormatProvider provider, object arg0, object arg1) {
	        return String.Format(provider, IncompatibleGenerators, arg0, arg1);
	    }
	}
}
