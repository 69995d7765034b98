/*
 * Extends the Jayrock JSON text writer so JSON text that has already been serialised can be
 * written straight to the underlying TextWriter.
 */
using System.IO;
using Jayrock.Json;

namespace Jalnora.Debugx.Common.RemoteUI
{
    public class NotificationJsonWriter : JsonTextWriter
    {
        private readonly TextWriter m_writer;

        public NotificationJsonWriter(TextWriter writer) : base(writer)
        {
            this.m_writer = writer;
        }

        public void WriteRawJson(string json)
        {
            // This bypasses the base writer's state, so callers must supply their own separators.
            m_writer.Write(json);
        }
    }
}
