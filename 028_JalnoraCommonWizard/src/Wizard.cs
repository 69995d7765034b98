/*
 * Runs a data-driven wizard dialog. SetObject takes the data and an IWizardDescriptor, and
 * InitWizard resets the page list to the descriptor's first page. Pages are built one at a time:
 * each Next click asks the descriptor for the following page and appends a GXWizardPage, while
 * Back removes the current page, so the page list matches the path taken. When no pages remain and
 * the descriptor asks for it, a GXSummaryPage of the collected values is appended, and a further
 * Next triggers Finish. RefreshStatus recomputes the button states when pages are added or removed
 * and on every value change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Crownwood.Magic.Controls;
using Crownwood.Magic.Forms;
using Crownwood.Magic.Collections;
using Jalnora.Common.Controls.Descriptors;
using Jalnora.Common.Controls;
using Jalnora.Common.Descriptors;
using Jalnora.Common.Wizard.Resources;

namespace Jalnora.Common.Wizard
{
	public class Wizard : WizardDialog
	{
		/// <summary>
		/// Object being edited; every descriptor query and every new page receives it.
		/// </summary>
		private object m_Data;
		private object m_currentData;
		private IWizardDescriptor m_wizardDescriptor;
		/// <summary>
		/// Descriptor of the page currently shown; RefreshStatus and the test button act on it.
		/// </summary>
		private IWizardPageDescriptor m_pageDescriptor;
		private GXWizardPage m_wizardPage;
		/// <summary>
		/// True while the summary page is the last page, so a second Next click finishes instead of
		/// adding another summary.
		/// </summary>
		private bool m_isSummary;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Created once and reused; InitWizard sets it up only when the descriptor asks for a
		/// custom button.
		/// </summary>
		private readonly Button m_customButton = new Button();

		public Wizard()
		{
			InitializeComponent();
		}

		public Wizard(IWizardObject wizardObj)
		{
			InitializeComponent();

			SetObject(wizardObj);
			
			// Docks the first control of the first child to fill the dialog, if both exist.
			if (Controls.Count >= 1) 
			{
				if (Controls[0].Controls.Count >= 1)
					Controls[0].Controls[0].Dock = DockStyle.Fill;
			}
		}

		private void InitWizard()
		{
			this.Text = "";

			// Restarting from FirstPage with an empty page list means a later SetObject discards
			// every page built for the previous object.
			m_pageDescriptor = m_wizardDescriptor.FirstPage;

			wizardControl.WizardPages.Clear();
			AddPage();

			// Ajustar controles y el tamaño de la ventana
			//
			wizardControl.Profile = WizardControl.Profiles.VisualStudio;
			wizardControl.AssignDefaultButton = false;

			// Removing the handler before adding it keeps a single subscription when InitWizard
			// runs again for a new object.
			wizardControl.NextClick -= 
				new System.ComponentModel.CancelEventHandler(wizardControl_NextClick);
			wizardControl.NextClick += 
				new System.ComponentModel.CancelEventHandler(wizardControl_NextClick);
			wizardControl.BackClick -= 
				new System.ComponentModel.CancelEventHandler(wizardControl_BackClick);
			wizardControl.BackClick += 
				new System.ComponentModel.CancelEventHandler(wizardControl_BackClick);

			// Cambios en los botones (Finish, Cancel)
			//
			wizardControl.CancelButton.DialogResult = DialogResult.Cancel;

			// Crear y alinear atras a la izquierda el botón custom, hay que 
			// buscar los values del Top y Left de modo de no superponerse con otros.
			//
			if (m_wizardDescriptor.CustomButtonVisible)
			{
				// Valores por default
				//
				m_customButton.Left = 10;
				m_customButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

				m_customButton.Text = m_wizardDescriptor.CustomButtonText;

				// Medir texto del control
				//
				using (Graphics g = m_customButton.CreateGraphics())
				{
					// Width is the measured text width plus 10 pixels; for example, text measuring
					// 60.4 becomes 60 + 10 = 70.
					m_customButton.Width = (int)g.MeasureString(m_customButton.Text, m_customButton.Font).Width + 10;
				}
				m_customButton.Top = 14;

				// Buscar el panel de la parte inferior que contiene los
				// botones de la wizard: el boton Cancel
				Panel panelBottom = wizardControl.Controls["_panelBottom"] as Panel;
				if (panelBottom != null)
				{
					Button buttonCancel = panelBottom.Controls["_buttonCancel"] as Button;
					if (buttonCancel != null)
					{
						// Ajustar valores izquierda y alineacion de acuerdo
						// al boton cancel
						m_customButton.Left = buttonCancel.Left - 10 - m_customButton.Width;
						m_customButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
					}
				}

				wizardControl.TrailerPanel.Controls.Add(m_customButton);
				m_customButton.Click += new EventHandler(m_customButton_Click);
			}
		}	

		private void m_customButton_Click(object sender, EventArgs e)
		{
			// Ojo, no se puede pasar el DialogResult por el control wizard
			//
			this.DialogResult = m_wizardDescriptor.CustomButtonDialogResult;

			// A None result from the descriptor keeps the dialog open.
			if (this.DialogResult != DialogResult.None)
				Close();
		}

		private void wizardControl_BackClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Dont need to traverse wizard pages to get back to the last one
			int lastpage = wizardControl.SelectedIndex;

			// The current page is discarded rather than kept, so going Next again rebuilds it from
			// the descriptor; for example, at index 3, page 3 is removed and page 2 is selected.
			// The cast holds because only the last page can be the summary.
			wizardControl.WizardPages.RemoveAt(lastpage);
			m_wizardPage = (GXWizardPage)wizardControl.WizardPages[lastpage - 1];

			wizardControl.SelectedIndex = lastpage - 1;

			m_pageDescriptor = m_wizardPage.Descriptor;
			m_currentData = m_Data;
			m_isSummary = false;

			// Cancelling stops the wizard control's own back navigation, since the selection is
			// already set above.
			e.Cancel = true;

			RefreshStatus();
		}

		private void wizardControl_NextClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// HasMorePages and NextPage see the current data, so the page sequence can depend on
			// values entered on earlier pages.
			if (m_wizardDescriptor.HasMorePages(m_pageDescriptor, m_Data))
			{
				// Agregar otra página con el descriptor x
				//
				m_pageDescriptor = m_wizardDescriptor.NextPage(m_pageDescriptor, m_Data);
				AddPage();
				m_isSummary = false;
			}
			else if(m_wizardDescriptor.ShowSummaryPage)
			{
				// Mostrar pagina SummaryPage
				//
				if (!m_isSummary)
				{
					// The summary is built from the pages present now, before it is added, so it
					// never lists itself.
					wizardControl.WizardPages.Add(new GXSummaryPage(wizardControl.WizardPages, m_wizardDescriptor.Title));
					//mostrar boton deshabilitado de nextbutton y habilitado de finishbutton
					wizardControl.EnableNextButton = WizardControl.Status.Disable;
					wizardControl.EnableFinishButton = WizardControl.Status.Enable;
					m_customButton.Visible = false;
					wizardControl.Title = m_wizardDescriptor.Title;
					m_isSummary = true;
				}
				else
				{
					// Next on the summary page acts as Finish.
					wizardControl.OnFinishClick(EventArgs.Empty);
				}
			}
		}

		private void AddPage()
		{
			m_currentData = m_Data;

			// Each page gets a new GXWizardPage built from the descriptor's property list and
			// optional custom control.
			m_wizardPage = new GXWizardPage(m_currentData, m_pageDescriptor.PropertiesToEdit, m_pageDescriptor.GetCustomControl());
			m_wizardPage.Descriptor = m_pageDescriptor;
			m_wizardPage.Create(wizardControl.TabControl.Font);

			m_wizardPage.ValueChange += new EventHandler(page_ValueChange);

			m_wizardPage.CaptionTitle = m_wizardDescriptor.Title;
			wizardControl.Title = m_wizardDescriptor.Title;

			m_wizardPage.SubTitle = m_pageDescriptor.Title;

			if (m_pageDescriptor.ShowTestButton())
			{
				wizardControl.ShowTestButton = WizardControl.Status.Enable;
				wizardControl.EnableTestButton = WizardControl.Status.Enable;

				// Removing the handler before adding it keeps one TestClick subscription across
				// all pages that show the test button.
				wizardControl.TestClick -= new EventHandler(wizardControl_TestClick);
				wizardControl.TestClick += new EventHandler(wizardControl_TestClick);
			}

			wizardControl.WizardPages.Add(m_wizardPage);

			RefreshStatus();
		}

		private void wizardControl_TestClick(object sender, EventArgs e)
		{
			if (m_pageDescriptor != null)
			{
				if (m_pageDescriptor.ShowTestButton())
				{
					// The descriptor's test action runs first, then the page's controls are
					// refreshed.
					m_pageDescriptor.TestAction();
					m_wizardPage.RefreshControls();
				}
			}
		}

		private void page_ValueChange(object sender, EventArgs e)
		{
			RefreshStatus();
		}

		private void RefreshStatus()
		{
			// Both flags come from the current page descriptor and the shared data, so any editor
			// change re-evaluates them.
			bool continue_enable = m_pageDescriptor.CanContinue(m_Data);
			bool finish_enable = m_pageDescriptor.CanFinish(m_Data);

			wizardControl.EnableNextButton = continue_enable ? Crownwood.Magic.Controls.WizardControl.Status.Enable : Crownwood.Magic.Controls.WizardControl.Status.Disable;
			wizardControl.EnableFinishButton  = finish_enable ? Crownwood.Magic.Controls.WizardControl.Status.Enable : Crownwood.Magic.Controls.WizardControl.Status.Disable;
            IWizardPageDescriptor2 descriptor = m_pageDescriptor as IWizardPageDescriptor2;
            if (descriptor != null)
            {
                wizardControl.ShowBackButton = GetStatus(descriptor.ShowBack);
                wizardControl.ShowNextButton = GetStatus(descriptor.ShowNext);
                wizardControl.ButtonNextText = descriptor.NextCaption;
                wizardControl.ShowFinishButton = GetStatus(descriptor.ShowFinish);
                wizardControl.ButtonFinishText = descriptor.FinishCaption;
                wizardControl.ButtonTestText = descriptor.TestCaption;
            }
            else
            {
                // Descriptors without IWizardPageDescriptor2 get visible Next and Finish buttons
                // with default captions. Back visibility is left as it was.
                wizardControl.ShowNextButton = WizardControl.Status.Enable;
                wizardControl.ButtonNextText = Messages.Next;
                wizardControl.ShowFinishButton = WizardControl.Status.Enable;
                wizardControl.ButtonFinishText = Messages.Finish;
                wizardControl.ButtonTestText = Messages.EditConnection;
            }

            Form form = wizardControl.FindForm();
            if (form != null)
            {
                // Enter triggers Finish when it is enabled, otherwise Next.
                form.AcceptButton = finish_enable ? wizardControl.FinishButton : (IButtonControl)wizardControl.NextButton;
                form.CancelButton = wizardControl.CancelButton;
            }

			// The descriptor-level CustomButtonVisible only decides whether the button is created;
			// this per-page call decides whether it shows.
			m_customButton.Visible = m_pageDescriptor.CustomButtonVisible(m_Data);
		}

		/// <summary>
		/// Maps true to Enable, false to Disable and null to Hidden.
		/// </summary>
		private static WizardControl.Status GetStatus(bool? state)
		{
			if (state == true)
			{
				return WizardControl.Status.Enable;
			}
			else if (state == false)
			{
				return WizardControl.Status.Disable;
			}
			return WizardControl.Status.Hidden;
		}

		private void OnObjectChange()
		{
			InitWizard();
		}

		#region Events
		protected override void OnWizardPageEnter(WizardPage wp, WizardControl wc)
		{
            // UpdateControls runs the builder update only if the page was left earlier, so a
            // revisited page is updated while a first visit is not.
            if (wp is GXWizardPage)
			{
                GXWizardPage page = (GXWizardPage)wp;
				page.UpdateControls();
            }

			Control ctrl = wizardControl.ActiveControl;
			if (ctrl != null)
			{
				Control wizPage = ctrl.Parent.Parent; // No apunta a la wiz page correcta
				// When focus is still on a control of another page, the first visible non-Label
				// control of the entered page takes focus.
				if (wizPage is WizardPage && wizPage != wp)
				{
					foreach(Control page_ctrl in wp.Controls)
					{
						if (!(page_ctrl is Label) && page_ctrl.Visible)
						{
							page_ctrl.Focus();
							break;
						}
					}
				}
            }
        }

		protected override void OnWizardPageLeave(WizardPage wp, WizardControl wc)
		{
			// Marks the page so that its next OnWizardPageEnter runs the builder update.
			if (wp is GXWizardPage)
			{
				((GXWizardPage)wp).OnPageLeave();
			}
		}

		#endregion

		#region Public Methods

		public void SetObject(IWizardObject wizardObj)
		{
			// Data and descriptor come from separate members of the wrapper.
			this.m_Data = wizardObj.Data;
			this.m_wizardDescriptor = wizardObj.WizardDescriptor;

			OnObjectChange();
		}

		public void SetObject(object data)
		{
			// An object that is its own descriptor serves as both data and descriptor.
			if (data is IWizardDescriptor)
			{
				this.m_Data = data;
				this.m_wizardDescriptor = (IWizardDescriptor)data;

				OnObjectChange();
			}
			else
			{
				// Otherwise the descriptor comes from a WizardDescriptorAttribute on the data's
				// class; if there is none and no descriptor remains from an earlier call, an
				// ArgumentException is thrown.
				object[] WizardDescriptorAttribute = data.GetType().GetCustomAttributes(typeof(WizardDescriptorAttribute), false);
				if (WizardDescriptorAttribute.Length > 0)
				{
					WizardDescriptorAttribute descriptor = (WizardDescriptorAttribute)WizardDescriptorAttribute[0];
					this.m_wizardDescriptor = descriptor.WizardDescriptor;
				}

				if (m_wizardDescriptor == null)
					throw new ArgumentException("The object must implement the interface IWizardDescriptor or have a the WizardDescriptor attribute");

				this.m_Data = data;

				OnObjectChange();
			}

		}

		#endregion

		#region mit stuff

		// Container para componentes
		protected override void Dispose(bool disposing)
		{
			// Only the designer components container is disposed here, and only on explicit
			// disposal.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard));
			this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.Picture = ((System.Drawing.Image)(resources.GetObject("wizardControl.Picture")));
            resources.ApplyResources(this.wizardControl, "wizardControl");
			// 
			// Wizard
			// 
            resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "Wizard";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
