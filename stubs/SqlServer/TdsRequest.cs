// Stand-in for SQL Server that hands statements on to MariaDB: reads what a client request holds (LOGIN7
// fields, RPC names and parameters with their TDS types).
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
	/// <summary>A parameter of an RPC request.</summary>
	internal sealed class TdsParameter
	{
		public string Name;
		public bool Output;
		public byte Type;
		public object Value;
	}

	internal sealed class TdsRequest
	{
		private static Encoding s_ansi;

		private readonly byte[] m_data;
		private int m_pos;

		public TdsRequest(byte[] data)
		{
			m_data = data;
		}

		public int Position
		{
			get { return m_pos; }
			set { m_pos = value; }
		}

		public bool AtEnd
		{
			get { return m_pos >= m_data.Length; }
		}

		public int Length
		{
			get { return m_data.Length; }
		}

		private static Encoding Ansi
		{
			get
			{
				if (s_ansi == null)
				{
					try { s_ansi = Encoding.GetEncoding(1252); }
					catch (Exception) { s_ansi = Encoding.GetEncoding("iso-8859-1"); }
				}
				return s_ansi;
			}
		}

		public byte Byte()
		{
			return m_data[m_pos++];
		}

		public ushort UInt16()
		{
			ushort v = BitConverter.ToUInt16(m_data, m_pos);
			m_pos += 2;
			return v;
		}

		public int Int32()
		{
			int v = BitConverter.ToInt32(m_data, m_pos);
			m_pos += 4;
			return v;
		}

		public long Int64()
		{
			long v = BitConverter.ToInt64(m_data, m_pos);
			m_pos += 8;
			return v;
		}

		public byte[] Bytes(int count)
		{
			byte[] b = new byte[count];
			Array.Copy(m_data, m_pos, b, 0, count);
			m_pos += count;
			return b;
		}

		public string Unicode(int chars)
		{
			string s = Encoding.Unicode.GetString(m_data, m_pos, chars * 2);
			m_pos += chars * 2;
			return s;
		}

		public string UnicodeAt(int offset, int chars)
		{
			return Encoding.Unicode.GetString(m_data, offset, chars * 2);
		}

		public string BVarChar()
		{
			return Unicode(Byte());
		}

		/// <summary>B_VARBYTE holding UTF-16 (transaction names): a byte of byte count.</summary>
		public string BVarByteUnicode()
		{
			return Unicode(Byte() / 2);
		}

		/// <summary>Skips ALL_HEADERS, returning the transaction descriptor it names (0 when none).</summary>
		public long AllHeaders()
		{
			int start = m_pos;
			int total = Int32();
			long descriptor = 0;
			while (m_pos < start + total)
			{
				int headerStart = m_pos;
				int length = Int32();
				ushort type = UInt16();
				if (type == 2)
					descriptor = BitConverter.ToInt64(m_data, m_pos);
				m_pos = headerStart + length;
			}
			m_pos = start + total;
			return descriptor;
		}

		/// <summary>Reads one RPC parameter: name, status, TYPE_INFO and value.</summary>
		public TdsParameter Parameter()
		{
			TdsParameter p = new TdsParameter();
			p.Name = BVarChar();
			byte status = Byte();
			p.Output = (status & 0x01) != 0;
			p.Type = Byte();
			p.Value = TypedValue(p.Type);
			return p;
		}

		private object TypedValue(byte type)
		{
			switch (type)
			{
				case Tds.Int1: return Byte();
				case Tds.Bit: return Byte() != 0;
				case Tds.Int2: return (short)UInt16();
				case Tds.Int4: return Int32();
				case Tds.Int8: return Int64();
				case Tds.Flt4: return BitConverter.ToSingle(Bytes(4), 0);
				case Tds.Flt8: return BitConverter.ToDouble(Bytes(8), 0);
				case Tds.Money: return MoneyValue(8);
				case Tds.Money4: return MoneyValue(4);
				case Tds.DateTime: return DateTimeValue(8);
				case Tds.DateTim4: return DateTimeValue(4);
				case Tds.IntN:
				{
					Byte();
					int len = Byte();
					switch (len)
					{
						case 0: return DBNull.Value;
						case 1: return Byte();
						case 2: return (short)UInt16();
						case 4: return Int32();
						default: return Int64();
					}
				}
				case Tds.BitN:
				{
					Byte();
					int len = Byte();
					return len == 0 ? (object)DBNull.Value : Byte() != 0;
				}
				case Tds.FltN:
				{
					Byte();
					int len = Byte();
					if (len == 0) return DBNull.Value;
					return len == 4 ? (object)BitConverter.ToSingle(Bytes(4), 0) : BitConverter.ToDouble(Bytes(8), 0);
				}
				case Tds.MoneyN:
				{
					Byte();
					int len = Byte();
					return len == 0 ? (object)DBNull.Value : MoneyValue(len);
				}
				case Tds.DateTimeN:
				{
					Byte();
					int len = Byte();
					return len == 0 ? (object)DBNull.Value : DateTimeValue(len);
				}
				case Tds.DecimalN:
				case Tds.NumericN:
				{
					Byte();
					Byte();
					int scale = Byte();
					int len = Byte();
					if (len == 0) return DBNull.Value;
					bool positive = Byte() == 1;
					byte[] mag = Bytes(len - 1);
					byte[] unsigned = new byte[mag.Length + 1];
					Array.Copy(mag, unsigned, mag.Length);
					decimal value = (decimal)new BigInteger(unsigned);
					for (int i = 0; i < scale; i++) value /= 10;
					return positive ? value : -value;
				}
				case Tds.Guid:
				{
					Byte();
					int len = Byte();
					return len == 0 ? (object)DBNull.Value : new Guid(Bytes(16));
				}
				case Tds.DateN:
				{
					int len = Byte();
					return len == 0 ? (object)DBNull.Value : DateTime.MinValue.AddDays(Date3());
				}
				case Tds.TimeN:
				{
					int scale = Byte();
					int len = Byte();
					return len == 0 ? (object)DBNull.Value : new TimeSpan(TimeTicks(len, scale));
				}
				case Tds.DateTime2N:
				{
					int scale = Byte();
					int len = Byte();
					if (len == 0) return DBNull.Value;
					long ticks = TimeTicks(len - 3, scale);
					return DateTime.MinValue.AddDays(Date3()).AddTicks(ticks);
				}
				case Tds.DateTimeOffsetN:
				{
					int scale = Byte();
					int len = Byte();
					if (len == 0) return DBNull.Value;
					long ticks = TimeTicks(len - 5, scale);
					DateTime utc = DateTime.MinValue.AddDays(Date3()).AddTicks(ticks);
					short offset = (short)UInt16();
					return new DateTimeOffset(utc.AddMinutes(offset).Ticks, TimeSpan.FromMinutes(offset));
				}
				case Tds.NVarChar:
				case Tds.NChar:
				case Tds.BigVarChar:
				case Tds.BigChar:
				{
					bool unicode = type == Tds.NVarChar || type == Tds.NChar;
					int max = UInt16();
					// The five collation bytes are skipped, so non-Unicode text is always decoded
					// with code page 1252 (or ISO-8859-1). SQL Server decodes it with the code
					// page of the collation that was sent.
					Bytes(5);
					byte[] data = max == 0xFFFF ? Plp() : ShortLenData();
					if (data == null) return DBNull.Value;
					return unicode ? Encoding.Unicode.GetString(data) : Ansi.GetString(data);
				}
				case Tds.BigVarBinary:
				case Tds.BigBinary:
				{
					int max = UInt16();
					byte[] data = max == 0xFFFF ? Plp() : ShortLenData();
					return (object)data ?? DBNull.Value;
				}
				case Tds.Text:
				case Tds.NText:
				case Tds.Image:
				{
					Int32();
					if (type != Tds.Image) Bytes(5);
					int len = Int32();
					if (len < 0) return DBNull.Value;
					byte[] data = Bytes(len);
					if (type == Tds.Image) return data;
					return type == Tds.NText ? Encoding.Unicode.GetString(data) : Ansi.GetString(data);
				}
				case Tds.Xml:
				{
					if (Byte() != 0)
					{
						BVarChar();
						BVarChar();
						Unicode(UInt16());
					}
					byte[] data = Plp();
					if (data == null) return DBNull.Value;
					string s = Encoding.Unicode.GetString(data);
					return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
				}
				default:
					// Types not listed here, such as sql_variant or table-valued parameters, end
					// the request with this exception, though SQL Server accepts them.
					throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
			}
		}

		private byte[] ShortLenData()
		{
			int len = UInt16();
			return len == 0xFFFF ? null : Bytes(len);
		}

		private byte[] Plp()
		{
			long total = Int64();
			if (total == -1)
				return null;
			MemoryStream ms = new MemoryStream();
			while (true)
			{
				int chunk = Int32();
				if (chunk == 0)
					break;
				ms.Write(m_data, m_pos, chunk);
				m_pos += chunk;
			}
			return ms.ToArray();
		}

		private decimal MoneyValue(int len)
		{
			long raw;
			if (len == 4)
				raw = Int32();
			else
			{
				long hi = Int32();
				long lo = (uint)Int32();
				raw = (hi << 32) | lo;
			}
			return raw / 10000m;
		}

		private DateTime DateTimeValue(int len)
		{
			if (len == 4)
			{
				int days = UInt16();
				int minutes = UInt16();
				return Tds.SqlEpoch.AddDays(days).AddMinutes(minutes);
			}
			int d = Int32();
			uint t = (uint)Int32();
			return Tds.SqlEpoch.AddDays(d).AddTicks((long)Math.Round(t * (TimeSpan.TicksPerSecond / 300.0)));
		}

		private int Date3()
		{
			return Byte() | (Byte() << 8) | (Byte() << 16);
		}

		private long TimeTicks(int len, int scale)
		{
			long v = 0;
			for (int i = 0; i < len; i++)
				v |= (long)Byte() << (8 * i);
			for (int i = scale; i < 7; i++)
				v *= 10;
			return v;
		}
	}
}
