namespace Jalnora.Packages.NormeTra.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public static class Messages {
        
        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
    
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.Packages.NormeTra.Resources.Messages", typeof(Messages).Assembly);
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
        
        public static string CouldnotLock {
            get {
                return ResourceManager.GetString("CouldnotLock", resourceCulture);
            }
        }
        
        public static string FormatCouldnotLock(object arg0) {
            return string.Format(Culture, CouldnotLock, new object[] {
                arg0});
        }
        
        public static string FormatCouldnotLock(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, CouldnotLock, new object[] {
                arg0});
        }

        public static string CouldnotResynch {
            get {
                return ResourceManager.GetString("CouldnotResynch", resourceCulture);
            }
        }
        
        public static string FormatCouldnotResynch(object arg0) {
            return string.Format(Culture, CouldnotResynch, new object[] {
                arg0});
        }
        
        public static string FormatCouldnotResynch(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, CouldnotResynch, new object[] {
                arg0});
        }

        public static string CouldnotSteal {
            get {
                return ResourceManager.GetString("CouldnotSteal", resourceCulture);
            }
        }
        
        public static string FormatCouldnotSteal(object arg0) {
            return string.Format(Culture, CouldnotSteal, new object[] {
                arg0});
        }
        
        public static string FormatCouldnotSteal(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, CouldnotSteal, new object[] {
                arg0});
        }

        public static string CouldNotUnlock {
            get {
                return ResourceManager.GetString("CouldNotUnlock", resourceCulture);
            }
        }
        
        public static string FormatCouldNotUnlock(object arg0) {
            return string.Format(Culture, CouldNotUnlock, new object[] {
                arg0});
        }
        
        public static string FormatCouldNotUnlock(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, CouldNotUnlock, new object[] {
                arg0});
        }

        public static string ObjectLocked {
            get {
                return ResourceManager.GetString("ObjectLocked", resourceCulture);
            }
        }
        
        public static string FormatObjectLocked(object arg0, object arg1) {
            return string.Format(Culture, ObjectLocked, new object[] {
                arg0,
                arg1});
        }
        
        public static string FormatObjectLocked(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ObjectLocked, new object[] {
                arg0,
                arg1});
        }

        public static string ObjectNotUpToDate {
            get {
                return ResourceManager.GetString("ObjectNotUpToDate", resourceCulture);
            }
        }
        
        public static string FormatObjectNotUpToDate(object arg0) {
            return string.Format(Culture, ObjectNotUpToDate, new object[] {
                arg0});
        }
        
        public static string FormatObjectNotUpToDate(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ObjectNotUpToDate, new object[] {
                arg0});
        }

        public static string ObjectLockedInOtherKB {
            get {
                return ResourceManager.GetString("ObjectLockedInOtherKB", resourceCulture);
            }
        }
        
        public static string FormatObjectLockedInOtherKB(object arg0, object arg1, object arg2) {
            return string.Format(Culture, ObjectLockedInOtherKB, new object[] {
                arg0,
                arg1,
                arg2});
        }
        
        public static string FormatObjectLockedInOtherKB(System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, ObjectLockedInOtherKB, new object[] {
                arg0,
                arg1,
                arg2});
        }
        
        public static string NewBranch {
            get {
                return ResourceManager.GetString("NewBranch", resourceCulture);
            }
        }
        
        public static string FormatNewBranch(object arg0) {
            return string.Format(Culture, NewBranch, new object[] {
                arg0});
        }
        
        public static string FormatNewBranch(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, NewBranch, new object[] {
                arg0});
        }

        public static string CommitFailed {
            get {
                return ResourceManager.GetString("CommitFailed", resourceCulture);
            }
        }
        
        public static string CouldNotCreateRevision {
            get {
                return ResourceManager.GetString("CouldNotCreateRevision", resourceCulture);
            }
        }
    }
}
