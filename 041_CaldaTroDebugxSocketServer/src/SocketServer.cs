/*
 * Runs a TCP listener on a background thread and routes each chunk a client sends by its leading
 * text. A bare CRLF from a loopback-bound socket opens an interactive console prompt. A prefixed
 * payload is Base64-decoded and raised through DataReceived, and HTTP GET, POST and OPTIONS
 * requests on a fixed service path raise events or get plain-text replies built by HttpWrapper.
 * Server owns the listening socket, the list of accepted sockets (shared by the accept thread and
 * receive callbacks), and the console handlers; each socket loops through BeginReceive and
 * _OnDataReceived until it yields zero bytes, fails, or carries a shutdown command. Errors never
 * reach callers; they are recorded in ErrorCode and ErrorDescription.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Threading;
using Jalnora.Common.Helpers;
using Convert = System.Convert;
using System.Reflection;
using Jalnora.Common.Helpers.Generics;

namespace CaldaTro.Debugx.SocketServer
{
	/// <summary>
	/// Parses one HTTP request from ServerArgs.StringData when constructed, then writes a single
	/// 200 response on the same socket, echoing CORS headers when the request carried an Origin.
	/// </summary>
	internal class HttpWrapper
	{
		private ServerArgs m_args;
		private Dictionary<string, string> m_headers = new Dictionary<string, string>();
		/// <summary>
		/// Filled in place by ParseRequest; its string fields start null and grow one appended
		/// character at a time, and Headers and Args are created only when the parser reaches those
		/// parts.
		/// </summary>
		private HTTPRequestStruct HTTPRequest = new HTTPRequestStruct();
		internal static string XDOMAIN_ORIGIN_REQ = "Origin";
		internal static string XDOMAIN_ORIGIN_RESP = "Access-Control-Allow-Origin";
		internal static string XDOMAIN_HEADERS_RESP = "Access-Control-Allow-Headers";
		internal static string XDOMAIN_METHODS = "Access-Control-Allow-Methods";
		internal static string XDOMAIN_HEADERS_REQ = "Access-Control-Request-Headers";

		internal HttpWrapper(ServerArgs args)
		{
			m_args = args;
			// Parsing happens here so that SetupResponse can read the request headers whenever
			// SendMessage is called.
			ParseRequest(args.StringData);
		}
		#region Write
		/// <summary>
		/// Builds the status line, the headers, a Content-Length and a blank line as ASCII, then
		/// appends the UTF-8 body; an empty msg yields a header-only reply with Content-Length 0.
		/// </summary>
		internal void SendMessage(string msg)
		{
			HTTPResponseStruct HTTPResponse = new HTTPResponseStruct();
			SetupResponse(HTTPResponse);

			StringBuilder HTTPHeader = new StringBuilder();
			HTTPHeader.AppendFormat("{0} 200 OK\r\n", HTTPResponse.Version);

			foreach (KeyValuePair<string, string> Header in HTTPResponse.Headers)
			{
				HTTPHeader.AppendFormat("{0}: {1}\r\n", Header.Key, Header.Value);
			}

			// Counts UTF-8 bytes rather than characters, so a body of "é" is declared as 2 bytes,
			// matching what is actually sent.
			HTTPHeader.AppendFormat("Content-Length: {0}\r\n", Encoding.UTF8.GetByteCount(msg));
			HTTPHeader.Append("\r\n");

			byte[] HTTPHeaderAsBytes = Encoding.ASCII.GetBytes(HTTPHeader.ToString());
			byte[] HTTPBodyAsBytes = Encoding.UTF8.GetBytes(msg);

			// Header and body are copied into one buffer so the whole response goes out in a
			// single Send call.
			byte[] HTTPResponseBody = new byte[HTTPHeaderAsBytes.Length + HTTPBodyAsBytes.Length];

			int i = 0;

			foreach (byte b in HTTPHeaderAsBytes)
			{
				HTTPResponseBody[i++] = b;
			}
			foreach (byte b in HTTPBodyAsBytes)
			{
				HTTPResponseBody[i++] = b;
			}

			// On a disconnected socket nothing is sent and no error is raised.
			if (m_args.Socket.Connected)
			{
				m_args.Socket.Send(HTTPResponseBody);
			}
		}

		/// <summary>
		/// Fixed no-cache and Connection: close headers always go out; Origin and
		/// Access-Control-Request-Headers are echoed only if present, matched case-sensitively by
		/// the exact names the parser stored.
		/// </summary>
		private void SetupResponse(HTTPResponseStruct response)
		{
			response.Headers["Content-Type"] = "text/plain";
			response.Headers["Cache-Control"] =	"no-cache, no-store, must-revalidate";
			response.Headers["Pragma"] = "no-cache";
			response.Headers["Connection"] = "close";
			
			if (HTTPRequest.Headers.ContainsKey(XDOMAIN_ORIGIN_REQ))
			{
				response.Headers[XDOMAIN_ORIGIN_RESP] = HTTPRequest.Headers[XDOMAIN_ORIGIN_REQ];
				response.Headers[XDOMAIN_METHODS] = "GET, PUT, POST, DELETE, OPTIONS";

				if (HTTPRequest.Headers.ContainsKey(XDOMAIN_HEADERS_REQ))
				{
					response.Headers[XDOMAIN_HEADERS_RESP] = HTTPRequest.Headers[XDOMAIN_HEADERS_REQ];
				}
			}
		}
		#endregion
		#region Parse HTTP Request
		/// <summary>
		/// Starts at METHOD, the enum's zero value, so every new wrapper begins parsing at the
		/// request line.
		/// </summary>
		private RState ParserState { get; set; }
		/// <summary>
		/// Walks the text once, each state consuming one character; e.g. "POST /p?a=1&amp;a=2
		/// HTTP/1.1\r\nOrigin: x\r\n\r\n" gives Method POST, URL /p, Args a = "1, 2", Version
		/// HTTP/1.1, Headers {Origin: x}.
		/// </summary>
		private void ParseRequest(string myReadBuffer)
		{
			int i = 0;
			// Despite the names, val collects the current parameter or header name and var its
			// value.
			string var = "";
			string val = "";
			while (myReadBuffer.Length > i)
			{
				switch (ParserState)
				{

					case RState.METHOD:
						// The method is every character up to the first space.
						if (myReadBuffer[i] != ' ')
						{
							HTTPRequest.Method += myReadBuffer[i++];
						}
						else
						{
							i++;
							ParserState = RState.URL;
						}
						break;
					case RState.URL:
						// A '?' ends the path and starts the query; Execute marks that a query was
						// present.
						if (myReadBuffer[i] == '?')
						{
							i++;
							val = "";
							HTTPRequest.Execute = true;
							HTTPRequest.Args = new Dictionary<string, string>();
							ParserState = RState.URLPARM;
						}
						else if (myReadBuffer[i] != ' ')
						{
							HTTPRequest.URL += myReadBuffer[i++];
						}
						else
						{
							i++;
                            // The path is URL-decoded only once, when the space before the version
                            // is reached.
                            HTTPRequest.URL = System.Web.HttpUtility.UrlDecode(HTTPRequest.URL);
							ParserState = RState.VERSION;
						}
						break;
					case RState.URLPARM:
						if (myReadBuffer[i] == '=')
						{
							i++;
							var = "";
							ParserState = RState.URLVALUE;
						}
						else if (myReadBuffer[i] == ' ')
						{
							i++;
                            HTTPRequest.URL = System.Web.HttpUtility.UrlDecode(HTTPRequest.URL);
							ParserState = RState.VERSION;
						}
						else
						{
							val += myReadBuffer[i++];
						}
						break;
					case RState.URLVALUE:
						if (myReadBuffer[i] == '&')
						{
							i++;
                            val = System.Web.HttpUtility.UrlDecode(val);
                            var = System.Web.HttpUtility.UrlDecode(var);
							// A repeated parameter name has its values joined with ", " instead of
							// being overwritten.
							HTTPRequest.Args[val] = HTTPRequest.Args.ContainsKey(val) ? HTTPRequest.Args[val] + ", " + var : var;
							val = "";
							ParserState = RState.URLPARM;
						}
						else if (myReadBuffer[i] == ' ')
						{
							i++;
                            val = System.Web.HttpUtility.UrlDecode(val);
                            var = System.Web.HttpUtility.UrlDecode(var);
							HTTPRequest.Args[val] = HTTPRequest.Args.ContainsKey(val) ? HTTPRequest.Args[val] + ", " + var : var;
                            HTTPRequest.URL = System.Web.HttpUtility.UrlDecode(HTTPRequest.URL);
							ParserState = RState.VERSION;
						}
						else
						{
							var += myReadBuffer[i++];
						}
						break;
					case RState.VERSION:
						// Carriage returns are skipped, so the version holds only the text up to
						// the line feed.
						if (myReadBuffer[i] == '\r')
						{
							i++;
						}
						else if (myReadBuffer[i] != '\n')
						{
							HTTPRequest.Version += myReadBuffer[i++];
						}
						else
						{
							i++;
							val = "";
							HTTPRequest.Headers = new Dictionary<string, string>();
							ParserState = RState.HEADERKEY;
						}
						break;
					case RState.HEADERKEY:
						if (myReadBuffer[i] == '\r')
						{
							i++;
						}
						else if (myReadBuffer[i] == '\n')
						{
							i++;
							if (HTTPRequest.Headers.ContainsKey("Content-Length"))
							{
								HTTPRequest.BodySize = Convert.ToInt32(HTTPRequest.Headers["Content-Length"]);
								ParserState = RState.BODY;
							}
							else
							{
								ParserState = RState.OK;
							}
						}
						else if (myReadBuffer[i] == ':')
						{
							i++;
						}
						else if (myReadBuffer[i] != ' ')
						{
							val += myReadBuffer[i++];
						}
						else
						{
							i++;
							var = "";
							ParserState = RState.HEADERVALUE;
						}
						break;
					case RState.HEADERVALUE:
						if (myReadBuffer[i] == '\r')
						{
							i++;
						}
						else if (myReadBuffer[i] != '\n')
						{
							var += myReadBuffer[i++];
						}
						else
						{
							i++;
							// Dictionary.Add throws on a second header with the same name.
							HTTPRequest.Headers.Add(val, var);
							val = "";
							ParserState = RState.HEADERKEY;
						}
						break;
					case RState.BODY:
						// The body is taken as the rest of the buffer regardless of BodySize;
						// setting i to the length ends the loop.
						HTTPRequest.BodyData = myReadBuffer.Substring(i);
						ParserState = RState.OK;
						i = myReadBuffer.Length;
						break;
					default:
						break;
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// Parser states in the order a request line, its query, its headers and its body are read.
	/// </summary>
	public enum RState
	{
		METHOD,
		URL,
		URLPARM,
		URLVALUE,
		VERSION,
		HEADERKEY,
		HEADERVALUE,
		BODY,
		OK
	}

	/// <summary>
	/// A mutable class, not a struct, holding the parse results for one request.
	/// </summary>
	public class HTTPRequestStruct
	{
		public string Method;
		public string URL;
		public string Version;
		public Dictionary<string, string> Args;
		public bool Execute;
		public Dictionary<string, string> Headers;
		public int BodySize;
		public string BodyData;
	}

	/// <summary>
	/// SendMessage reads Version and Headers from this object.
	/// </summary>
	public class HTTPResponseStruct
	{
		public string Version = "HTTP/1.1";
		public Dictionary<string, string> Headers = new Dictionary<string, string>();
		public int Status;
		public int BodySize;
		public byte[] BodyData;
		public System.IO.FileStream fs;
	}

	/// <summary>
	/// Per-connection state passed through the async receive chain and to event handlers: the
	/// socket, the receive buffer and the text last stored for handlers.
	/// </summary>
	public class ServerArgs
	{
		/// <summary>
		/// Size in bytes of each receive buffer and of every BeginReceive request.
		/// </summary>
		internal const int BUFFER_SIZE = 102400;

		private Socket WorkSocket;
		private string StrData;
		private bool closeConnect = false;
		/// <summary>
		/// Replaced with a fresh buffer by the blocking reads in _OnDataReceived, which then re-arm
		/// receives on the new array.
		/// </summary>
		private byte[] dataBuffer = new byte[BUFFER_SIZE];

		public ServerArgs()
		{
			WorkSocket = null;
		}
		public ServerArgs(Socket soc)
		{
			WorkSocket = soc;
		}
		public ServerArgs(Socket soc, byte[] data)
		{
			WorkSocket = soc;
			dataBuffer = data;
		}
		/// <summary>
		/// Sets the text that event handlers and HttpWrapper read from StringData.
		/// </summary>
		internal void SetStringData(string data)
		{
			StrData = data;
		}
		internal void SetCloseConnection(bool Connection)
		{
			closeConnect = Connection;
		}
		public Socket Socket
		{
			get
			{
				return WorkSocket;
			}
			set 
			{ 
				WorkSocket = value; 
			}
		}
		internal byte[] Data
		{
			get
			{
				return dataBuffer;
			}
			set
			{
				dataBuffer = value;
			}
		}
		public string StringData
		{
			get
			{
				return StrData;
			}
		}
		public bool CloseConnection
		{
			get
			{
				return closeConnect;
			}
		}

	}

	public class Server : System.ComponentModel.Component
	{
		public delegate void ConnectedDelegate(Server srv);
		public delegate void OnDataReceived(ServerArgs WrkServerArg);
		private Thread serverThread;
		private Socket SocketListener;
		private bool SocketListening;
		/// <summary>
		/// The port in use; when binding or accepting fails it is raised one step at a time, up to
		/// m_maxPortNuber.
		/// </summary>
		private int portNumber;
		private bool shutingDown = false;
		/// <summary>
		/// 0 means no error, 1 a bind or listen failure, 8 a socket error and 9 any other
		/// exception, per the assignments below.
		/// </summary>
		private int errCode = 0;
		public int ErrorCode
		{
			get { return errCode; }
		}
		private string errDescription;

		private int m_maxPortNuber;
		/// <summary>
		/// One flag for the whole server: set when a console enters debug mode, cleared by the next
		/// bare CRLF on a loopback-bound socket, which also closes that socket.
		/// </summary>
		private bool suspended;

		/// <summary>
		/// Ends at "Content-Length:", so the caller must append the length and a CRLF, as
		/// SendAcceptXDomain does with "0\r\n".
		/// </summary>
		internal static string HeaderInitial = "HTTP/1.1 200 OK\r\n"+
			"Content-Type: text/plain\r\n"+
			"Cache-Control: no-cache, no-store, must-revalidate\r\n"+
			"Pragma: no-cache\r\n"+
			"Expires: Thu, 01 Jan 1970 00:00:00 GMT\r\n"+
			"Accept-Ranges: bytes\r\n" +
			"Content-Length:";
		internal  static string XDOMAIN_ORIGIN_Format = "Access-Control-Allow-Origin: {0}\r\n";
		internal  static string XDOMAIN_HEADERS_Format = "Access-Control-Allow-Headers: {0}\r\n";
		internal  static string XDOMAIN_METHODS = "Access-Control-Allow-Methods: GET, PUT, POST, DELETE, OPTIONS\r\nAccess-Control-Max-Age: 1000\r\n";
		internal  static string HeaderEnded = "\r\nConnection: keep-alive\r\n\r\n";
		public event ConnectedDelegate Connected;
		private ArrayList m_connectedSocket = new ArrayList();
		/// <summary>
		/// Keeps each console's handler so the identical delegate can later be unsubscribed from
		/// DataReceived; delegates on the same method and target compare equal.
		/// </summary>
		private Dictionary<Socket, DebugModeHandler> m_debugHandlers = new Dictionary<Socket, DebugModeHandler>();
		/// <summary>
		/// Mirrors every DataReceived payload to one console socket as ASCII.
		/// </summary>
		internal class DebugModeHandler
		{
			private ServerArgs m_server;
			internal DebugModeHandler(ServerArgs s)
			{
				m_server = s;
			}
			internal void HandleMessage(ServerArgs WrkServerArg)
			{
				m_server.Socket.Send(Encoding.ASCII.GetBytes(WrkServerArg.StringData));
			}
		}

		public string ErrorDescription
		{
			get { return errDescription; }
		}
		public Server()
		{
			portNumber = 0;
		}
		public Server(int port)
		{
			portNumber = port;
			// Allows up to 500 ports above the start, e.g. 5000 may move as far as 5500.
			m_maxPortNuber = portNumber + 500;
		}
		public int TcpPort
		{
			get{return portNumber;}
		}
		/// <summary>
		/// Returns immediately after starting connectSocket on a new thread, so bind failures
		/// appear only later in ErrorCode.
		/// </summary>
		public void Start(int port)
		{
			portNumber = port;
			m_maxPortNuber = portNumber + 500;
			try	
			{
				ThreadStart job = new ThreadStart(connectSocket);
				serverThread = new Thread(job);
				serverThread.Start();

				shutingDown=false;
			}
			catch (Exception e){
				errCode=9;
				errDescription="Error: "+e.Message;
			}
		}
		
		/// <summary>
		/// Closes accepted sockets, then wakes the blocked Accept by connecting over loopback and
		/// sending SHUTDOWN; the receive callback sees it, sets shutingDown and connects again so
		/// the accept loop exits.
		/// </summary>
		public void Stop()
		{
			try
			{				
				foreach(Socket item in m_connectedSocket)
				{
					try {item.Close();} catch {}
				}
				m_connectedSocket=new ArrayList();

				if (serverThread != null && serverThread.IsAlive && SocketListening)
				{
					Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
					IPEndPoint hostEndPoint = new IPEndPoint(IPAddress.Loopback, portNumber);
					client.Connect(hostEndPoint);
					NetworkStream serverStream = new NetworkStream(client);  
					StreamWriter sw = new StreamWriter(serverStream);  
					// _OnDataReceived acts on this only because it starts with SHUTDOWN and comes
					// from a loopback address.
					sw.WriteLine("SHUTDOWN_______________________________________________________________________________________________________________");
					sw.Flush();
					sw.Close();
					serverStream.Close();
					client.Close();
				}
				errCode=0;
				errDescription=null;
				serverThread.Abort();
			}
			catch (Exception e)
			{
				errCode=9;
				errDescription="Error: "+e.Message;
			}
		}
		private void DebugLog(string msg)
		{
		}
		/// <summary>
		/// Binds on all IPv4 interfaces with a backlog of 4 and accepts clients until shutingDown
		/// is set, raising Connected each time before it waits in Accept.
		/// </summary>
		private void connectSocket()
		{
			bool retry = false;
			do
			{
				try
				{
					retry = false;
					SocketListener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
					DebugLog(string.Format("Starting Debug Listener in port {0}...", portNumber));
					IPEndPoint endpoint = new IPEndPoint(IPAddress.Any, portNumber);
					SocketListener.ExclusiveAddressUse = false;
					SocketListener.NoDelay = true;
					SocketListener.Bind(endpoint);
					SocketListener.Listen(4);
					while(!shutingDown)
					{
						try
						{
							// True while the thread waits in Accept; Stop self-connects only in
							// that state.
							SocketListening = true;
							if (Connected != null)
							{
								try
								{
									Connected(this);
								}
								catch{}
							}
							Socket WorkerSocket = SocketListener.Accept();
							AddSocket(WorkerSocket);
							// The socket accepted during shutdown is recorded but never given a
							// receive; the cleanup below closes it.
							if (!shutingDown)
							{
								SocketListening = false;
								OnClientConnect(WorkerSocket);
							}
						}
						catch(SocketException se)
						{
							errCode=8;
							errDescription="Error connecting socket :\n"+se.Message;
							// The next port is saved to the user setting so a later start uses it;
							// this loop still ends here.
							if (portNumber < m_maxPortNuber)
							{
								portNumber++;
								ConfigurationHelper.SetUserSetting("DGXPORT", portNumber.ToString());
							}
							break;
						}
						catch(System.Exception e)
						{
							errCode=9;
							errDescription="Error: "+e.Message;
							break;
						}
					}
					// Cleanup runs only when errCode is still 0 once the loop ends.
					if (errCode == 0)
					{
						try
						{
						if (SocketListener != null)
						{
							if (SocketListener.Connected)
							{
								SocketListener.Shutdown(SocketShutdown.Both);
							}
							SocketListener.Close();
						}

						lock (m_connectedSocket)
						{
							foreach(Socket s in m_connectedSocket)
							{
                                if (s != null)
                                {
                                    if (s.Connected)
                                    {
                                        s.Shutdown(SocketShutdown.Both);
                                    }
                                    s.Close();
                                }
							}
						}
						m_connectedSocket=new ArrayList();
						}
						catch(System.Exception e)
						{
							errCode=9;
							errDescription="Error: "+e.Message;
						}
					}
				}
				catch(SocketException)
				{
					errCode=1;
					errDescription="Error: Another instance of DebuGX Console is running";
					if (portNumber < m_maxPortNuber)
					{
						portNumber++;
						ConfigurationHelper.SetUserSetting("DGXPORT", portNumber.ToString());
					}
				}
				catch(System.Exception e)
				{
					errCode=9;
					errDescription="Error: "+e.Message;
				}
			}while (retry);
		}
		/// <summary>
		/// Starts the first asynchronous receive into the full buffer, with the ServerArgs carried
		/// as the callback state.
		/// </summary>
		private void OnClientConnect(Socket WrkSocketLoc)
		{
			try
			{
				DebugLog(string.Format("Accepted connection from {0} Handle {1}", WrkSocketLoc.RemoteEndPoint.ToString(), WrkSocketLoc.Handle.ToInt32()));
				ServerArgs WrkServerArg = new ServerArgs(WrkSocketLoc);
				WrkServerArg.Socket.BeginReceive(WrkServerArg.Data, 0, ServerArgs.BUFFER_SIZE,
					SocketFlags.None, new AsyncCallback(_OnDataReceived), WrkServerArg);
			}
			catch(SocketException se)
			{
				errCode=8;
				errDescription="Error on client connect:\n"+se.Message;
				DebugLog(errDescription);
			}
			catch(System.Exception e)
			{
				errCode=9;
				errDescription="Error: "+e.Message;
				DebugLog(errDescription);
			}
		}

		private string GetServerInfo(ServerArgs e)
		{
			string endPoint = e.Socket.LocalEndPoint.ToString();
			// This is the socket's protocol type, shown on the Protocol line of the banner.
			string socketHandle = e.Socket.ProtocolType.ToString();
			string serverPort = portNumber.ToString();
			string version = GetVersion();

			string serverMessage = "__________Debugx socket server__________\r\nVersion:{0}\r\nPort:{1}\r\nProtocol:{2}\r\nEndpoint:{3}\r\n";
			return string.Format(serverMessage, version, portNumber, socketHandle, endPoint);
		}
		private string GetVersion()
		{
			Assembly asm = Assembly.GetExecutingAssembly(); 
			AssemblyInformationalVersionAttribute vAttr = TypeInformation.GetAttribute<AssemblyInformationalVersionAttribute>(asm); 
			string version = vAttr.InformationalVersion; 
			string[] VersionsItems = version.Split(new char[] { '.' }); 
			if (VersionsItems != null && VersionsItems.Length == 4) 
			{ 
				version = string.Format("{0}.{1}.{2}", VersionsItems[0], VersionsItems[1], VersionsItems[3]); 
				int updateNumber;
				if (int.TryParse(VersionsItems[2], out updateNumber))
				{
					if( updateNumber > 0)
						version += string.Format(" U{0}", updateNumber);
				}										
			} 
			return version;
		}

		/// <summary>
		/// DataReceived gets decoded prefixed payloads, SubscriptionReceived GET requests,
		/// MessageReceived POST requests already answered with an empty 200, and WorkerDisconnected
		/// each removed socket.
		/// </summary>
		public event OnDataReceived DataReceived;
		public event OnDataReceived SubscriptionReceived;
		public event OnDataReceived MessageReceived;
		public event OnDataReceived WorkerDisconnected;
		#region Decode B64
		/// <summary>
		/// Invalid Base64 throws FormatException, which in _OnDataReceived reaches the general
		/// catch and removes the worker.
		/// </summary>
		private static string DecodeString(string s)
		{
			byte[] getASCIIBits = Convert.FromBase64String(s);
			string toWideChar = Encoding.UTF8.GetString(getASCIIBits);
			if(toWideChar == null) {toWideChar = string.Empty;}
			return toWideChar;
		}
		#endregion
		
		private void AddSocket(Socket socket)
		{
			lock (m_connectedSocket)
			{
				if (!m_connectedSocket.Contains(socket))
				{
					m_connectedSocket.Add(socket);
				}
			}
		}
		/// <summary>
		/// Unsubscribes any console handler, closes the socket if still connected and drops it from
		/// the list; exceptions are ignored, and WorkerDisconnected is raised either way.
		/// </summary>
		private void RemoveWorker(ServerArgs srv)
		{
			try
			{
				Socket WrkSocketLoc = srv.Socket;
				if (WrkSocketLoc != null)
				{
					if (m_debugHandlers.ContainsKey(WrkSocketLoc))
					{
						this.DataReceived -= new OnDataReceived(m_debugHandlers[WrkSocketLoc].HandleMessage);
						m_debugHandlers.Remove(WrkSocketLoc);
					}
					if (WrkSocketLoc.Connected)
					{
						srv.Socket.Shutdown(SocketShutdown.Both);
						srv.Socket.Close();
					}
					lock (m_connectedSocket)
					{
						if (m_connectedSocket.Contains(WrkSocketLoc))
						{
							m_connectedSocket.Remove(WrkSocketLoc);
						}
					}
				}
			}
			catch (Exception)
			{
			}
			if (WorkerDisconnected != null)
			{
				WorkerDisconnected(srv);
			}
		}
		/// <summary>
		/// Handles one completed receive: zero bytes means the peer closed, otherwise the chunk is
		/// decoded as ASCII, dispatched by its content, and another receive is armed unless it was
		/// a shutdown command.
		/// </summary>
		private void _OnDataReceived(IAsyncResult ar)
		{
			ServerArgs WrkServerArg = (ServerArgs)ar.AsyncState;
			try
			{
				if (WrkServerArg.Socket == null || !WrkServerArg.Socket.Connected)
				{
					return;
				}
				int iRx = WrkServerArg.Socket.EndReceive (ar);
				if (iRx > 0)
				{
					string strdata = Encoding.ASCII.GetString(WrkServerArg.Data, 0, iRx);
					// Only a chunk that is exactly CRLF opens the console branch.
					if (strdata == "\r\n")
					{
						// Applies only when the connection arrived on the IPv4 loopback address,
						// judged by the local endpoint text.
						if (WrkServerArg.Socket.LocalEndPoint.ToString().StartsWith("127.0.0.1"))
						{
							if (suspended)
							{
								suspended = false;
								if (m_debugHandlers.ContainsKey(WrkServerArg.Socket))
								{
									this.DataReceived -= new OnDataReceived(m_debugHandlers[WrkServerArg.Socket].HandleMessage);
									m_debugHandlers.Remove(WrkServerArg.Socket);	
								}
								WrkServerArg.Socket.Close();
							}
							else
							{
								WrkServerArg.Socket.Send(Encoding.ASCII.GetBytes(GetServerInfo(WrkServerArg)));
								WrkServerArg.Socket.Send(Encoding.ASCII.GetBytes("\r\nEnter Debug mode? (y/n) "));
								// Blocks this callback thread with synchronous reads until a valid
								// answer; NULs are stripped, so only a chunk of exactly one letter
								// matches and "y\r\n" gets the invalid message.
								while(strdata != null && strdata.CompareTo("") != 0)
								{
									if (suspended)
										break;
									WrkServerArg.Data = new byte[ServerArgs.BUFFER_SIZE];
									WrkServerArg.Socket.Receive(WrkServerArg.Data, SocketFlags.None);
									strdata = Encoding.ASCII.GetString(WrkServerArg.Data);
									strdata = strdata.Replace("\0", "");
									if (strdata == "y" || strdata== "Y")
									{
										WrkServerArg.Socket.Send(Encoding.ASCII.GetBytes("\r\n____________________ Debug Mode ____________________\r\n"));
										DebugModeHandler handler = new DebugModeHandler(WrkServerArg);
										DataReceived += new OnDataReceived(handler.HandleMessage);
										m_debugHandlers[WrkServerArg.Socket] = handler;
										// Setting suspended ends the prompt loop; the socket is
										// then re-armed below and mirrors every later DataReceived
										// payload.
										suspended = true;
									}
									else if (strdata == "n" || strdata== "N")
									{
										WrkServerArg.Socket.Close();
									}
									else
									{
										WrkServerArg.Socket.Send(Encoding.ASCII.GetBytes(string.Format("invalid {0}", strdata)));
										WrkServerArg.Socket.Send(Encoding.ASCII.GetBytes("\r\nEnter Debug mode? (y/n) "));
									}
								}
							}
						}
					}
					else if (strdata.ToUpper().IndexOf("$$8CDATA8:")>=0)
					{
						string req = "";
						strdata = strdata.Substring(strdata.ToUpper().IndexOf("$$8CDATA8:"));
						// Keeps reading until an '&' appears, since the '&' marks the end of the
						// Base64 segment.
						while(strdata != null && strdata.CompareTo("") != 0)
						{
							req+=strdata;
							if (req.IndexOf('&')>=0)
								break;
							WrkServerArg.Data = new byte[ServerArgs.BUFFER_SIZE];
							WrkServerArg.Socket.Receive(WrkServerArg.Data, SocketFlags.None);
							strdata = Encoding.ASCII.GetString(WrkServerArg.Data);
							strdata = strdata.Replace("\0", "");
						}
						if (req.ToUpper().StartsWith("$$8CDATA8:"))
						{
							// After the prefix and any whitespace, the text up to the first '&' is
							// decoded and the '&' removed: "$$8CDATA8: aGk=&tail" becomes
							// "$$8CDATA8: hitail".
							int prefix = "$$8CDATA8:".Length;
							while(req.Length>prefix && char.IsWhiteSpace(req, prefix))
								prefix++;
							int idx = req.IndexOf('&',prefix);
							if (idx >= 0)
							{
								string encoded = req.Substring(prefix, idx - prefix);
								req = req.Substring(0, prefix) + DecodeString(encoded) + (req.Length > idx+1? req.Substring(idx+1) : "");
							}
						}
						WrkServerArg.SetStringData(req);
						if (DataReceived != null)
						{
							DataReceived ( WrkServerArg);
						}
					}
					else if (strdata.StartsWith("GET /gxlivepreviewservice"))
					{
							// Decoded again as UTF-8 so non-ASCII request text reaches handlers
							// intact; ASCII was used only for matching.
							strdata = Encoding.UTF8.GetString(WrkServerArg.Data, 0, iRx);
							WrkServerArg.SetStringData(strdata);
							if (SubscriptionReceived != null)
							{
								SubscriptionReceived(WrkServerArg);
							}
					}
					else if (strdata.StartsWith("POST /gxlivepreviewservice"))
					{
						// The POST is answered with an empty 200 before MessageReceived handlers
						// run.
						WrkServerArg.SetStringData(strdata);
						HttpWrapper message = new HttpWrapper(WrkServerArg);
						message.SendMessage("");

						if (MessageReceived != null)
						{
							MessageReceived(WrkServerArg);
						}
					}
					else if (strdata.StartsWith("OPTIONS"))
					{
						WrkServerArg.SetStringData(strdata);
						HttpWrapper message = new HttpWrapper(WrkServerArg);
						message.SendMessage("");
					}
					// Runs after the branches above and is honored only from a loopback peer; the
					// self-connect unblocks Accept so the loop can see shutingDown, and this
					// socket is not re-armed.
					if (strdata.StartsWith("SHUTDOWN") && IPAddress.IsLoopback(((IPEndPoint)WrkServerArg.Socket.RemoteEndPoint).Address))
					{
						shutingDown = true;
						Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
						IPEndPoint hostEndPoint = new IPEndPoint(IPAddress.Loopback, portNumber);
						client.Connect(hostEndPoint);
						client.Close();
					}
					else
					{
						// Re-arms with the same ServerArgs, whose Data may have been swapped for a
						// fresh buffer by the blocking reads above.
						WrkServerArg.Socket.BeginReceive(WrkServerArg.Data, 0, ServerArgs.BUFFER_SIZE,
							SocketFlags.None, new AsyncCallback(_OnDataReceived), WrkServerArg);
					}
				}
				else
				{
					RemoveWorker(WrkServerArg);
				}
			}
			catch(SocketException se)
			{
				errCode=8;
				errDescription="Error receiving data:\n"+se.Message;
				RemoveWorker(WrkServerArg);
			}
			catch(System.Exception e)
			{
				errCode=9;
				errDescription="Error: "+e.Message;
				RemoveWorker(WrkServerArg);
			}
		}
		/// <summary>
		/// Sends a hand-built preflight reply with Content-Length 0 and Connection: close; any
		/// failure is ignored.
		/// </summary>
		private void SendAcceptXDomain(ServerArgs args)
		{
			try
			{
				string msg = HeaderInitial + "0\r\n";
				msg = SetXDomainHeaders(args, msg);
				msg += HeaderEnded.Replace("keep-alive","close");
				Byte[] data = Encoding.ASCII.GetBytes(msg);
				Send(args, data);
			}
			catch
			{
			}
		}
		/// <summary>
		/// A header missing from the request is written with an empty value.
		/// </summary>
		private string SetXDomainHeaders(ServerArgs args, string msg)
		{
			msg += string.Format(XDOMAIN_ORIGIN_Format, GetHeader(args, "Origin"));
			msg += string.Format(XDOMAIN_HEADERS_Format, GetHeader(args, "Access-Control-Request-Headers"));
			msg += XDOMAIN_METHODS;
			return msg;
		}
		/// <summary>
		/// HttpWrapper re-parses WrkServerArg.StringData, so the CORS headers reflect whatever
		/// request text was last stored there.
		/// </summary>
		public void Send(ServerArgs WrkServerArg, string respData)
		{
			try
			{
				HttpWrapper message = new HttpWrapper(WrkServerArg);
				message.SendMessage(respData);
			}
			catch(SocketException se)
			{
				errCode=8;
				errDescription="Error sending data:\n"+se.Message;
			}
			catch(System.Exception e)
			{
				errCode=9;
				errDescription="Error: "+e.Message;
			}
		}

		/// <summary>
		/// Writes raw bytes as given; NoDelay makes the socket send them without waiting to merge
		/// with later writes.
		/// </summary>
		public void Send(ServerArgs WrkServerArg, Byte[] respData)
		{
			try
			{
				if (WrkServerArg.Socket.Connected)
				{
					WrkServerArg.Socket.NoDelay = true;
					WrkServerArg.Socket.Send(respData);
				}
			}
			catch(SocketException se)
			{
				errCode=8;
				errDescription="Error sending data:\n"+se.Message;
			}
			catch(System.Exception e)
			{
				errCode=9;
				errDescription="Error: "+e.Message;
			}
		}

		/// <summary>
		/// Case-insensitive lookup of a header in the raw request; "Origin: abc\r\n" yields "abc",
		/// with Trim removing the space and the '\r'.
		/// </summary>
		private string GetHeader(ServerArgs args, string name)
		{
			name = name.ToLower();
			if (!name.EndsWith(":"))
			{
				name = name + ":";
			}
			return GetInner(args.StringData, name, "\n");
		}

		/// <summary>
		/// Returns the trimmed text between start and the next end after it, or empty when either
		/// is absent; positions found in the lowercased text are applied to the original.
		/// </summary>
		private string GetInner(string data, string start, string end)
		{
			string val = string.Empty;
			int start_pos = data.ToLower().IndexOf(start);
			if (start_pos >= 0)
			{
				int end_pos = data.ToLower().IndexOf(end, start_pos);
				if (end_pos > 0)
				{
					val = data.Substring(start_pos + start.Length, end_pos - start_pos - start.Length).Trim();
				}
			}
			return val;
		}
	}
}
