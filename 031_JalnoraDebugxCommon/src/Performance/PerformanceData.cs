/*
 * Turns a recorded message collection into per-object performance figures. The first pass of Load
 * parses every message into a Step and derives each message's duration. The second pass aggregates
 * lines, call links, distinct-session hits and total time into ObjectDataSlot instances. Finally
 * each object's share of all self time is computed. Only coverage and performance steps
 * contribute; other messages are parsed and counted for progress but otherwise ignored.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Framework;
using Jalnora.Common.Progress;

namespace Jalnora.Debugx.Common.Performance
{
    public class PerformanceData: IProgressListener
    {
        private Dictionary<EntityKey, ObjectDataSlot> m_objects;
        private TimeSpan m_totalTime;

		private List<string> m_sessionKeys;

        public TimeSpan TotalTime
        {
            get { return m_totalTime; }
        }

        public IEnumerable<ObjectDataSlot> Objects
        {
            get {

                foreach (ObjectDataSlot ds in m_objects.Values)
                {
                    yield return ds;
                }
            }
        }

        internal void Load(MessageCollection messages, IProgressListener progress)
        {
            m_objects = new  Dictionary<EntityKey, ObjectDataSlot>();
            m_totalTime = new TimeSpan(0);

			m_sessionKeys = new List<string>();
			
			// With no listener given, the instance acts as its own listener, whose setters do
			// nothing. Progress spans both passes, hence twice the message count.
			if (progress == null)
            {
                progress = this;
            }
            progress.Total = messages.Count * 2;
            progress.Current = 0;
            int count = 0;

			Dictionary<EntityKey, PerformanceMessage> last = new Dictionary<EntityKey, PerformanceMessage>();
            foreach (PerformanceMessage msg in messages)
			{
                // An exception from GetStep in this pass is not caught and ends Load.
                msg.Step = MessageHelper.GetStep(msg.String);
                if (msg.Step.Type == Step.StepType.Coverage ||
					msg.Step.Type == Step.StepType.Performance)
				{
					if (last.ContainsKey(msg.Step.ObjectKey))
                    {
                        // A message's duration is the time until the next coverage or performance
                        // message of the same object, for example 15 ms for messages at 10 ms and
                        // 25 ms. The last message of each object keeps a zero duration.
                        last[msg.Step.ObjectKey].Duration = msg.Timestamp - last[msg.Step.ObjectKey].Timestamp;
                    }
                    last[msg.Step.ObjectKey] = msg;
                }
                progress.Current = ++count;
            }
            last.Clear();

            ObjectDataSlot oldSlot = null;
			foreach (PerformanceMessage msg in messages)
			{
                try
                {
                    Step step = msg.Step;

                    if (step.Type == Step.StepType.Coverage ||
                        step.Type == Step.StepType.Performance)
                    {
                        ObjectDataSlot slot;
                        if (!m_objects.ContainsKey(step.ObjectKey))
                        {
                            slot = new ObjectDataSlot(step.ObjectKey);
                            m_objects[step.ObjectKey] = slot;
                        }
                        else
                        {
                            slot = m_objects[step.ObjectKey];
                        }

                        // A Call step links its object to the object of the next coverage or
                        // performance step. After a Call in A and then a step in B, A.Called[B]
                        // and B.Callers[A] each grow by one.
                        if (oldSlot != null)
                        {
                            oldSlot.AddCall(slot.Object);
                            slot.AddCaller(oldSlot.Object);
                            oldSlot = null;
                        }
                        if (step.Cmd == CommandType.Call)
                        {
                            oldSlot = slot;
                        }
                        else
                        {
                            oldSlot = null;
                        }
                        slot.AddLine(step.LineNro, msg.Duration, step.Cmd);
                        m_totalTime = m_totalTime.Add(msg.Duration);

                        //TAKES FIRST HIT STEP MESSAGE BECAUSE ARE MULTIPLE HITS FOR LOADS
                        string xKey = string.Format("{0}_{1}", step.ObjectKey.ToString(), step.SessionId);
                        // Hits counts distinct sessions per object within this Load.
                        if (!m_sessionKeys.Contains(xKey))
                        {
                            m_sessionKeys.Add(xKey);
                            slot.Hits++;
                        }

                    }
                }
                catch 
                {
                }
                finally
                {
                    // Progress advances even when a step fails, so a completed Load ends with
                    // Current equal to Total.
                    progress.Current = ++count;
                }
                    
			}

            // Percents must be calculated once the slot analysis has finished

            { // scoping
                // Percent is each object's self time over the sum of all self times; for example,
                // 30 ms and 10 ms give 75 and 25.
                double totalTotalMilliseconds = 0;
                foreach (ObjectDataSlot slot in this.Objects)
                {
                    totalTotalMilliseconds += slot.TotalWithoutChildren.TotalMilliseconds;
                }
                foreach (ObjectDataSlot slot in this.Objects)
                {
                    // If every self time is zero, the divisor is zero and the percent is zero.
                    slot.Percent = totalTotalMilliseconds == 0 ? 0m : (decimal)slot.TotalWithoutChildren.TotalMilliseconds * 100 / (decimal)totalTotalMilliseconds;
                }
            } // scoping
            
        }

        int IProgressListener.Total
        {
            set { }
        }

        int IProgressListener.Current
        {
            set {  }
        }
    }
}
