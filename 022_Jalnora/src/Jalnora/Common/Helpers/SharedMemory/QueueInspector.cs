/*
 * A Windows Forms window that shows the contents of a send queue and a receive SHMQueue in two
 * list boxes and lets the user pause either one. NewInspector keeps one window per queue
 * identifier, each on its own background thread with its own message loop; a later call with the
 * same identifier just points the open window at the new queues. Refreshes come from the Timer
 * once enabled, or from Update Now, reading InternalGetQueue, or InternalGetQueueEx while that
 * side is frozen. Freezing stores the mutex from the queue's InspectorAccessDequeue property, and
 * unfreezing releases and closes it, so the frozen flag and the stored mutex must change together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using Jalnora.Common.Helpers.Threading;
using System.Linq;

namespace Jalnora.Common.Helpers.SharedMemory
{
    public partial class QueueInspector : Form
    {
        private SHMQueue SendQueue;
        private SHMQueue RecvQueue;
        private bool EnableInspector;
        private int updateCount = 0;
        private int SendCount = 0;
        private int RecvCount = 0;
        private bool FrozenSend = false;
        private bool FrozenRecv = false;

        private Jalnora.Common.Helpers.Threading.IdentitylessMutex MutexSend;
        private Jalnora.Common.Helpers.Threading.IdentitylessMutex MutexRecv;

        /// <summary>
        /// One inspector window per queue identifier. A later NewInspector call with the same
        /// identifier reuses the open window instead of opening another; closing the window
        /// removes its entry, so the next call opens a new one.
        /// </summary>
        static IDictionary<string, QueueInspector> QueueInspectors = new Dictionary<string,QueueInspector>();
        /// <summary>
        /// Guards QueueInspectors; the FormClosed handler takes it to remove an entry, while the
        /// window's thread adds its entry as NewInspector holds the lock and waits.
        /// </summary>
        static readonly object InspectorsLock = new object();

		public QueueInspector(string QueueIdentifier, SHMQueue SendQueue, SHMQueue RecvQueue)
		{
            this.SendQueue = SendQueue;
            this.RecvQueue = RecvQueue;
			InitializeComponent();
			this.Text = "QueueInspector: " + QueueIdentifier;
		}

		public static void NewInspector(string QueueIdentifier, SHMQueue SendQueue, SHMQueue RecvQueue)
		{
			lock (InspectorsLock)
			{
			if (!QueueInspectors.ContainsKey(QueueIdentifier))
			{
				// The caller blocks on this event until the new thread has created the form and
				// added it, so the entry exists before the lock is released and a concurrent call
				// cannot start a second window.
				ManualResetEvent added = new ManualResetEvent(false);
				ThreadStart action = delegate
				{
                    QueueInspector Inspector = new QueueInspector(QueueIdentifier, SendQueue, RecvQueue);

					QueueInspectors.Add(QueueIdentifier, Inspector);
					added.Set();

					Inspector.FormClosed += delegate
					{
						lock (InspectorsLock)
							QueueInspectors.Remove(QueueIdentifier);
					};

                    Inspector.Show();

                    // Application.Run gives this thread its own message loop, which lasts until
                    // the form closes; IsBackground means the thread does not keep the process
                    // alive.
                    Application.Run(Inspector);
				};

				new Thread(action) { Name = "QueueInspector-" + QueueIdentifier, IsBackground = true }.Start();
				added.WaitOne();
				added.Close();
			}
			else
			{
				QueueInspector Inspector = QueueInspectors[QueueIdentifier];

				Inspector.SendQueue = SendQueue;
                Inspector.RecvQueue = RecvQueue;
                
				// With AutoFreeze checked, reusing a window freezes both sides; FreezeUnfreeze
				// uses BeginInvoke because this runs on the caller's thread, not the window's.
				if (Inspector.chkAutoFreeze.Checked)
                    Inspector.FreezeUnfreeze(true);
			}
			}
		}

		private void btnEnable_Click(Object sender, EventArgs e)
		{
			EnableInspector = !EnableInspector;
			Timer.Enabled = EnableInspector;
			btnEnable.Text = EnableInspector ? "Disable" : "Enable";

            // Enabling resets the update counter and refreshes at once instead of waiting for the
            // first 4-second tick.
            if (EnableInspector)
            {
                updateCount = 0;
                UpdateListBoxes();
            }
		}

        private void Timer_Tick(Object sender, EventArgs e)
        {
            UpdateListBoxes();
        }

        private void UpdateListBoxes()
        {
            if (!FrozenSend)
                SendCount = updateListBox(SendQueueListBox, SendQueue.InternalGetQueue());
            else
                SendCount = updateListBox(SendQueueListBox, SendQueue.InternalGetQueueEx());

            if (!FrozenRecv)
                RecvCount = updateListBox(RecvQueueListBox, RecvQueue.InternalGetQueue());
            else
                RecvCount = updateListBox(RecvQueueListBox, RecvQueue.InternalGetQueueEx());

            label1.Text = "Update # " + (++updateCount) + "   -  Send: " + SendCount + " - Recv: " + RecvCount;
        }

        private int updateListBox(ListBox L, System.Collections.Queue Q)
        {
            L.BeginUpdate();

            // The selected index is kept across the rebuild and clamped to the new last item; an
            // empty list gives -1, which clears the selection.
            int prevIndex = L.SelectedIndex;
            L.Items.Clear();
            
            foreach (Object obj in Q)
                if (obj is int[])
                {
                    int[] array = obj as int[];
                    // Integer arrays are shown as text; Aggregate starts from "{", so {1, 2} is
                    // shown as "{, 1, 2 }".
                    L.Items.Add(array.Aggregate("{", (result, value) => result + ", " + value) + " }");
                }
                else
                    L.Items.Add(obj);
            
            if (prevIndex >= L.Items.Count)
                prevIndex = L.Items.Count - 1;

            L.SelectedIndex = prevIndex; 
            L.EndUpdate();

            return L.Items.Count; 
        }

        protected void FreezeUnfreeze(bool freeze)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate() { FreezeUnfreeze(freeze); }), null);
                return;
            }

            // The button handlers toggle their flag, so each is called only for a side not already
            // in the requested state; the lists are then refreshed.
            if (FrozenSend != freeze)
                btnFreezeSend_Click(this, null);
            if (FrozenRecv != freeze)
                btnFreezeRecv_Click(this, null);

            btnUpdateNow_Click(this, null);
        }

        private void btnFreezeSend_Click(object sender, EventArgs e)
        {
            FrozenSend = !FrozenSend;
            FreezeUnfreeze(btnFreezeSend, SendQueue, FrozenSend, false, ref MutexSend);
        }

        private void btnFreezeRecv_Click(object sender, EventArgs e)
        {
            FrozenRecv = !FrozenRecv;
            FreezeUnfreeze(btnFreezeRecv, RecvQueue, FrozenRecv, false, ref MutexRecv);
        }

        /// <summary>
        /// freezeEnqueue chooses between the two inspector mutexes; both callers pass false, so the
        /// dequeue mutex is the one stored.
        /// </summary>
        private void FreezeUnfreeze(Button btn, SHMQueue Queue, bool freeze, bool freezeEnqueue, ref IdentitylessMutex Mutex)
        {
            if (freeze)
            {
                if (freezeEnqueue)
                    Mutex = Queue.InspectorAccessEnqueue;
                else
                    Mutex = Queue.InspectorAccessDequeue;
                btn.Text = "Unfreeze";
            }
            else
            {
                // Unfreezing needs the mutex stored by the matching freeze, which is released,
                // closed and cleared here.
                Mutex.ReleaseMutex();
                Mutex.Close();
                Mutex = null;                
                btn.Text = "Freeze";
            }
        }

        private void btnUpdateNow_Click(object sender, EventArgs e)
        {
            UpdateListBoxes();
        }

        private void btnOneMsgSend_Click(object sender, EventArgs e)
        {
            // The send side is toggled, the lists are refreshed after 15 ms, and the side is
            // toggled back; starting from unfrozen, the snapshot is taken while frozen.
            btnFreezeSend_Click(sender, e);// Stop reading outgoing queue

            Thread.Sleep(15);
            UpdateListBoxes();

            btnFreezeSend_Click(sender, e);
        }

        private void btnOneMsgRecv_Click(object sender, EventArgs e)
        {
            // The same toggle, refresh and toggle sequence as for the send side, applied to the
            // receive queue.
            btnFreezeRecv_Click(sender, e);// Stop reading incoming queue

            Thread.Sleep(15);
            UpdateListBoxes();

            btnFreezeRecv_Click(sender, e);
        }
    }
}
