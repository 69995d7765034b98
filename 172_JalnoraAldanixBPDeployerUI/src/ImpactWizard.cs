/*
 * A WinForms wizard of five pages that share one panel. ShowPage swaps the panel's content and
 * sets what Next does (m_NextAction), and NextButton_Click acts on that value. Page 0 takes the
 * path, pages 1 and 2 edit the config and its connection settings in the same PropertyGrid, page 3
 * deploys and page 4 reports success. Deployment runs on a background thread, and its output lines
 * and reorganization question are marshalled to the UI thread. While m_Deployer is non-null a
 * deployment is in flight, and the Close button then cancels it instead of closing the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Jalnora.Aldanix.BPDeployer.UI.Resources;

namespace Jalnora.Aldanix.BPDeployer.UI
{
	/// <summary>
	/// The deployer's wizard (the path without -nogui): select the .deploy file, review the general
	/// and the platform specific settings, then deploy, showing the deployer's output lines.
	/// Settings edited here stay in the config, which Main saves when the form closes.
	/// </summary>
	internal class ImpactWizard : Form
	{
		private readonly BL.BPDeployConfig m_Config;
		private readonly Label m_Title = new Label();
		private readonly Label m_Description = new Label();
		private readonly Panel m_PagePanel = new Panel();
		private readonly Button m_NextButton = new Button();
		private readonly Button m_CloseButton = new Button();
		private readonly TextBox m_PathBox = new TextBox();
		private readonly PropertyGrid m_SettingsGrid = new PropertyGrid();
		private readonly TextBox m_Output = new TextBox();
		/// <summary>
		/// Set by StartDeploy and cleared when the worker posts its result; CloseButton_Click reads
		/// it to tell a running deployment from an idle wizard.
		/// </summary>
		private BL.PlatformSpecificDeployer m_Deployer;
		/// <summary>
		/// The index of the page shown; Next moves to m_Page + 1, and there is no way back.
		/// </summary>
		private int m_Page;
		private NextActionType m_NextAction = NextActionType.NextPage;

		public ImpactWizard(BL.BPDeployConfig config)
		{
			m_Config = config;

			Text = Messages.GXDeployerToolDesc;
			ClientSize = new Size(560, 400);
			m_Title.SetBounds(10, 8, 540, 22);
			m_Title.Font = new Font(Font, FontStyle.Bold);
			m_Description.SetBounds(10, 32, 540, 20);
			m_PagePanel.SetBounds(10, 58, 540, 290);
			m_NextButton.SetBounds(360, 362, 90, 26);
			m_CloseButton.SetBounds(460, 362, 90, 26);
			m_CloseButton.Text = Messages.Close;
			m_PathBox.Dock = DockStyle.Top;
			// Prefilled from the config, and read back only when the user leaves page 0.
			m_PathBox.Text = config.ExportPath;
			m_SettingsGrid.Dock = DockStyle.Fill;
			m_Output.Dock = DockStyle.Fill;
			m_Output.Multiline = true;
			m_Output.ReadOnly = true;
			m_Output.ScrollBars = ScrollBars.Both;
			// Only these five controls sit on the form itself; ShowPage adds the path box, the
			// grid and the output box to m_PagePanel.
			Controls.AddRange(new Control[] { m_Title, m_Description, m_PagePanel, m_NextButton, m_CloseButton });

			m_NextButton.Click += NextButton_Click;
			m_CloseButton.Click += CloseButton_Click;
			ShowPage(0);
		}

		private void ShowPage(int page)
		{
			m_Page = page;
			// Clear detaches without disposing, so the same path box, grid and output box can be
			// added again on later pages.
			m_PagePanel.Controls.Clear();
			m_NextButton.Text = Messages.Next;
			// These defaults are reset on every page, so only pages 3 and later override the
			// button's text and action.
			m_NextAction = NextActionType.NextPage;

			switch (page)
			{
				case 0:
					SetPageTexts(Messages.PageTitleSelectDeploy, Messages.PageDescSelectDeploy);
					m_PagePanel.Controls.Add(m_PathBox);
					break;
				case 1:
					SetPageTexts(Messages.PageTitleGralSettings, Messages.PageDescGralSettings);
					// The same grid serves pages 1 and 2; changing SelectedObject switches what it
					// edits, and edits go straight into the config objects.
					m_SettingsGrid.SelectedObject = m_Config;
					m_PagePanel.Controls.Add(m_SettingsGrid);
					break;
				case 2:
					SetPageTexts(Messages.PageTitlePlatformSpecificSettings, Messages.PageDescPlatformSpecificSettings);
					m_SettingsGrid.SelectedObject = m_Config.ConnectionConfig;
					m_PagePanel.Controls.Add(m_SettingsGrid);
					break;
				case 3:
					SetPageTexts(Messages.PageTitleDeploy, Messages.PageDescDeploy);
					m_PagePanel.Controls.Add(m_Output);
					m_NextButton.Text = Messages.Deploy;
					m_NextAction = NextActionType.Deploy;
					break;
				// Any page past 3, which in practice is page 4, reached only after a successful
				// deploy.
				default:
					SetPageTexts(Messages.PageTitleDeploySucess, Messages.PageDescDeploySucess);
					m_PagePanel.Controls.Add(m_Output);
					m_NextButton.Text = Messages.Close;
					m_NextAction = NextActionType.Finish;
					break;
			}
		}

		private void SetPageTexts(string title, string description)
		{
			m_Title.Text = title;
			m_Description.Text = description;
		}

		private void NextButton_Click(object sender, EventArgs e)
		{
			switch (m_NextAction)
			{
				case NextActionType.NextPage:
					// Only page 0 is validated. An existing file or an existing directory both
					// pass, so a folder path is accepted as well.
					if (m_Page == 0)
					{
						m_Config.ExportPath = m_PathBox.Text;
						if (!File.Exists(m_Config.ExportPath) && !Directory.Exists(m_Config.ExportPath))
						{
							MessageBox.Show(this, string.Format(Messages.FileDoesNotExist, m_Config.ExportPath), Text);
							return;
						}
					}
					ShowPage(m_Page + 1);
					break;
				case NextActionType.Deploy:
					StartDeploy();
					break;
				case NextActionType.Finish:
					Close();
					break;
			}
		}

		private void StartDeploy()
		{
			try
			{
				int dbmsType;
				string dbmsVersion;
				// Besides picking the deployer, GetDeployer reads the DBMS type and version from
				// the deploy file; they are copied into the connection settings before Deploy
				// runs.
				BL.DeployerFactory.GetDeployer(m_Config.ExportPath, out m_Deployer, out dbmsType, out dbmsVersion);
				m_Config.ConnectionConfig.DbmsType = dbmsType;
				m_Config.ConnectionConfig.DbmsVersion = dbmsVersion;
			}
			catch (BL.InvalidDeployFileException)
			{
				// An invalid file only writes an error line, and the wizard stays on page 3 with
				// Next enabled.
				AppendLine(Messages.ErrorPrefix + " : " + string.Format(Messages.InvalidDeployFile, m_Config.ExportPath));
				return;
			}

			// OutputLine is raised on the worker thread, so each line is posted to the UI thread
			// with BeginInvoke, which does not make the worker wait.
			m_Deployer.OutputLine += args => BeginInvoke((Action)(() => AppendLine(args.Line)));
			m_Deployer.BeforeReorganization += Deployer_BeforeReorganization;
			// Disabled so that a second Deploy cannot start while this one runs.
			m_NextButton.Enabled = false;

			Thread thread = new Thread(() =>
			{
				bool success = m_Deployer.Deploy(m_Config);
				// The result is posted back to the UI thread. On failure the wizard stays on page
				// 3 with Next enabled so the deploy can be retried, and clearing m_Deployer lets
				// Close close the form again.
				BeginInvoke((Action)(() =>
				{
					AppendLine(success ? Messages.Success : Messages.Failed);
					m_NextButton.Enabled = true;
					m_Deployer = null;
					if (success)
						ShowPage(4);
				}));
			});
			// As a background thread it does not keep the process alive once the form and the
			// application end.
			thread.IsBackground = true;
			thread.Start();
		}

		private void Deployer_BeforeReorganization(BL.ReorganizationCancelEventArgs args)
		{
			string message = args.CreateTables
				? Messages.CreateTablesNeeded + Environment.NewLine + Messages.CreateTablesNeededConfirm
				: Messages.ReorgNeeded + Environment.NewLine + Messages.ReorgNeededConfirm;
			// Invoke, unlike BeginInvoke, blocks the worker until the user answers, because the
			// answer must be in args.Cancel before the handler returns. Any answer other than Yes
			// cancels.
			DialogResult answer = (DialogResult)Invoke((Func<DialogResult>)(() => MessageBox.Show(this, message, Text, MessageBoxButtons.YesNo)));
			args.Cancel = answer != DialogResult.Yes;
		}

		private void AppendLine(string line)
		{
			m_Output.AppendText(line + Environment.NewLine);
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			// While a deployment runs, Close only asks and then cancels it; the form stays open
			// until the worker posts its result.
			if (m_Deployer != null)
			{
				if (MessageBox.Show(this, Messages.CancelDeploy, Messages.CancelDeployConfirm, MessageBoxButtons.YesNo) != DialogResult.Yes)
					return;
				m_Deployer.Cancel();
				AppendLine(Messages.OperationCanceledByUser);
				return;
			}
			Close();
		}
	}
}
