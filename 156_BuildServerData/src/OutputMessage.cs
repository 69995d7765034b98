/*
 * Server message for builder output. Its queue value holds the Type's name, a colon and then the
 * text, so a reader can see the line without deserializing it.
 */
using System;

namespace BuildServer.Data
{
    [Serializable]
    public class OutputMessage : BuildServerMessage
    {
        public const string KEY = "OUTPUT";

        protected override string GetItemKey()
        {
            return KEY;
        }

        protected override string GetItemValue()
        {
            return this.Type.ToString() + ":" + this.Message;
        }

        /// <summary>The message created by the builder process</summary>
        public String Message { get; set; }

        public OutputMessageType Type { get; set; }
    }
}
