/*
 * Shows a fixed-size dialog of eight text boxes for a connection's settings. They are filled from
 * the settings catalog file or, when that gives nothing, from SAPConnectionManager.Instance().
 * Nothing changes until OK: its click handler copies the boxes into the manager, writes the
 * catalog file and reinitializes the connection. Cancel, or Escape, leaves the manager untouched.
 */
using System.Windows.Forms;
using Jalnora.Common.Helpers.Settings;
using Jalnora.EldeRen.Inspectors;

namespace EnterpriseInspector.GUI
{
	/// <summary>
	/// The SAP system to read the BAPIs from: the connection's settings, shown as saved
	/// (SAPConnectionCatalog.json in the user's settings); OK saves them and makes them the current
	/// connection.
	/// </summary>
	public class EnterpriseConnectionDialog : Form
	{
		private readonly SAPConnectionManager m_Connection;
		private readonly TextBox m_AppServer = new TextBox();
		private readonly TextBox m_SystemNumber = new TextBox();
		private readonly TextBox m_SystemId = new TextBox();
		private readonly TextBox m_Client = new TextBox();
		private readonly TextBox m_User = new TextBox();
		private readonly TextBox m_Password = new TextBox();
		private readonly TextBox m_Language = new TextBox();
		private readonly TextBox m_RouterString = new TextBox();

		public EnterpriseConnectionDialog()
		{
			// When Deserialize gives null, Instance() is used, and Save then writes into that
			// object.
			m_Connection = SettingsManager.Deserialize<SAPConnectionManager>(SAPConnectionManager.CatalogFileName) ?? SAPConnectionManager.Instance();
			Text = global::EnterpriseInspector.Properties.Resources.Name;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(380, 290);
			// Fields stack down from y 12, each 29 pixels below the last: the eighth starts at 215
			// and its box ends at 235, above the buttons at 255.
			int top = 12;
			AddField("Application server", m_AppServer, m_Connection.AppServer, ref top);
			AddField("System number", m_SystemNumber, m_Connection.SystemNumber, ref top);
			AddField("System id", m_SystemId, m_Connection.SystemId, ref top);
			AddField("Client", m_Client, m_Connection.Client, ref top);
			AddField("User", m_User, m_Connection.User, ref top);
			AddField("Password", m_Password, m_Connection.Password, ref top);
			m_Password.UseSystemPasswordChar = true;
			AddField("Language", m_Language, m_Connection.Language, ref top);
			AddField("Router string", m_RouterString, m_Connection.RouterString, ref top);
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(210, 255, 75, 23);
			// The click handler runs before the OK DialogResult closes the form, and Enter
			// triggers it too, since ok is the AcceptButton.
			ok.Click += delegate { Save(); };
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(290, 255, 75, 23);
			Controls.AddRange(new Control[] { ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		private void AddField(string label, TextBox box, string value, ref int top)
		{
			Label caption = new Label();
			caption.Text = label;
			caption.SetBounds(12, top + 3, 120, 20);
			box.Text = value;
			box.SetBounds(135, top, 230, 20);
			Controls.Add(caption);
			Controls.Add(box);
			// The label sits 3 pixels below the box top: with top 12 the box is at 12, the label
			// at 15, and the next field at 41.
			top += 29;
		}

		private void Save()
		{
			m_Connection.AppServer = m_AppServer.Text.Trim();
			m_Connection.SystemNumber = m_SystemNumber.Text.Trim();
			m_Connection.SystemId = m_SystemId.Text.Trim();
			m_Connection.Client = m_Client.Text.Trim();
			m_Connection.User = m_User.Text.Trim();
			// Only the password is stored untrimmed, so leading or trailing spaces in it are kept.
			m_Connection.Password = m_Password.Text;
			m_Connection.Language = m_Language.Text.Trim();
			m_Connection.RouterString = m_RouterString.Text.Trim();
			SettingsManager.Serialize(m_Connection, SAPConnectionManager.CatalogFileName);
			// The connection is reinitialized only after the settings are written, so it starts
			// from the values just saved.
			m_Connection.initConnection();
		}
	}
}
