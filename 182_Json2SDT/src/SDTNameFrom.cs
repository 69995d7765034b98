using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Json2SDT.Data;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Helpers.Settings;
using Newtonsoft.Json.Linq;

namespace Json2SDT
{
	/// <summary>
	/// The JSON inspector's first step: the SDT's name and description, the folder it goes in (the
	/// current model's root module), whether an existing SDT is replaced, and the JSON sample, given as
	/// text or as a file or address to read it from. The sources used are kept, latest first, in the
	/// user's settings (Sources.FILE_NAME).
	/// </summary>
	public class SDTNameFrom : Form
	{
		private readonly TextBox m_Name = new TextBox();
		private readonly TextBox m_Description = new TextBox();
		private readonly CheckBox m_ReplaceExistent = new CheckBox();
		private readonly ComboBox m_Source = new ComboBox();
		private readonly TextBox m_JsonText = new TextBox();
		private readonly Button m_Ok = new Button();
		private readonly Button m_Cancel = new Button();
		private Sources m_Sources;

		public SDTNameFrom()
		{
			Text = Resources.Messages.Name;
			Icon = Resources.Images.json;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(460, 330);

			AddLabel("Name", 12);
			m_Name.Name = "SDTName";
			m_Name.SetBounds(110, 12, 335, 20);
			AddLabel("Description", 40);
			m_Description.Name = "SDTDescription";
			m_Description.SetBounds(110, 40, 335, 20);
			AddLabel("Source", 68);
			m_Source.Name = "Source";
			m_Source.SetBounds(110, 68, 335, 20);
			AddLabel("JSON", 96);
			m_JsonText.Name = "JsonText";
			m_JsonText.Multiline = true;
			m_JsonText.ScrollBars = ScrollBars.Both;
			m_JsonText.SetBounds(110, 96, 335, 160);
			m_ReplaceExistent.Name = "ReplaceExistent";
			m_ReplaceExistent.Text = Resources.Messages.ReplaceExistent;
			m_ReplaceExistent.SetBounds(110, 262, 335, 20);
			m_Ok.Text = "OK";
			m_Ok.DialogResult = DialogResult.OK;
			m_Ok.SetBounds(290, 295, 75, 23);
			m_Cancel.Text = "Cancel";
			m_Cancel.DialogResult = DialogResult.Cancel;
			m_Cancel.SetBounds(370, 295, 75, 23);
			Controls.AddRange(new Control[] { m_Name, m_Description, m_Source, m_JsonText, m_ReplaceExistent, m_Ok, m_Cancel });
			AcceptButton = m_Ok;
			CancelButton = m_Cancel;

			m_Sources = SettingsManager.Deserialize<Sources>(Sources.FILE_NAME) ?? new Sources();
			foreach (ImportSource source in m_Sources)
			{
				m_Source.Items.Add(source.Source);
			}
			m_Ok.Click += OnOk;
		}

		private void AddLabel(string text, int top)
		{
			Label label = new Label();
			label.Text = text;
			label.SetBounds(12, top + 3, 95, 20);
			Controls.Add(label);
		}

		private void OnOk(object sender, EventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(m_Source.Text))
			{
				m_Sources.Prioritize(new ImportSource { Source = m_Source.Text.Trim() });
				SettingsManager.Serialize(m_Sources, Sources.FILE_NAME);
			}
		}

		public string SDTName
		{
			get { return m_Name.Text.Trim(); }
			set { m_Name.Text = value; }
		}

		public string SDTDescription
		{
			get { return m_Description.Text; }
			set { m_Description.Text = value; }
		}

		/// <summary>
		/// Where the SDT goes: the root module of the model the IDE has open.
		/// </summary>
		public IKBObjectParent KBObjectParent
		{
			get { return Module.GetRoot(UIServices.KB.CurrentModel); }
		}

		public bool OverrideExistent
		{
			get { return m_ReplaceExistent.Checked; }
			set { m_ReplaceExistent.Checked = value; }
		}

		/// <summary>
		/// A file path or an address to read the sample from; empty to take the text given.
		/// </summary>
		public string Source
		{
			get { return m_Source.Text.Trim(); }
			set { m_Source.Text = value; }
		}

		public string JsonText
		{
			get { return m_JsonText.Text; }
			set { m_JsonText.Text = value; }
		}

		/// <summary>
		/// The sample, parsed when read: from the source when one is given, else from the text. A
		/// malformed sample throws the parser's exception (Newtonsoft.Json.JsonReaderException).
		/// </summary>
		public JToken Json
		{
			get
			{
				string text = JsonText;
				if (Source.Length > 0)
				{
					if (File.Exists(Source))
					{
						text = File.ReadAllText(Source);
					}
					else
					{
						using (WebClient client = new WebClient())
						{
							text = client.DownloadString(Source);
						}
					}
				}
				return JToken.Parse(text);
			}
		}
	}
}
