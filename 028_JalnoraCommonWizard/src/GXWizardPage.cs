/*
 * Wizard page whose editors are generated by a PropertiesPanelBuilder from a data object and a
 * list of property names. The builder's value changes are raised again as this page's ValueChange
 * event, which Wizard uses to refresh the button states. Wizard sets Descriptor and then calls
 * Create. OnPageLeave and UpdateControls work as a pair, so the builder updates only when the page
 * is entered again after being left.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Common;

using Jalnora.Common.Controls;
using Jalnora.Common.Descriptors;
using Jalnora.Common.Controls.Descriptors;
using Crownwood.Magic.Forms;

namespace Jalnora.Common.Wizard
{
	public class GXWizardPage : WizardPage
	{
		private PropertiesPanelBuilder m_PanelBuilder;
        /// <summary>
        /// Set when the page is left, and cleared once UpdateControls has run the builder update.
        /// </summary>
        private bool m_pageLeaved;
		public event EventHandler ValueChange;

		void m_PanelBuilder_ValueChange(object sender, EventArgs e)
		{
			OnValueChanged();
		}

		private void OnValueChanged()
		{
			if (ValueChange != null)
				ValueChange(this, new EventArgs());
		}

		public GXWizardPage(object data, IEnumerable<string> properties, System.Windows.Forms.Control userControl)
		{
			m_PanelBuilder = new PropertiesPanelBuilder(this, data, properties, userControl);
			m_PanelBuilder.Configuration.PreferredControlLeft = 100;
			m_PanelBuilder.Configuration.LeftMargin = 30;
			m_PanelBuilder.ValueChange += new EventHandler(m_PanelBuilder_ValueChange);
		}

		public void RefreshControls()
		{
			if (m_PanelBuilder != null)
				m_PanelBuilder.RefreshControls();
		}

		public GXWizardPage()
		{

		}

		#region Properties

		public IWizardPageDescriptor Descriptor
		{
			get
			{
				return m_PanelBuilder.Descriptor as IWizardPageDescriptor;
			}
			set
			{
				m_PanelBuilder.Descriptor = value;
			}
		}

		#endregion

		#region Public Methods

		public void Create(Font defaFont)
		{
			m_PanelBuilder.Construct(defaFont);
		}

        public void UpdateControls()
        {
            if (m_pageLeaved)
            {
                m_PanelBuilder.Update();
                m_pageLeaved = false;
            }
        }

		public void OnPageLeave()
		{
            m_pageLeaved = true;
		}
		#endregion
	}
}
