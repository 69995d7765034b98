/*
 * Records raw performance messages in arrival order with stopwatch-based timestamps and persists
 * them to a file through DataContractSerializer. Modified reports whether anything was added since
 * the last Save or Load. Clear empties the list without changing that flag.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Framework;
using System.Runtime.Serialization;
using System.IO;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Jalnora.Debugx.Common.Performance
{
    [Serializable]
    class MessageCollection: List<PerformanceMessage>
    {
        private bool m_upToDate = true;
        public bool Modified
        {
            get { return !m_upToDate; }
        }

        internal void Add(string message, Stopwatch clock)
        {
            m_upToDate = false;
            PerformanceMessage pmsg = PerformanceMessage.Create(message, clock);
            base.Add(pmsg);
        }

        public new void Clear()
        {
            base.Clear();
        }

        internal void Save(string fileName)
        {
            // Save writes the whole collection to the file and resets Modified. Load returns a new
            // collection marked as saved rather than filling this one.
            Stream stream = File.Create(fileName);
            DataContractSerializer serializer = new DataContractSerializer(typeof(MessageCollection));
            serializer.WriteObject(stream, this);
            stream.Close();
            stream.Dispose();
            m_upToDate = true;
        }

        internal static MessageCollection Load(string fileName)
        {
            Stream stream = File.OpenRead(fileName);
            DataContractSerializer serializer = new DataContractSerializer(typeof(MessageCollection));
            MessageCollection result = (MessageCollection)serializer.ReadObject(stream);
            stream.Close();
            stream.Dispose();
            result.m_upToDate = true;
            return result;
        }
    }
}
