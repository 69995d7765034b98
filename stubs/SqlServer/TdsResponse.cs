// Stand-in for SQL Server that hands statements on to MariaDB: writes the TDS tokens of a reply and sends
// them in packets of the negotiated size.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
	/// <summary>
	/// Builds the token stream of a server reply and cuts it into TDS packets. TdsColumn.For picks
	/// a wire type and length from a .NET type. ColumnMetadata and ReturnValueToken write that type
	/// info, and Row and Value write each value in the matching layout, so a column must go through
	/// both the same way. Writes collect in a memory buffer: Bytes sends the full packets once the
	/// buffer holds four packet sizes' worth, and End sends the rest with the end-of-message bit
	/// and resets the packet counter for the next reply.
	/// </summary>
	internal static class Tds
	{
		// packet types
		public const byte SqlBatch = 0x01;
		public const byte Rpc = 0x03;
		public const byte Reply = 0x04;
		public const byte Attention = 0x06;
		public const byte TransactionManager = 0x0E;
		public const byte Login7 = 0x10;
		public const byte PreLogin = 0x12;

		// tokens
		public const byte ReturnStatus = 0x79;
		public const byte ColMetadata = 0x81;
		public const byte Error = 0xAA;
		public const byte Info = 0xAB;
		public const byte ReturnValue = 0xAC;
		public const byte LoginAck = 0xAD;
		public const byte Row = 0xD1;
		public const byte EnvChange = 0xE3;
		public const byte Done = 0xFD;
		public const byte DoneProc = 0xFE;
		public const byte DoneInProc = 0xFF;

		// DONE status
		public const ushort DoneFinal = 0x00;
		public const ushort DoneMore = 0x01;
		public const ushort DoneError = 0x02;
		public const ushort DoneCount = 0x10;
		public const ushort DoneAttention = 0x20;

		// DONE CurCmd
		public const ushort CmdSelect = 0xC1;
		public const ushort CmdInsert = 0xC3;
		public const ushort CmdDelete = 0xC4;
		public const ushort CmdUpdate = 0xC5;
		public const ushort CmdMerge = 0x117;

		// data types
		public const byte Image = 0x22;
		public const byte Text = 0x23;
		public const byte Guid = 0x24;
		public const byte IntN = 0x26;
		public const byte DateN = 0x28;
		public const byte TimeN = 0x29;
		public const byte DateTime2N = 0x2A;
		public const byte DateTimeOffsetN = 0x2B;
		public const byte Int1 = 0x30;
		public const byte Bit = 0x32;
		public const byte Int2 = 0x34;
		public const byte Int4 = 0x38;
		public const byte DateTim4 = 0x3A;
		public const byte Flt4 = 0x3B;
		public const byte Money = 0x3C;
		public const byte DateTime = 0x3D;
		public const byte Flt8 = 0x3E;
		public const byte NText = 0x63;
		public const byte BitN = 0x68;
		public const byte DecimalN = 0x6A;
		public const byte NumericN = 0x6C;
		public const byte FltN = 0x6D;
		public const byte MoneyN = 0x6E;
		public const byte DateTimeN = 0x6F;
		public const byte Money4 = 0x7A;
		public const byte Int8 = 0x7F;
		public const byte BigVarBinary = 0xA5;
		public const byte BigVarChar = 0xA7;
		public const byte BigBinary = 0xAD;
		public const byte BigChar = 0xAF;
		public const byte NVarChar = 0xE7;
		public const byte NChar = 0xEF;
		public const byte Xml = 0xF1;

		/// <summary>Collation sent for character data: Latin1 general, case-insensitive (code page 1252).</summary>
		public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

		public static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);
	}

	/// <summary>A column of a result set (or an output parameter) as it goes out in TDS.</summary>
	internal sealed class TdsColumn
	{
		public string Name;
		public byte Type;
		/// <summary>Byte length for fixed and var types; -1 for (max) types sent as PLP.</summary>
		public int Length;
		public byte Precision;
		public byte Scale;
		public bool Identity;

		public static TdsColumn For(string name, Type type, int size, int precision, int scale, bool identity)
		{
			TdsColumn c = new TdsColumn { Name = name ?? "", Identity = identity };
			if (type == typeof(bool)) { c.Type = Tds.BitN; c.Length = 1; }
			else if (type == typeof(byte)) { c.Type = Tds.IntN; c.Length = 1; }
			else if (type == typeof(sbyte) || type == typeof(short)) { c.Type = Tds.IntN; c.Length = 2; }
			else if (type == typeof(ushort) || type == typeof(int)) { c.Type = Tds.IntN; c.Length = 4; }
			else if (type == typeof(uint) || type == typeof(long)) { c.Type = Tds.IntN; c.Length = 8; }
			else if (type == typeof(ulong) || type == typeof(decimal))
			{
				c.Type = Tds.DecimalN; c.Length = 17; c.Precision = 38;
				c.Scale = (byte)(type == typeof(ulong) ? 0 : Math.Max(0, Math.Min(scale, 38)));
			}
			else if (type == typeof(float)) { c.Type = Tds.FltN; c.Length = 4; }
			else if (type == typeof(double)) { c.Type = Tds.FltN; c.Length = 8; }
			else if (type == typeof(DateTime)) { c.Type = Tds.DateTimeN; c.Length = 8; }
			else if (type == typeof(DateTimeOffset)) { c.Type = Tds.DateTimeOffsetN; c.Scale = 7; }
			else if (type == typeof(TimeSpan)) { c.Type = Tds.TimeN; c.Scale = 7; }
			else if (type == typeof(Guid)) { c.Type = Tds.Guid; c.Length = 16; }
			else if (type == typeof(byte[]))
			{
				c.Type = Tds.BigVarBinary;
				c.Length = size > 0 && size <= 8000 ? size : -1;
			}
			else
			{
				c.Type = Tds.NVarChar;
				c.Length = size > 0 && size <= 4000 ? size * 2 : -1;
			}
			return c;
		}
	}

	/// <summary>
	/// The reply being written: tokens go into a buffer that leaves in packets of the negotiated size as it fills.
	/// </summary>
	internal sealed class TdsResponse
	{
		private readonly Stream m_stream;
		private readonly int m_packetSize;
		private MemoryStream m_buffer = new MemoryStream();
		private byte m_packetId = 1;

		public TdsResponse(Stream stream, int packetSize)
		{
			m_stream = stream;
			m_packetSize = packetSize;
		}

		public void Byte(byte value)
		{
			m_buffer.WriteByte(value);
		}

		public void Bytes(byte[] value)
		{
			m_buffer.Write(value, 0, value.Length);
			if (m_buffer.Length >= m_packetSize * 4)
				SendFullPackets();
		}

		public void UInt16(int value)
		{
			Byte((byte)value);
			Byte((byte)(value >> 8));
		}

		public void Int32(int value)
		{
			Bytes(BitConverter.GetBytes(value));
		}

		public void Int64(long value)
		{
			Bytes(BitConverter.GetBytes(value));
		}

		/// <summary>B_VARCHAR: a byte of character count, then UTF-16.</summary>
		public void BVarChar(string value)
		{
			value = value ?? "";
			if (value.Length > 255)
				value = value.Substring(0, 255);
			Byte((byte)value.Length);
			Bytes(Encoding.Unicode.GetBytes(value));
		}

		/// <summary>US_VARCHAR: a ushort of character count, then UTF-16.</summary>
		public void UsVarChar(string value)
		{
			value = value ?? "";
			UInt16(value.Length);
			Bytes(Encoding.Unicode.GetBytes(value));
		}

		public void LoginAck(string progName, int major, int minor, int build)
		{
			byte[] name = Encoding.Unicode.GetBytes(progName);
			Byte(Tds.LoginAck);
			UInt16(1 + 4 + 1 + name.Length + 4);
			Byte(1); // SQL_TSQL
			// Always claims TDS 7.4, whatever version the client asked for; a real server
			// acknowledges the version it negotiated with the client.
			Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
			Byte((byte)progName.Length);
			Bytes(name);
			Byte((byte)major);
			Byte((byte)minor);
			Byte((byte)(build >> 8));
			Byte((byte)build);
		}

		public void EnvChange(byte type, string newValue, string oldValue)
		{
			newValue = newValue ?? "";
			oldValue = oldValue ?? "";
			Byte(Tds.EnvChange);
			UInt16(1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2);
			Byte(type);
			BVarChar(newValue);
			BVarChar(oldValue);
		}

		public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
		{
			Byte(Tds.EnvChange);
			UInt16(1 + 1 + newValue.Length + 1 + oldValue.Length);
			Byte(type);
			Byte((byte)newValue.Length);
			Bytes(newValue);
			Byte((byte)oldValue.Length);
			Bytes(oldValue);
		}

		public void Done(byte token, ushort status, ushort curCmd, long rowCount)
		{
			Byte(token);
			UInt16(status);
			UInt16(curCmd);
			Int64(rowCount);
		}

		public void Message(byte token, int number, byte state, byte severity, string text, string server, string proc, int line)
		{
			text = text ?? "";
			server = server ?? "";
			proc = proc ?? "";
			if (server.Length > 255) server = server.Substring(0, 255);
			Byte(token);
			UInt16(4 + 1 + 1 + 2 + text.Length * 2 + 1 + server.Length * 2 + 1 + proc.Length * 2 + 4);
			Int32(number);
			Byte(state);
			Byte(severity);
			UsVarChar(text);
			BVarChar(server);
			BVarChar(proc);
			Int32(line);
		}

		public void ReturnStatusToken(int value)
		{
			Byte(Tds.ReturnStatus);
			Int32(value);
		}

		public void ColumnMetadata(IList<TdsColumn> columns)
		{
			Byte(Tds.ColMetadata);
			UInt16(columns.Count);
			foreach (TdsColumn c in columns)
			{
				Int32(0); // user type
				// Every column is reported as nullable and updatable, whatever its source; a real
				// SQL Server reports each column's own nullability.
				UInt16(0x0001 | 0x0008 | (c.Identity ? 0x0010 : 0)); // nullable, updatable
				TypeInfo(c);
				BVarChar(c.Name);
			}
		}

		public void ReturnValueToken(int ordinal, string name, TdsColumn c, object value)
		{
			Byte(Tds.ReturnValue);
			UInt16(ordinal);
			BVarChar(name);
			Byte(0x01); // output parameter
			Int32(0);
			UInt16(0x0001);
			TypeInfo(c);
			Value(c, value);
		}

		/// <summary>
		/// Only the types that TdsColumn.For produces, plus NumericN and DateTime2N, get a type
		/// description here; any other type throws, whereas a real server can describe every column
		/// type.
		/// </summary>
		private void TypeInfo(TdsColumn c)
		{
			Byte(c.Type);
			switch (c.Type)
			{
				case Tds.IntN:
				case Tds.BitN:
				case Tds.FltN:
				case Tds.DateTimeN:
				case Tds.Guid:
					Byte((byte)c.Length);
					break;
				case Tds.DecimalN:
				case Tds.NumericN:
					Byte((byte)c.Length);
					Byte(c.Precision);
					Byte(c.Scale);
					break;
				case Tds.TimeN:
				case Tds.DateTime2N:
				case Tds.DateTimeOffsetN:
					Byte(c.Scale);
					break;
				case Tds.NVarChar:
					UInt16(c.Length < 0 ? 0xFFFF : c.Length);
					Bytes(Tds.Collation);
					break;
				case Tds.BigVarBinary:
					UInt16(c.Length < 0 ? 0xFFFF : c.Length);
					break;
				default:
					throw new NotSupportedException("column type " + c.Type);
			}
		}

		public void Row(IList<TdsColumn> columns, object[] values)
		{
			// values that do not fit their column fail here, before any byte of the row is written
			for (int i = 0; i < columns.Count; i++)
				values[i] = Fit(columns[i], values[i]);
			Byte(Tds.Row);
			for (int i = 0; i < columns.Count; i++)
				Value(columns[i], values[i]);
		}

		private static object Fit(TdsColumn c, object value)
		{
			if (value == null || value is DBNull)
				return DBNull.Value;
			switch (c.Type)
			{
				case Tds.IntN: return Convert.ToInt64(value);
				case Tds.BitN: return Convert.ToBoolean(value);
				case Tds.FltN: return Convert.ToDouble(value);
				case Tds.DateTimeN: return Convert.ToDateTime(value);
				case Tds.DecimalN: return Convert.ToDecimal(value);
				case Tds.Guid: return value is Guid ? value : new Guid(value.ToString());
				default: return value;
			}
		}

		private void Value(TdsColumn c, object value)
		{
			bool isNull = value == null || value is DBNull;
			switch (c.Type)
			{
				case Tds.IntN:
					if (isNull) { Byte(0); break; }
					long l = Convert.ToInt64(value);
					Byte((byte)c.Length);
					if (c.Length == 1) Byte((byte)l);
					else if (c.Length == 2) UInt16((int)l);
					else if (c.Length == 4) Int32((int)l);
					else Int64(l);
					break;
				case Tds.BitN:
					if (isNull) { Byte(0); break; }
					Byte(1);
					Byte((byte)(Convert.ToBoolean(value) ? 1 : 0));
					break;
				case Tds.FltN:
					if (isNull) { Byte(0); break; }
					Byte((byte)c.Length);
					if (c.Length == 4) Bytes(BitConverter.GetBytes(Convert.ToSingle(value)));
					else Bytes(BitConverter.GetBytes(Convert.ToDouble(value)));
					break;
				case Tds.DateTimeN:
					if (isNull) { Byte(0); break; }
					Byte(8);
					DateTime d = Convert.ToDateTime(value);
					int days = (int)(d.Date - Tds.SqlEpoch).TotalDays;
					long ticks = d.TimeOfDay.Ticks;
					int threeHundredths = (int)Math.Round(ticks * 300.0 / TimeSpan.TicksPerSecond);
					if (threeHundredths >= 300 * 86400)
					{
						days++;
						threeHundredths = 0;
					}
					Int32(days);
					Int32(threeHundredths);
					break;
				case Tds.DateTimeOffsetN:
					if (isNull) { Byte(0); break; }
					DateTimeOffset dto = (DateTimeOffset)value;
					Byte(5 + 3 + 2);
					TimeAndDate(dto.UtcDateTime, true);
					UInt16((int)dto.Offset.TotalMinutes);
					break;
				case Tds.TimeN:
					if (isNull) { Byte(0); break; }
					Byte(5);
					long t = ((TimeSpan)value).Ticks;
					for (int i = 0; i < 5; i++) Byte((byte)(t >> (8 * i)));
					break;
				case Tds.Guid:
					if (isNull) { Byte(0); break; }
					Byte(16);
					Bytes(value is Guid ? ((Guid)value).ToByteArray() : new Guid(value.ToString()).ToByteArray());
					break;
				case Tds.DecimalN:
					if (isNull) { Byte(0); break; }
					decimal m = Convert.ToDecimal(value);
					BigInteger scaled = new BigInteger(Math.Round(m * Pow10(c.Scale)));
					Byte(17);
					Byte((byte)(scaled.Sign < 0 ? 0 : 1));
					byte[] mag = BigInteger.Abs(scaled).ToByteArray();
					byte[] sixteen = new byte[16];
					Array.Copy(mag, sixteen, Math.Min(mag.Length, 16));
					Bytes(sixteen);
					break;
				case Tds.NVarChar:
					if (isNull) { Null(c); break; }
					VarData(c, Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)));
					break;
				case Tds.BigVarBinary:
					if (isNull) { Null(c); break; }
					VarData(c, value as byte[] ?? Encoding.UTF8.GetBytes(value.ToString()));
					break;
			}
		}

		private void TimeAndDate(DateTime d, bool scale7)
		{
			long t = d.TimeOfDay.Ticks;
			for (int i = 0; i < 5; i++) Byte((byte)(t >> (8 * i)));
			int days = (int)(d.Date - DateTime.MinValue).TotalDays;
			Byte((byte)days);
			Byte((byte)(days >> 8));
			Byte((byte)(days >> 16));
		}

		private static decimal Pow10(int n)
		{
			decimal r = 1;
			for (int i = 0; i < n; i++) r *= 10;
			return r;
		}

		private void Null(TdsColumn c)
		{
			if (c.Length < 0)
				Int64(-1);
			else
				UInt16(0xFFFF);
		}

		private void VarData(TdsColumn c, byte[] data)
		{
			if (c.Length < 0)
			{
				Int64(data.Length);
				if (data.Length > 0)
				{
					Int32(data.Length);
					Bytes(data);
				}
				Int32(0);
			}
			else
			{
				UInt16(data.Length);
				Bytes(data);
			}
		}

		private void SendFullPackets()
		{
			int payload = m_packetSize - 8;
			byte[] data = m_buffer.ToArray();
			int offset = 0;
			while (data.Length - offset > payload)
			{
				SendPacket(data, offset, payload, false);
				offset += payload;
			}
			m_buffer = new MemoryStream();
			m_buffer.Write(data, offset, data.Length - offset);
		}

		/// <summary>Sends what is left as the last packet of the reply.</summary>
		public void End()
		{
			SendFullPackets();
			byte[] data = m_buffer.ToArray();
			SendPacket(data, 0, data.Length, true);
			m_buffer = new MemoryStream();
			m_packetId = 1;
		}

		private void SendPacket(byte[] data, int offset, int count, bool last)
		{
			byte[] packet = new byte[count + 8];
			packet[0] = Tds.Reply;
			packet[1] = (byte)(last ? 1 : 0);
			packet[2] = (byte)((count + 8) >> 8);
			packet[3] = (byte)(count + 8);
			// Header bytes 4 and 5 (SPID) and byte 7 (window) stay zero here; a real SQL Server
			// puts the session's process id in bytes 4 and 5 of each reply packet.
			packet[6] = m_packetId++;
			Array.Copy(data, offset, packet, 8, count);
			m_stream.Write(packet, 0, packet.Length);
			if (last)
				m_stream.Flush();
		}
	}
}
