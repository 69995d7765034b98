/*
 * Holds one recorded debugger step: where it happened (object key, part Guid, line number), the
 * command kind, the step type, the session id, a timestamp, and snapshots of variables and
 * attributes keyed by name. Every member is a plain get/set property with no validation, so
 * callers are responsible for keeping the values consistent.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Objects;

namespace Jalnora.Debugx.Common
{
    public class Step
    {
        /// <summary>
        /// Both dictionaries start empty rather than null, but their setters accept any value,
        /// including null, so readers cannot assume they are non-null once a setter has been
        /// called.
        /// </summary>
        private Dictionary<string, DgxVariable> m_variables = new Dictionary<string, DgxVariable>();
        private Dictionary<string, DgxAttribute> m_attributes = new Dictionary<string, DgxAttribute>();
        private DateTime m_specTime;
        private EntityKey m_objectKey;
        private int m_lineNro;
        private StepType m_stepType;
        private Guid m_part;
        /// <summary>
        /// If never set, this holds 0, which is CommandType.Unknown.
        /// </summary>
        private CommandType m_cmd;
        private string m_sessionId;
        private bool m_isEntryPoint;

        public bool IsEntryPoint
        {
            get { return m_isEntryPoint; }
            set { m_isEntryPoint = value; }
        }

        public Dictionary<string, DgxVariable> Variables
        {
            get { return this.m_variables; }
            set { this.m_variables = value; }
        }

        public Dictionary<string, DgxAttribute> Attributes
        {
            get { return this.m_attributes; }
            set { this.m_attributes = value; }
        }

        /// <summary>
        /// Source has the same underlying value as Procedural (0), so the two compare equal, and a
        /// Step whose Type was never set reads as both.
        /// </summary>
        public enum StepType
        {
            Procedural,
            Rules,
            Performance,
            Coverage,
            /// <summary>
            /// A step in a source part (procedure, events); the debugged program reports it as
            /// Procedural.
            /// </summary>
            Source = Procedural
        }

        public StepType Type
        {
            get { return this.m_stepType; }
            set { this.m_stepType = value; }
        }

        public int LineNro
        {
            get { return this.m_lineNro; }
            set { this.m_lineNro = value; }
        }

        public string SessionId
        {
            get { return m_sessionId; }
            set { m_sessionId = value; }
        }

        public DateTime SpecTime
        {
            get { return this.m_specTime; }
            set { this.m_specTime = value; }
        }

        public EntityKey ObjectKey
        {
            get { return this.m_objectKey; }
            set { this.m_objectKey = value; }
        }

        public Guid Part
        {
            get { return this.m_part; }
            set { this.m_part = value; }
        }

        public CommandType Cmd
        {
            get { return this.m_cmd; }
            set { this.m_cmd = value; }
        }
    }
}
