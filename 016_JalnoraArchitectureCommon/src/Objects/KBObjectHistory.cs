/*
 * Extends the UDM entity history with an object name and version. It can be built from explicit
 * values, copied from an existing EntityHistory, or parsed from serialized data.
 */
using System;

using Jalnora.Common;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
	public class KBObjectHistory : EntityHistory
	{
        private DateTime? m_LastChange;

		public KBObjectHistory(EntityKey key, DateTime lastChange, int version, Mode operation, string objectName, string username)
			: base(key, lastChange, operation)
		{
			Version = version;
			ObjectName = objectName;
			Username = username;
		}

        public KBObjectHistory(EntityHistory history)
            : base(history.Key, history.LastChange, history.Operation)
        {
            Version = history.Version;
            ObjectName = history.GetName();
            Username = history.Username;
        }

		public KBObjectHistory()
		{
		}

		public override string GetName()
		{
			return ObjectName;
		}

		public string ObjectName
		{ 
			get;
			set; 
		}

        /// <summary>
        /// This property hides the base property rather than overriding it, so code holding an
        /// EntityHistory reference still reads the base value. It returns the base value until it
        /// is set.
        /// </summary>
        public new DateTime LastChange
        {
            get { return m_LastChange ?? base.LastChange; }
            set { m_LastChange = value; }
        }

		public static KBObjectHistory FromString(KnowledgeBase kb, string serializedData)
		{
			EntityHistory udmHistory = EntityHistory.FromString(serializedData);
			// The parsed history is bound to the UDM side of the given knowledge base before it is
			// copied, so kb must not be null.
			udmHistory.KB = kb.UdmKB;

			return new KBObjectHistory(udmHistory);
		}
	}
}
