/*
 * Holds the settings for one database connection and keeps the user id and password only in their
 * encrypted form. The credential setters append a checksum to plain text and encrypt it under the
 * server key. The getters return that stored form, and DecryptValue reverses it by decrypting and
 * dropping the checksum. SetNullStringValues fills gaps from another config by reflection.
 */
using System;
using System.Security.Cryptography;
using Jalnora.Aldanix.Utils;
using System.Reflection;

namespace Jalnora.Gam.Helpers
{
	public class DBConnectionConfig
	{
		/// <summary>
		/// Stored form of the user id. The copy constructor and SetNullStringValues write it
		/// directly, without going through the setter.
		/// </summary>
		private string m_UserId;
		private string m_UserPassword;
	
		public DBConnectionConfig()
		{
			ServerHost = "localhost";

			Name = "default";
		}

		/// <summary>
		/// Name is reset, not copied, and DbmsType and DbmsVersion are not copied. Credentials are
		/// copied still encrypted, past the setters, so they are not encrypted again.
		/// </summary>
		public DBConnectionConfig(DBConnectionConfig config)
		{
			Name = "default";
			ServerHost = config.ServerHost;
			ServerPort = config.ServerPort;
			DBName = config.DBName;
			InformixServerInstance = config.InformixServerInstance;
			m_UserId = config.m_UserId;
			m_UserPassword = config.m_UserPassword;
			AdditionalConnectionAttrs = config.AdditionalConnectionAttrs;
			UseCustomJdbcDriver = config.UseCustomJdbcDriver;
			JdbcDriver = config.JdbcDriver;
			JdbcUrl = config.JdbcUrl;
		}

		public string Name { get; set; }
		
		public int DbmsType { get; set; }

		public string DbmsVersion { get; set; }

		public string ServerHost { get; set; }

		public string ServerPort { get; set; }

		public string DBName { get; set; }

		public string InformixServerInstance { get; set; }
		
		public string UserId
		{
			get
			{
				return m_UserId;
			}
			set
			{
				// A value ending in "==" is stored as given, so a stored value assigned back is
				// not encrypted twice, and null is stored as null. Any other text gets its
				// checksum appended and the whole string is encrypted.
				if (value != null && !value.EndsWith("=="))
				{
					m_UserId = TwoFishHelper.Encrypt64(value + TwoFishHelper.CheckSum(value, TwoFishHelper.getCheckSumLength()), TwoFishHelper.GetServerKey());
				}
				else
				{
					m_UserId = value;
				}
			}
		}
		public string UserPassword
		{
			get
			{
				return m_UserPassword;
			}
			set
			{
				if (value != null && !value.EndsWith("=="))
				{
					m_UserPassword = TwoFishHelper.Encrypt64(value + TwoFishHelper.CheckSum(value, TwoFishHelper.getCheckSumLength()), TwoFishHelper.GetServerKey());
				}
				else
				{
					m_UserPassword = value;
				}
			}
		}

		public string AdditionalConnectionAttrs { get; set; }

		public bool UseCustomJdbcDriver { get; set; }

		public string JdbcDriver { get; set; }

		public string JdbcUrl { get; set; }

		/// <summary>
		/// Copies each private instance field of this object that is null from other, including the
		/// backing fields of the auto-properties. The int and bool fields are never null, so
		/// DbmsType and UseCustomJdbcDriver are never copied.
		/// </summary>
		public void SetNullStringValues(DBConnectionConfig other)
		{
			FieldInfo[] thisFields = 
				GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (FieldInfo info in thisFields)
			{
				if (info.GetValue(this) == null)
				{
					info.SetValue(this, info.GetValue(other));
				}
			}
		}
		public static string DecryptValue(string value)
		{
			// Null, or a value shorter than the checksum length, is returned unchanged. Otherwise
			// the checksum is cut off the end; with a checksum length of 4, a decrypted "abcd1234"
			// gives "abcd".
			if (value != null && value.Length >= TwoFishHelper.getCheckSumLength())
			{
				string decryptvalue = TwoFishHelper.Decrypt64(value, TwoFishHelper.GetServerKey());
				return decryptvalue.Substring(0, decryptvalue.Length - TwoFishHelper.getCheckSumLength());
			}
			return value;
		}
	}
}
