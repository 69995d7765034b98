namespace Jalnora.Specifier.Helper
{
    public class MetadataOutputDataConstant
    {
        /// <summary>
        /// Key name for a platform setting; the lowercase platform strings below sit with it, and
        /// being const they are compiled into each caller.
        /// </summary>
        public const string TARGET_PLATFORM = "TargetPlatform";
        public const string TARGET_ANDROID = "android";
        public const string TARGET_IOS = "ios";
        public const string TARGET_BLACKBERRY = "blackberry";
        public const string TARGET_WIN8 = "win8";
        public const string TARGET_WP8 = "winphone";
        /// <summary>
        /// These key names have no value constants alongside them.
        /// </summary>
        public const string REFERENCES = "References";
        public const string MODEL = "KBModel";
    }
}
