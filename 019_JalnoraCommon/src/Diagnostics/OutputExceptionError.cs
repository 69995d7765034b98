using System;

namespace Jalnora.Common.Diagnostics
{
    /// <summary>
    /// This type of errors are thrown when a system/platform error is triggered in the current operation
    /// </summary>
    public class OutputExceptionError : OutputError
    {
        /// <summary>
        /// The corresponding .NET exception
        /// </summary>
        private Exception m_Exception;

        /// <summary>
        /// Contructs a error with the exception message as 'Text'
		/// and the corresponding exception
        /// </summary>
        /// <param name="ex">The exception source for this output item</param>
        public OutputExceptionError(Exception ex)
            :base (ex.Message)
        {
            // ex.Message is read in the base call before this body runs, so ex must be non-null.
            // The level is always Error.
            Exception = ex;
        }

        /// <summary>
        /// The .NET exception which caused the creation of this object
        /// </summary>
        public Exception Exception
        {
            get { return m_Exception; }
            private set { m_Exception = value; }
        }
    }
}
