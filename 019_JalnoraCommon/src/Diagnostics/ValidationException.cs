using System;
using System.Runtime.Serialization;

namespace Jalnora.Common.Diagnostics
{
    /// <summary>
    /// A check failed; Output holds the messages that tell why.
    /// </summary>
    [Serializable]
    public class ValidationException : GxException, IExceptionWithOutput
    {
        [NonSerialized]
        private readonly IOutputMessages m_Output;

        public ValidationException(string message, IOutputMessages output)
            : base(message)
        {
            m_Output = output ?? new OutputMessages();
        }

        protected ValidationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            m_Output = new OutputMessages();
        }

        public IOutputMessages Output
        {
            get { return m_Output; }
        }

        /// <summary>
        /// The message followed by the errors of the output, one a line.
        /// </summary>
        public string FullMessage
        {
            get
            {
                string errors = m_Output.ErrorText;
                return string.IsNullOrEmpty(errors) ? Message : Message + Environment.NewLine + errors;
            }
        }
    }
}
