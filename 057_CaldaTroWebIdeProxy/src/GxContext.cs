/*
 * Holds one session's state: the login flags, user, selected KB and version, session id and time
 * of last activity. Expired adds a five-minute TTL to the last activity and compares the result
 * with the current time, and KeepAlive moves the last activity to now. Both lock the instance. The
 * constructor creates a GxContextData bound back to this context, which is where the build runner
 * comes from. Context builds a fresh snapshot for NormeTra.Common on each read, and PopMessages
 * pulls this session's queued output from the shared OutputService.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.BL.Framework;
using Jalnora.Udm.Framework;
using CaldaTro.WebIdeProxy.Build;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.WebIdeProxy.Output;
using CaldaTro.WebIdeProxy.Helpers;
using System.Data.SqlClient;
using Jalnora.Udm.Framework.SQL;
using Jalnora.Architecture.Common.Services;
using CaldaTro.WebIdeProxy.IDE_Configuration;
using CaldaTro.WebIdeProxy.ClientKBs;
using Jalnora.GXplorer.Runtime.Properties;
using Jalnora.GXplorer.Runtime;
using CaldaTro.Common.Commands;
using Jalnora.Architecture.BL.Framework.Services;
using NormeTra.Common;
using CaldaTro.WebIdeProxy.Architecture;
using CaldaTro.WebIdeProxy.Navigator;
using CaldaTro.Common.Interfaces;
using Jalnora.Udm.Layers.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.WinEditor.DesignerControl;
using Jalnora.Common.Helpers.Structures;
using CaldaTro.Common;
using Jalnora.Architecture.Language.ApplyLanguage;
using Jalnora.Architecture.Language.Managers;
using CaldaTro.WebIdeProxy.Properties;
namespace CaldaTro.WebIdeProxy
{
    public class GxContext
    {
        /// <summary>
        /// With last activity at time t, the context counts as expired once the current time passes
        /// t plus five minutes.
        /// </summary>
        private static readonly TimeSpan TTL = new TimeSpan(0, 5, 0);
        /// <summary>
        /// Starts at construction time, so a new context counts as active.
        /// </summary>
        internal DateTime m_lastActivity = DateTime.Now;
        private GxContextData m_data;

        public GxContext()
        {
            // Passing this lets the data object create a runner for this context; the
            // parameterless GxContextData constructor leaves that link unset.
            m_data = new GxContextData(this);
        }

        public GxContextData Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        public List<OutputMessage> PopMessages()
        {
            return OutputService.Instance.PopMessageForSession(SessionId, false);
        }
        
        public bool Expired
        {
            get
            {
                lock (this)
                {
                    return m_lastActivity.Add(TTL) < DateTime.Now;
                }
            }
        }

        public void KeepAlive()
        {
            lock (this)
            {
                m_lastActivity = DateTime.Now;
            }
        }

        public bool IsSecureServer
        {
            get
            {
                return GXServicesHelper.SecureServer;
            }
        }

        private GxKbVersion m_currentVersion;
        
        public GxKbVersion CurrentVersion
        {
            get { return m_currentVersion; }
            set { m_currentVersion = value; }
        }
        public GxKBModel Model
        {
            // CurrentVersion must be set before reading Model, because the getter dereferences it.
            get { return m_currentVersion.DesignModel; }
        }

        private KB m_kb;
        public KB KnowledgeBase
        {
            get { return m_kb; }
            set { m_kb = value; }
        }
        public int ThreadId
        {
            // Hash code of the calling thread's Thread object, so the value depends on the caller
            // and not on this context.
            get { return Thread.CurrentThread.GetHashCode(); }
        }

        private bool m_kbSelected;
        public bool KBSelected
        {
            get { return m_kbSelected; }
            set { m_kbSelected = value; }
        }
        
        private bool m_logged;
        public bool Authenticated
        {
            get { return m_logged; }
            set { m_logged = value; }
        }

        private string m_userId = string.Empty;
        public string UserId
        {
            get { return m_userId; }
            set { m_userId = value; }
        }

        private string m_userName = string.Empty;
        public string UserName
        {
            get { return m_userName; }
            set { m_userName = value; }
        }


		private string m_sessionId;
		public string SessionId
		{
			get
			{
				return m_sessionId;
			}
			set
			{
				m_sessionId = value;
			}
		}

        internal global::NormeTra.Common.Context Context
        {
            get
            {
                // Each read builds a new object, so later changes to this context do not reach
                // earlier snapshots; KbName is empty when no KB is set.
                return new global::NormeTra.Common.Context
                {
                    Authenticated = Authenticated,
                    KBSelected = KBSelected,
                    SessionId = SessionId,
                    UserId = UserId,
                    UserName = UserName,
                    KbName = KnowledgeBase != null ? KnowledgeBase.Name : string.Empty
                };
            }
        }
    }
}
