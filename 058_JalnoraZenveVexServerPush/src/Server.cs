using System.Net;
using System.Net.Sockets;
using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Text;
using System.Collections.Generic;

namespace Jalnora.ZenveVex.ServerPush
{
	/// <summary>
	/// This  is a Multithreaded Socket Class which can be used as a SERVER.
	/// Set the Port Number and just call the Start() Function.
	/// </summary>
	public class SocketServer
	{
		private const String POLICY = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><cross-domain-policy xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"http://www.adobe.com/xml/schemas/PolicyFileSocket.xsd\"><allow-access-from domain=\"*\" to-ports=\"{0}\" secure=\"false\" /><site-control permitted-cross-domain-policies=\"all\" /></cross-domain-policy>";
		private int m_port = 8080;
		private Socket m_listener;
		private ArrayList m_connectedSockets = new ArrayList();
		private Dictionary<string, ServerArgs> m_clients = new Dictionary<string, ServerArgs>();
		private Thread m_serverThread;
		private object m_sycRoot = new object();

		/// <summary>
		/// Starts the Server Listening.
		/// </summary>
		public void Start()
		{
			Start(m_port);
		}

		/// <summary>
		/// Starts the Server Listening.
		/// </summary>
		public void Start(int port)
		{
			m_port = port;

			try
			{
				ThreadStart ts = new ThreadStart(Connect);
				m_serverThread = new Thread(ts);
				m_serverThread.Start();
			}

			catch (Exception)
			{
			}
		}

		public List<string> ActiveSessionList
		{
			get
			{
				lock (m_sycRoot)
				{
					List<String> list = new List<string>();
					foreach (String session in m_clients.Keys)
					{
						list.Add(session);
					}
					return list;
				}
			}
		}

		public void Send(string sessionId, string message)
		{
			sessionId = sessionId.ToLower();
			lock (m_sycRoot)
			{
				if (m_clients.ContainsKey(sessionId))
				{
					Send(m_clients[sessionId], message);
				}
			}
		}
		public void Send(ServerArgs WrkServerArg, byte[] respData)
		{
			try
			{
				if (WrkServerArg.Socket.Connected)
				{
					WrkServerArg.Socket.Send(respData);
				}
			}
			catch (SocketException)
			{
			}
			catch (Exception)
			{
				// catch any other errors
			}
		}

		public void Send(ServerArgs WrkServerArg, string respData)
		{
			try
			{
				respData += "\0";
				byte[] bytedata = Encoding.UTF8.GetBytes(respData);
				Send(WrkServerArg, bytedata);

			}
			catch (SocketException)
			{
			}
			catch (Exception)
			{
				// catch any other errors
			}
		}

		/// <summary>
		/// Listening for incoming connection.
		/// </summary>
		private void Connect()
		{
			try
			{
				m_listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				IPEndPoint ipLocal = new IPEndPoint(IPAddress.Any, m_port);
				m_listener.ExclusiveAddressUse = false;
				m_listener.NoDelay = true;
				m_listener.Bind(ipLocal);
				m_listener.Listen(4);
				try
				{
					while (true)
					{
						Socket clientSocket = m_listener.Accept();
						m_connectedSockets.Add(clientSocket);
						OnClientConnect(clientSocket);
					}
				}
				catch (Exception)
				{
				}
			}
			catch (SocketException)
			{
			}
			catch (Exception)
			{
				// catch any other errors
			}
		}

		/// <summary>
		/// Triggered when the client is connected to the server.
		/// </summary>
		/// <param name="WrkSocketLoc"></param>

		private void OnClientConnect(Socket WrkSocketLoc)
		{
			try
			{
				ServerArgs WrkSock = new ServerArgs(WrkSocketLoc);
				WrkSock.Socket.BeginReceive(WrkSock.Data, 0, ServerArgs.BUFFER_SIZE, SocketFlags.None, _OnDataReceived, WrkSock);
			}
			catch (SocketException)
			{
			}
			catch (Exception)
			{
				// catch any other errors
			}
		}

		[Conditional("DEBUG")]
		void Log(string message)
		{
			return;
		}

		/// <summary>
		/// Raised from the OnClientConnect funtion,used to receive data asynchronously.This is a 
		/// AsyncCallback Function, which returns a Async Result...
		/// </summary>
		/// <param name="ar"></param>
		private void _OnDataReceived(IAsyncResult ar)
		{
			ServerArgs WrkSock = (ServerArgs)ar.AsyncState;
			try
			{
				if (WrkSock.Socket == null)
					return;

				if (WrkSock.Socket.Connected == false)
					return;

				int numBytes = WrkSock.Socket.EndReceive(ar);
				if (numBytes > 0)
				{
					String currenttext = string.Empty;
					
					string tmpText = Encoding.ASCII.GetString(WrkSock.Data, 0, numBytes);
					while (tmpText != null && tmpText.CompareTo("") != 0)
					{
						currenttext += tmpText.ToLower();
						currenttext = currenttext.Replace("\0", "");
						currenttext = currenttext.Replace("\n", "");
						currenttext = currenttext.Replace("\r", "");
						if (currenttext.ToLower().Contains("policy"))
						{
							//Serve Policy
							Send(WrkSock, string.Format(POLICY, m_port));
							WrkSock.Socket.Close();
							return;
						}
						else if (currenttext.Length == 36)
						{
							lock (m_sycRoot)
							{
								m_clients[currenttext] = WrkSock;
							}
							break;
						}
						WrkSock.Data = new byte[36];
						int received = WrkSock.Socket.Receive(WrkSock.Data, SocketFlags.None);
						tmpText = Encoding.ASCII.GetString(WrkSock.Data, 0, received);
					}
					if (currenttext.Length == 36)
						WrkSock.SetStringData(currenttext);

					WrkSock.Socket.BeginReceive(WrkSock.Data, 0, ServerArgs.BUFFER_SIZE, SocketFlags.None, _OnDataReceived, WrkSock);
				}
				else
				{
					WrkSock.Socket.Shutdown(SocketShutdown.Both);
					WrkSock.Socket.Close();
					lock (m_sycRoot)
					{
						if (m_connectedSockets.Contains(WrkSock.Socket))
						{
							m_connectedSockets.Remove(WrkSock.Socket);
						}
						if (!String.IsNullOrEmpty(WrkSock.StringData) && m_clients.ContainsKey(WrkSock.StringData.ToLower()))
						{
							m_clients.Remove(WrkSock.StringData.ToLower());
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

	}
	/// <summary>
	/// Used to store the data while doing 
	/// </summary>
	public class ServerArgs
	{
		internal const int BUFFER_SIZE = 36;
		Socket WorkSocket;
		string StrData;

		bool closeConnect;

		// A buffer for storing the incoming data..
		byte[] dataBuffer = new byte[ServerArgs.BUFFER_SIZE];

		/// <summary>
		/// Constructor
		/// </summary>
		public ServerArgs()
		{
			this.WorkSocket = null;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="soc"></param>
		public ServerArgs(Socket soc)
		{
			this.WorkSocket = soc;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="soc"></param>
		/// <param name="data"></param>
		public ServerArgs(Socket soc, byte[] data)
		{
			this.WorkSocket = soc;
			this.dataBuffer = data;
		}

		internal void SetStringData(string data)
		{
			this.StrData = data;
		}
		internal void SetCloseConnection(bool Connection)
		{
			this.closeConnect = Connection;
		}
		/// <summary>
		/// Returns or sets the Active Socket
		/// </summary>
		public Socket Socket
		{
			get { return this.WorkSocket; }
			set { this.WorkSocket = value; }
		}

		/// <summary>
		/// Returns or sets the receive buffer
		/// </summary>
		internal byte[] Data
		{
			get { return this.dataBuffer; }
			set { this.dataBuffer = value; }
		}

		/// <summary>
		/// Returns the received text
		/// </summary>
		public string StringData
		{
			get { return StrData; }
		}
		public bool CloseConnection
		{
			get { return closeConnect; }
		}

	}
}
