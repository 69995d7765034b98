// Stand-in for SQL Server that hands statements on to MariaDB: the TDS endpoint on 127.0.0.1.
// Start/Stop it in-process (test fixtures) or run SqlServerStandIn.exe.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
	public sealed class TdsServer : IDisposable
	{
		public const int DefaultPort = 1433;
		public const string DefaultMySql = "Server=127.0.0.1;Port=3306;User ID=sqlserver;Password=sqlserver";

		private static TdsServer s_current;

		private readonly object m_lock = new object();
		private readonly List<TdsSession> m_sessions = new List<TdsSession>();
		private TcpListener m_listener;
		private Thread m_acceptThread;
		private volatile bool m_running;

		public TdsServer(int port, string mySqlConnectionString)
		{
			Port = port;
			MySqlConnectionString = String.IsNullOrEmpty(mySqlConnectionString) ? DefaultMySql : mySqlConnectionString;
		}

		/// <summary>Port listened on (the one really bound when 0 was asked).</summary>
		public int Port { get; private set; }

		/// <summary>MariaDB server; its User ID/Password serve integrated-security logins.</summary>
		public string MySqlConnectionString { get; private set; }

		/// <summary>Server name the endpoint reports (LOGINACK, errors).</summary>
		public string ServerName
		{
			get { return Environment.MachineName; }
		}

		/// <summary>Port and MariaDB connection string from the appSettings "Port" and "MySql".</summary>
		public static TdsServer FromSettings()
		{
			int port;
			if (!Int32.TryParse(ConfigurationManager.AppSettings["Port"], out port))
				port = DefaultPort;
			return new TdsServer(port, ConfigurationManager.AppSettings["MySql"]);
		}

		/// <summary>Starts one endpoint for the process (test fixtures); a running one is kept.</summary>
		public static TdsServer Start(int port, string mySqlConnectionString)
		{
			lock (typeof(TdsServer))
			{
				if (s_current == null)
				{
					TdsServer server = new TdsServer(port, mySqlConnectionString);
					server.Start();
					s_current = server;
				}
				return s_current;
			}
		}

		/// <summary>Stops the endpoint started by <see cref="Start(int, string)"/>.</summary>
		public static void StopCurrent()
		{
			lock (typeof(TdsServer))
			{
				if (s_current != null)
				{
					s_current.Stop();
					s_current = null;
				}
			}
		}

		public void Start()
		{
			m_listener = new TcpListener(IPAddress.Loopback, Port);
			m_listener.Start();
			Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
			m_running = true;
			m_acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "TDS accept" };
			m_acceptThread.Start();
		}

		public void Stop()
		{
			m_running = false;
			if (m_listener != null)
				m_listener.Stop();
			TdsSession[] sessions;
			lock (m_lock)
				sessions = m_sessions.ToArray();
			foreach (TdsSession session in sessions)
				session.Close();
		}

		public void Dispose()
		{
			Stop();
		}

		private void AcceptLoop()
		{
			while (m_running)
			{
				TcpClient client;
				try
				{
					client = m_listener.AcceptTcpClient();
				}
				catch (Exception)
				{
					if (!m_running)
						return;
					continue;
				}
				TdsSession session = new TdsSession(this, client);
				lock (m_lock)
					m_sessions.Add(session);
				Thread thread = new Thread(() =>
				{
					try
					{
						session.Run();
					}
					finally
					{
						lock (m_lock)
							m_sessions.Remove(session);
					}
				}) { IsBackground = true, Name = "TDS session" };
				thread.Start();
			}
		}
	}
}
