using System;
using System.Security.Cryptography;
using System.Text;
namespace Jalnora.Security.API.Cryptography
{
	/// <summary>Hashes text with a named algorithm (MD5, SHA1, SHA256, SHA384, SHA512) and gives the
	/// digest as Base64 text.</summary>
	public class CryptographicHash
	{
		private readonly string algorithm;

		/// <summary>An empty name takes the framework's default hash algorithm.</summary>
		public CryptographicHash(string algorithm)
		{
			this.algorithm = algorithm ?? "";
		}

		public static CryptographicHash Create(string algorithm)
		{
			return new CryptographicHash(algorithm);
		}

		public string ComputeHash(string data)
		{
			using (HashAlgorithm hash = algorithm.Trim().Length == 0 ? HashAlgorithm.Create() : HashAlgorithm.Create(algorithm.Trim()))
			{
				if (hash == null)
					throw new ArgumentException("Unknown hash algorithm: " + algorithm);
				return Convert.ToBase64String(hash.ComputeHash(Encoding.UTF8.GetBytes(data ?? "")));
			}
		}
	}
}
