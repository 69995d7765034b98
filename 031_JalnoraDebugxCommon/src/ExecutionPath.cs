/*
 * Tracks the call path of the debugged program as one shared stack of frames. Each frame is keyed
 * by object and session and carries its current line and part. UpdateData sorts each incoming step
 * into one of three cases. A matching frame deeper in the stack means a return, so the frames
 * above it are popped. A different object or session on top means a new call, so a frame is
 * pushed. Otherwise only the top frame's line and part move. Subscribers hear of stack changes
 * through StackChanged and of line moves within the same frame through LineNumberChanged, which
 * carries the new line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Udm.Framework;
using Jalnora.Common.Location;
using Jalnora.Common.Diagnostics;


namespace Jalnora.Debugx.Common
{
    public class ExecutionPath
    {
        private static ExecutionPath m_instance = new ExecutionPath();
        private ExecutionPath()
        {
        }

        public delegate void StackChangedHandler();

        public event StackChangedHandler StackChanged;

        public delegate void LineNumberChangedHandler(int line);
        public event LineNumberChangedHandler LineNumberChanged;

        public static ExecutionPath Instance
        {
            get { return m_instance; }
        }
        private Stack<ExecPoint> m_execPath = new Stack<ExecPoint>();
        internal void UpdateData(Step step)
        {
            if (IsBack(step))
            {
                // Pops at least once, then keeps popping until the top shares the step's object and session,
                // so the returned-to frame is matched by both.
                do
                {
                    m_execPath.Pop();
                } while (m_execPath.Count > 0 && !(m_execPath.Peek().Object == step.ObjectKey && m_execPath.Peek().SessionId == step.SessionId));

                // IsBack has already found a matching frame below the top, so the loop stops on
                // it. For example, with frames A, B, C and a step for A, C and B are popped and A
                // is updated.
                if (m_execPath.Count > 0)
                {
                    m_execPath.Peek().Line = step.LineNro;
                    m_execPath.Peek().Part = step.Part;
                    OnStackChanged();
                }
            }
            else if (m_execPath.Count == 0 || m_execPath.Peek().Object != step.ObjectKey || m_execPath.Peek().SessionId != step.SessionId)
            {
                // A frame is also pushed when only the session differs from the top frame's.
                Add(step);
            }
            else
            {

                m_execPath.Peek().Line = step.LineNro;
                m_execPath.Peek().Part = step.Part;
                OnLineNumberChanged(step.LineNro);
            }
        }

        private bool IsBack(Step step)
        {
            if (m_execPath.Count == 0)
                return false;
            if (m_execPath.Peek().Object == step.ObjectKey && m_execPath.Peek().SessionId == step.SessionId)
                return false;
            // Searches the whole stack from the top down; the top itself was already ruled out
            // above.
            foreach (ExecPoint point in m_execPath)
            {
                if (point.Object == step.ObjectKey && point.SessionId == step.SessionId)
                    return true;
            }
            return false;
        }

        public IEnumerable<ExecPoint> Path
        {
            get
            {
                // Stack.ToArray lists frames from the top down, so the innermost frame comes
                // first. Iterating a copy keeps changes to the stack during enumeration from
                // throwing.
                foreach (ExecPoint point in m_execPath.ToArray())
                {
                            yield return point;
                }
            }
        }

        public ExecPoint Previous
        {
            get
            {
                if (m_execPath.Count < 2)
                    return null;
                // Index 1 of the top-down array is the frame just below the current one.
                return m_execPath.ToArray()[1];
            }
        }

        public class ExecPoint
        {
            private EntityKey m_object;
            private Guid m_part;
            private int m_line;
            private TextPosition m_position;
            private string m_sessionId;
            internal ExecPoint(EntityKey obj, Guid part, int line, string sessionId)
            {
                this.m_object = obj;
                this.m_line = line;
                this.m_part = part;
                this.m_position = new TextPosition(line, 1);
                this.m_sessionId = sessionId;
            }
            public IPosition Position
            {
                get { return m_position; }
            }

            public int Line
            {
                get { return m_line; }
                // Keeps Position in step with Line; the position's column stays 1.
                internal set
                {
                    m_line = value;
                    m_position.Line = value;
                }

            }
            public EntityKey Object
            {
                get { return m_object; }
            }

            public Guid Part
            {
                get { return m_part; }
                internal set { m_part = value; }
            }

            public string SessionId
            {
                get { return m_sessionId; }
                set { m_sessionId = value; }
            }

        }
        internal void Reset()
        {
            m_execPath.Clear();
            OnStackChanged();
        }
        private void Add(Step step)
        {
            m_execPath.Push(new ExecPoint(step.ObjectKey, step.Part, step.LineNro, step.SessionId));
            OnStackChanged();
        }

        private void OnStackChanged()
        {
            if (StackChanged != null)
                StackChanged();
        }

        private void OnLineNumberChanged(int line)
        {
            if (LineNumberChanged != null)
                LineNumberChanged(line);
        }

    }
}
