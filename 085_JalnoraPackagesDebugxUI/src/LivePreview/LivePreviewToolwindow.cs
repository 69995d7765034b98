/*
 * Shows one docked cell per remote device subscribed to the debug session, plus the session's
 * endpoint and TCP port. The constructor fills in the endpoint text, subscribes to the session's
 * client-list change event and builds the first list, and each later change reruns the same
 * refresh. Cells are kept by device id, so a refresh clears the connected flag on every known
 * cell, then reconfigures existing cells or adds new ones for the current subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.FrameworkDE;
using Jalnora.Common.Helpers.Threading;
using Jalnora.Debugx.Common;
using Jalnora.Packages.Debugx.UI.Resources;

namespace Jalnora.Packages.Debugx.UI.LivePreview
{
	[Guid("0AA78D49-4FA6-4943-A384-5BF7C8E217D9")]
    public partial class LivePreviewToolwindow : AbstractToolWindow
	{
		/// <summary>
		/// Keyed by subscription device id; no entry is ever removed here, so a device that drops
		/// out keeps its cell, flagged only as not connected.
		/// </summary>
		Dictionary<string, DeviceCellControl> m_devices = new Dictionary<string, DeviceCellControl>();       
               
		public LivePreviewToolwindow()
		{
		  //
		   // Required for Windows Form Designer support
		   //
			InitializeComponent();
            lblendpoint.Text = string.Format("{0}:{1}", Session.Instance.EndPoint, Session.Instance.TcpPort);
            Session.Instance.RemoteClientListChanged += new EventHandler(RemoteClientListChanged);
            RefreshDevices();
		}

        void RemoteClientListChanged(object sender, EventArgs e)
        {
            RefreshDevices();
        }

    

        void RefreshDevices()
        {
            // The list-changed event may fire off the UI thread; the call is re-posted through the
            // environment, and the off-thread call returns without touching controls.
            if (UIServices.Environment.InvokeRequired)
            {
                UIServices.Environment.Invoke(new RefreshDevicesDelegate(RefreshDevices));
                return;
            }
            this.SuspendLayout();
            // Clears the flag on every known cell before the current subscriptions are applied.
            foreach (DeviceCellControl cell in m_devices.Values)
            {
                cell.Connected = false;
            }
            foreach (Session.RemoteSubscription subscription in Session.Instance.GetCurrentSubscriptions())
            {
                if (m_devices.ContainsKey(subscription.DeviceId))
                {
                    m_devices[subscription.DeviceId].SetupWithSubscription(subscription);
                }
                else
                {
                    AddDevice(subscription);
                }
            }
            this.ResumeLayout(true);
        }



        public new static Guid Id
		{
			get	{ return typeof(LivePreviewToolwindow).GUID; }
		}			

        public override bool ShowInViewMenu
        {
            get
            {
                return false;
            }
        }

        public override Icon Icon
        {
            get
            {
                return Resources.Resources.AddWatchIcon;
            }
        }

        private delegate void RefreshDevicesDelegate();

        private void AddDevice(Session.RemoteSubscription subscription)
        {
            DeviceCellControl cell = new DeviceCellControl();     
            cell.SetupWithSubscription(subscription);
            cell.Dock = DockStyle.Top;
            panel1.Controls.Add(cell);
            // Adding the same device id twice would throw, which the ContainsKey check in
            // RefreshDevices avoids.
            m_devices.Add(subscription.DeviceId, cell);
        }
      
    }

}
