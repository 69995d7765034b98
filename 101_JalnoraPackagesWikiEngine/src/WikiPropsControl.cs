using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Jalnora.Wiki.Services;

namespace Jalnora.Packages.WikiEngine
{
	/// <summary>
	/// The list of external wiki servers: each with the answer it gave when the list was loaded. The list is kept in the
	/// user's application data (Jalnora/Wiki/Servers.xml); with none kept it holds the server the WikiServerUrl setting
	/// names (this machine by default). Selecting a server raises SelectedServerChanged; Flush keeps the list.
	/// </summary>
	public class WikiPropsControl : UserControl
	{
		public class ServerItem
		{
			public Server Server { get; set; }
			public ErrorCode Error { get; set; }

			public override string ToString()
			{
				return Error == ErrorCode.NONE ? Server.Name : Server.Name + " (" + (int)Error + ")";
			}
		}

		public delegate void OnSelectedServerChanged(ServerItem item);
		public event OnSelectedServerChanged SelectedServerChanged;

		public static string ServersFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Jalnora", "Wiki", "Servers.xml");

		private ListBox m_list = new ListBox();

		public WikiPropsControl()
		{
			m_list.Dock = DockStyle.Fill;
			m_list.SelectedIndexChanged += (sender, e) =>
			{
				ServerItem item = m_list.SelectedItem as ServerItem;
				if (item != null && SelectedServerChanged != null)
					SelectedServerChanged(item);
			};
			Controls.Add(m_list);
		}

		private IEnumerable<ServerItem> Items
		{
			get { foreach (ServerItem item in m_list.Items) yield return item; }
		}

		/// <summary>Loads the kept servers and asks each one for an answer.</summary>
		public void LoadData()
		{
			m_list.Items.Clear();
			foreach (Server server in ReadServers())
			{
				IStatus[] wss;
				GxWikiServices.Instance.GetPageId(server, string.Empty, out wss);
				ErrorCode error = ErrorCode.NONE;
				foreach (IStatus ws in wss)
					if (ws.ErrCode == -1)
						error = (ErrorCode)ws.ErrCode;
				m_list.Items.Add(new ServerItem { Server = server, Error = error });
			}
		}

		/// <summary>Keeps the listed servers.</summary>
		public void Flush()
		{
			List<Server> servers = new List<Server>();
			foreach (ServerItem item in Items)
				servers.Add(item.Server);
			Directory.CreateDirectory(Path.GetDirectoryName(ServersFile));
			using (StreamWriter writer = new StreamWriter(ServersFile))
				new XmlSerializer(typeof(List<Server>)).Serialize(writer, servers);
		}

		private static List<Server> ReadServers()
		{
			if (File.Exists(ServersFile))
			{
				using (StreamReader reader = new StreamReader(ServersFile))
					return (List<Server>)new XmlSerializer(typeof(List<Server>)).Deserialize(reader);
			}
			string url = ConfigurationManager.AppSettings["WikiServerUrl"] ?? "http://localhost/wiki";
			return new List<Server> { new Server { Name = new Uri(url).Host, Url = url } };
		}
	}
}
