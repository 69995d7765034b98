namespace Jalnora.MsBuild.Common.Resources {
     /// <summary>
    ///   Represents a strongly typed string resource.
    ///   For more information about how to use strongly typed resources, visit  http://go.microsoft.com/fwlink/?LinkId=148765.
    /// </summary>
	static public class Messages {		
		private static Jalnora.Common.Localization.CachingResourceManager resourceMan;
		private static System.Globalization.CultureInfo resourceCulture;
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					Jalnora.Common.Localization.CachingResourceManager temp = new Jalnora.Common.Localization.CachingResourceManager("Jalnora.MsBuild.Common.Resources.Messages", typeof(Messages).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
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
		///   Looks up a localized string similar to Section {0} is already closed.
		///ou've not been opening this section before..
		/// </summary>
		public static string OutputSectionNotClosed {
			get {
				return ResourceManager.GetString("OutputSectionNotClosed", resourceCulture);
			}
		}
		/// <summary>
		///   Same as OutputSectionNotClosed.
		/// </summary>
		public static string FormatOutputSectionNotClosed (object arg0) {
			return FormatOutputSectionNotClosed(Culture, arg0);
		}
		/// <summary>
		///   Same as OutputSectionNotClosed.
		/// </summary>
		public static string FormatOutputSectionNotClosed (System.IFormatProvider provider, object arg0) {
			return string.Format(provider, OutputSectionNotClosed, arg0);
		}

		/// <summary>
		///   Looks up a localized string similar to Ending Section {0}.
		/// </summary>
		public static string EndSection {
			get {
				return ResourceManager.GetString("EndSection", resourceCulture);
			}
		}
		/// <summary>
		///   Same as EndSection.
		/// </summary>
		public static string FormatEndSection (object arg0) {
			return FormatEndSection(Culture, arg0);
		}
		/// <summary>
		///   Same as EndSection.
		/// </summary>
		public static string FormatEndSection (System.IFormatProvider provider, object arg0) {
			return string.Format(provider, EndSection, arg0);
		}

		/// <summary>
		///   Looks up a localized string similar to The value '{1}' indicated in the property '{0}' must be a positive integer..
		/// </summary>
		public static string InvalidValueProperty {
			get {
				return ResourceManager.GetString("InvalidValueProperty", resourceCulture);
			}
		}
		/// <summary>
		///   Same as InvalidValueProperty.
		/// </summary>
		public static string FormatInvalidValueProperty (object arg0, object arg1) {
			return FormatInvalidValueProperty(Culture, arg0, arg1);
		}
		/// <summary>
		///   Same as InvalidValueProperty.
		/// </summary>
		public static string FormatInvalidValueProperty (System.IFormatProvider provider, object arg0, object arg1) {
			return string.Format(provider, InvalidValueProperty, arg0, arg1);
		}

		/// <summary>
		///   Looks up a localized string similar to Property '{0}' does not exist..
		/// </summary>
		public static string PropertyDoesNotExist {
			get {
				return ResourceManager.GetString("PropertyDoesNotExist", resourceCulture);
			}
		}
		/// <summary>
		///   Same as PropertyDoesNotExist.
		/// </summary>
		public static string FormatPropertyDoesNotExist (object arg0) {
			return FormatPropertyDoesNotExist(Culture, arg0);
		}
		/// <summary>
		///   Same as PropertyDoesNotExist.
		/// </summary>
		public static string FormatPropertyDoesNotExist (System.IFormatProvider provider, object arg0) {
			return string.Format(provider, PropertyDoesNotExist, arg0);
		}

		/// <summary>
		///   Looks up a localized string similar to The section '{0}' ended with ERRORS!.
		/// </summary>
		public static string SectionResultFailed {
			get {
				return ResourceManager.GetString("SectionResultFailed", resourceCulture);
			}
		}
		/// <summary>
		///   Same as SectionResultFailed.
		/// </summary>
		public static string FormatSectionResultFailed (object arg0) {
			return FormatSectionResultFailed(Culture, arg0);
		}
		/// <summary>
		///   Same as SectionResultFailed.
		/// </summary>
		public static string FormatSectionResultFailed (System.IFormatProvider provider, object arg0) {
			return string.Format(provider, SectionResultFailed, arg0);
		}

		/// <summary>
		///   Looks up a localized string similar to The section '{0}' completed.
		/// </summary>
		public static string SectionResultSuccess {
			get {
				return ResourceManager.GetString("SectionResultSuccess", resourceCulture);
			}
		}
		/// <summary>
		///   Same as SectionResultSuccess.
		/// </summary>
		public static string FormatSectionResultSuccess (object arg0) {
			return FormatSectionResultSuccess(Culture, arg0);
		}
		/// <summary>
		///   Same as SectionResultSuccess.
		/// </summary>
		public static string FormatSectionResultSuccess (System.IFormatProvider provider, object arg0) {
			return string.Format(provider, SectionResultSuccess, arg0);
		}

		/// <summary>
		///   Looks up a localized string similar to Starting section {0}.
		/// </summary>
		public static string StartSection {
			get {
				return ResourceManager.GetString("StartSection", resourceCulture);
			}
		}
		/// <summary>
		///   Same as StartSection.
		/// </summary>
		public static string FormatStartSection (object arg0) {
			return FormatStartSection(Culture, arg0);
		}
		/// <summary>
		///   Same as StartSection.
		/// </summary>
		public static string FormatStartSection (System.IFormatProvider provider, object arg0) {
			return string.Format(provider, StartSection, arg0);
		}

		/// <summary>
		///   Looks up a localized string similar to Environment '{0}' does not exist..
		/// </summary>
		public static string Environment_X_DoesNotExist {
			get {
				return ResourceManager.GetString("Environment_X_DoesNotExist", resourceCulture);
			}
		}
		/// <summary>
		///   Same as Environment_X_DoesNotExist.
		/// </summary>
		public static string FormatEnvironment_X_DoesNotExist (object arg0) {
			return FormatEnvironment_X_DoesNotExist(Culture, arg0);
		}
		/// <summary>
		///   Same as Environment_X_DoesNotExist.
		/// </summary>
		public static string FormatEnvironment_X_DoesNotExist (System.IFormatProvider provider, object arg0) {
			return string.Format(provider, Environment_X_DoesNotExist, arg0);
		}

		/// <summary>
		///   Looks up a localized string similar to Model with Id '{0}' can't be resolved..
		/// </summary>
		public static string ModelId_X_DoesNotExist {
			get {
				return ResourceManager.GetString("ModelId_X_DoesNotExist", resourceCulture);
			}
		}
		/// <summary>
		///   Same as ModelId_X_DoesNotExist.
		/// </summary>
		public static string FormatModelId_X_DoesNotExist (object arg0) {
			return FormatModelId_X_DoesNotExist(Culture, arg0);
		}
		/// <summary>
		///   Same as ModelId_X_DoesNotExist.
		/// </summary>
		public static string FormatModelId_X_DoesNotExist (System.IFormatProvider provider, object arg0) {
			return string.Format(provider, ModelId_X_DoesNotExist, arg0);
		}
		
		/// <summary>
		///   Looks up a localized string similar to No current Knowledge Base has been resolved..
		/// </summary>
		public static string NoCurrentKnowledgeBase {
			get {
				return ResourceManager.GetString("NoCurrentKnowledgeBase", resourceCulture);
			}
		}
	}
}
