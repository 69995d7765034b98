// Stand-in for SQL Server that hands statements on to MariaDB: one client connection, speaking TDS 7.4
// (prelogin without encryption, LOGIN7, SQL batches, RPC requests, transaction manager requests, attention).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
	/// <summary>
	/// Serves one TCP client. Run joins packets into whole messages until the end-of-message bit,
	/// dispatches on the type of the first packet and answers each message through a fresh
	/// TdsResponse from NewResponse, which also adds any pending reset notice. Login has to come
	/// first, because it creates the SqlSession the other handlers use and fixes the packet size
	/// for every later reply. The sp_ prepare and execute procedures, given by id or by name, are
	/// handled here with a per-connection map of prepared statements, and all other procedures go
	/// to SqlSession.RunProcedure.
	/// </summary>
	internal sealed class TdsSession
	{
		// RPC procedure ids
		private const int SpExecuteSql = 10;
		private const int SpPrepare = 11;
		private const int SpExecute = 12;
		private const int SpPrepExec = 13;
		private const int SpUnprepare = 15;

		private readonly TdsServer m_server;
		private readonly TcpClient m_client;
		private readonly NetworkStream m_stream;
		private int m_packetSize = 4096;
		private SqlSession m_sql;
		private readonly Dictionary<int, KeyValuePair<string, string>> m_prepared = new Dictionary<int, KeyValuePair<string, string>>();

		public TdsSession(TdsServer server, TcpClient client)
		{
			m_server = server;
			m_client = client;
			m_client.NoDelay = true;
			m_stream = client.GetStream();
		}

		public void Close()
		{
			try { m_client.Close(); }
			catch (Exception) { }
		}

		public void Run()
		{
			try
			{
				byte type, status;
				byte[] message;
				while (ReadMessage(out type, out status, out message))
				{
					if (m_sql != null && (status & 0x18) != 0)
						m_sql.Reset();
					switch (type)
					{
						case Tds.PreLogin:
							PreLogin();
							break;
						case Tds.Login7:
							if (!Login(new TdsRequest(message)))
								return;
							break;
						case Tds.SqlBatch:
							Batch(new TdsRequest(message));
							break;
						case Tds.Rpc:
							Rpc(new TdsRequest(message));
							break;
						case Tds.TransactionManager:
							TransactionManager(new TdsRequest(message));
							break;
						case Tds.Attention:
							TdsResponse r = NewResponse();
							r.Done(Tds.Done, Tds.DoneAttention, 0, 0);
							r.End();
							break;
						default:
							return;
					}
					if (m_sql != null && m_sql.Killed)
						return;
				}
			}
			catch (IOException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
			catch (Exception ex)
			{
				// a request this endpoint cannot read: the connection ends, the other sessions go on
				Console.Error.WriteLine("SQL Server stand-in: session closed after " + ex);
			}
			finally
			{
				if (m_sql != null)
					m_sql.Dispose();
				Close();
			}
		}

		private TdsResponse NewResponse()
		{
			TdsResponse r = new TdsResponse(m_stream, m_packetSize);
			if (m_sql != null && m_sql.ResetPending)
			{
				r.EnvChange(18, new byte[0], new byte[0]);
				m_sql.ResetPending = false;
			}
			return r;
		}

		private bool ReadMessage(out byte type, out byte status, out byte[] message)
		{
			type = 0;
			status = 0;
			message = null;
			MemoryStream ms = new MemoryStream();
			byte[] header = new byte[8];
			bool first = true;
			while (true)
			{
				if (!ReadFully(header, 8))
					return false;
				if (first)
				{
					type = header[0];
					status = header[1];
					first = false;
				}
				int length = (header[2] << 8) | header[3];
				byte[] body = new byte[length - 8];
				if (!ReadFully(body, body.Length))
					return false;
				ms.Write(body, 0, body.Length);
				if ((header[1] & 0x01) != 0)
					break;
			}
			message = ms.ToArray();
			return true;
		}

		private bool ReadFully(byte[] buffer, int count)
		{
			int read = 0;
			while (read < count)
			{
				int n = m_stream.Read(buffer, read, count - read);
				if (n <= 0)
					return false;
				read += n;
			}
			return true;
		}

		/// <summary>Answers the prelogin: version, no encryption, no MARS.</summary>
		private void PreLogin()
		{
			// The prelogin VERSION field carries this assembly's version, not a SQL Server release
			// number.
			Version v = typeof(TdsSession).Assembly.GetName().Version;
			byte[][] options =
			{
				new byte[] { (byte)v.Major, (byte)v.Minor, (byte)(v.Build >> 8), (byte)v.Build, 0, 0 }, // VERSION
				new byte[] { 0x02 }, // ENCRYPTION: not supported
				new byte[] { 0x00 }, // INSTOPT
				new byte[0], // THREADID
				new byte[] { 0x00 }, // MARS off
			};
			MemoryStream ms = new MemoryStream();
			int offset = options.Length * 5 + 1;
			for (int i = 0; i < options.Length; i++)
			{
				ms.WriteByte((byte)i);
				ms.WriteByte((byte)(offset >> 8));
				ms.WriteByte((byte)offset);
				ms.WriteByte((byte)(options[i].Length >> 8));
				ms.WriteByte((byte)options[i].Length);
				offset += options[i].Length;
			}
			ms.WriteByte(0xFF);
			foreach (byte[] o in options)
				ms.Write(o, 0, o.Length);
			TdsResponse r = NewResponse();
			r.Bytes(ms.ToArray());
			r.End();
		}

		private bool Login(TdsRequest req)
		{
			req.Position = 8;
			int packetSize = req.Int32();
			req.Position = 25;
			bool integrated = (req.Byte() & 0x80) != 0;
			string host = Field(req, 36);
			string user = Field(req, 40);
			string password = Password(req, 44);
			string app = Field(req, 48);
			string database = Field(req, 68);

			if (packetSize >= 512 && packetSize <= 32767)
				m_packetSize = packetSize;
			TdsResponse r = NewResponse();
			m_sql = new SqlSession(m_server);
			if (!m_sql.Login(user, password, integrated, database, host, app, r))
			{
				r.End();
				return false;
			}
			r.EnvChange(7, Tds.Collation, new byte[0]);
			r.EnvChange(2, "us_english", "");
			r.EnvChange(4, m_packetSize.ToString(), "4096");
			Version mariaDb = m_sql.ServerVersion;
			// The acknowledgement names SQL Server but carries the MariaDB version numbers instead
			// of those of a real SQL Server release.
			r.LoginAck("Microsoft SQL Server", mariaDb.Major, Math.Max(0, mariaDb.Minor), Math.Max(0, mariaDb.Build));
			r.Done(Tds.Done, Tds.DoneFinal, 0, 0);
			r.End();
			return true;
		}

		private static string Field(TdsRequest req, int at)
		{
			req.Position = at;
			int offset = req.UInt16();
			int chars = req.UInt16();
			return chars == 0 ? "" : req.UnicodeAt(offset, chars);
		}

		/// <summary>LOGIN7 carries the password with each byte's nibbles swapped and XORed with 0xA5.</summary>
		private static string Password(TdsRequest req, int at)
		{
			req.Position = at;
			int offset = req.UInt16();
			int chars = req.UInt16();
			req.Position = offset;
			byte[] b = req.Bytes(chars * 2);
			for (int i = 0; i < b.Length; i++)
			{
				int x = b[i] ^ 0xA5;
				b[i] = (byte)(((x & 0x0F) << 4) | (x >> 4));
			}
			return Encoding.Unicode.GetString(b);
		}

		private void Batch(TdsRequest req)
		{
			req.AllHeaders();
			string sql = req.Unicode((req.Length - req.Position) / 2);
			TdsResponse r = NewResponse();
			m_sql.RunBatch(sql, new List<TdsParameter>(), r, false);
			r.End();
		}

		private void Rpc(TdsRequest req)
		{
			req.AllHeaders();
			TdsResponse r = NewResponse();
			while (!req.AtEnd)
			{
				string procName = null;
				int procId = 0;
				List<TdsParameter> parameters = new List<TdsParameter>();
				try
				{
					ReadRpc(req, out procId, out procName, parameters);
				}
				catch (NotSupportedException ex)
				{
					m_sql.SendError(r, 8016, 16, "The incoming RPC request is not supported by this server: " + ex.Message);
					r.Done(Tds.Done, Tds.DoneError, 0, 0);
					break;
				}
				RunRpc(procId, procName, parameters, r, req.AtEnd);
			}
			r.End();
		}

		private static void ReadRpc(TdsRequest req, out int procId, out string procName, List<TdsParameter> parameters)
		{
			{
				int nameLength = req.UInt16();
				procName = null;
				procId = 0;
				if (nameLength == 0xFFFF)
					procId = req.UInt16();
				else
					procName = req.Unicode(nameLength);
				req.UInt16(); // option flags
				while (!req.AtEnd)
				{
					int b = req.Byte();
					if (b == 0xFF || b == 0x80)
						break;
					req.Position--;
					parameters.Add(req.Parameter());
				}
			}
		}

		private void RunRpc(int procId, string procName, List<TdsParameter> parameters, TdsResponse r, bool last)
		{
			if (procName != null)
			{
				switch (procName.ToLowerInvariant())
				{
					case "sp_executesql": procId = SpExecuteSql; break;
					case "sp_prepare": procId = SpPrepare; break;
					case "sp_execute": procId = SpExecute; break;
					case "sp_prepexec": procId = SpPrepExec; break;
					case "sp_unprepare": procId = SpUnprepare; break;
				}
			}
			int status = 0;
			switch (procId)
			{
				case SpExecuteSql:
					status = m_sql.RunBatch(Convert.ToString(parameters[0].Value), parameters.GetRange(Math.Min(2, parameters.Count), Math.Max(0, parameters.Count - 2)), r, true) ? 0 : 1;
					break;
				case SpPrepare:
				case SpPrepExec:
				{
					// @handle output, @params, @stmt [, values]
					int handle = m_prepared.Count + 1;
					m_prepared[handle] = new KeyValuePair<string, string>(Convert.ToString(parameters[1].Value), Convert.ToString(parameters[2].Value));
					r.ReturnValueToken(0, parameters[0].Name, TdsColumn.For("", typeof(int), 0, 0, 0, false), handle);
					if (procId == SpPrepExec)
						status = m_sql.RunBatch(Convert.ToString(parameters[2].Value), parameters.GetRange(3, parameters.Count - 3), r, true) ? 0 : 1;
					break;
				}
				case SpExecute:
				{
					KeyValuePair<string, string> prepared;
					if (m_prepared.TryGetValue(Convert.ToInt32(parameters[0].Value), out prepared))
						status = m_sql.RunBatch(prepared.Value, parameters.GetRange(1, parameters.Count - 1), r, true) ? 0 : 1;
					else
						m_sql.SendError(r, 8179, 16, "Could not find prepared statement with handle " + parameters[0].Value + ".");
					break;
				}
				case SpUnprepare:
					m_prepared.Remove(Convert.ToInt32(parameters[0].Value));
					break;
				default:
					status = m_sql.RunProcedure(procName, parameters, r) ? 0 : 1;
					break;
			}
			r.ReturnStatusToken(status);
			r.Done(Tds.DoneProc, (ushort)(last ? Tds.DoneFinal : Tds.DoneMore), 0, 0);
		}

		private void TransactionManager(TdsRequest req)
		{
			req.AllHeaders();
			int request = req.UInt16();
			TdsResponse r = NewResponse();
			bool ok = true;
			switch (request)
			{
				case 5: // TM_BEGIN_XACT
				{
					int isolation = req.Byte();
					req.BVarByteUnicode();
					ok = m_sql.BeginTransaction(isolation, r);
					break;
				}
				case 7: // TM_COMMIT_XACT
				case 8: // TM_ROLLBACK_XACT
				{
					string name = req.BVarByteUnicode();
					bool begin = !req.AtEnd && (req.Byte() & 0x01) != 0;
					ok = request == 7 ? m_sql.CommitTransaction(r) : m_sql.RollbackTransaction(name, r);
					if (begin && ok)
					{
						int isolation = req.AtEnd ? 0 : req.Byte();
						ok = m_sql.BeginTransaction(isolation, r);
					}
					break;
				}
				case 9: // TM_SAVE_XACT
					ok = m_sql.SaveTransaction(req.BVarByteUnicode(), r);
					break;
				default:
					m_sql.SendError(r, 8509, 16, "Transaction manager request " + request + " is not supported.");
					ok = false;
					break;
			}
			r.Done(Tds.Done, ok ? Tds.DoneFinal : Tds.DoneError, 0, 0);
			r.End();
		}
	}
}
