namespace Jalnora.Architecture.Common.Events {
    using Jalnora.Architecture.Common.Objects;

    /// <summary>
    /// Provides data for the event raised when a font tag failed to be converted properly.
    /// </summary>
    public class OnFontConversionFailureArgs : KBObjectEventArgs {
        /// <summary>
        /// Starts false in the constructor; a handler sets it to ask the caller to stop instead of
        /// continuing past the font that failed.
        /// </summary>
        public bool Abort { get; set; }

        public string FailedFont { get; private set; }
        public OnFontConversionFailureArgs(KBObject obj, string font) : base(obj) {
            this.FailedFont = font;
            this.Abort = false;
        }
    }
}
