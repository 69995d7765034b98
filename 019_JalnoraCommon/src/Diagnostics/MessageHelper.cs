namespace Jalnora.Common.Diagnostics
{
    /// <summary>
    /// Helper class for the output-related classes
    /// </summary>
    public class MessageHelper
    {
        /// <summary>
        /// Represents a delegate thay may be hooked-up to be notified of generated outputs.
        /// </summary>
        /// <param name="message">The message to be outputted</param>
        /// <param name="ErrorLevel">The message type</param>
        /// <remarks>
        /// Note that there is no mechanism in the framework that forces outputs to be printed. It is up to you to warrant that.
        /// </remarks>
        public delegate void MessageHandler(string message, int ErrorLevel);
    }
}
