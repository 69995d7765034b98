/*
 * Derives a repeatable Guid by MD5-hashing the ASCII text "type:path:name". One hash provider
 * lives with each instance until Dispose clears and releases it.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Jalnora.Packages.KnowledgeManager.Conversion
{
	public class ObjectGuidConverter: IDisposable
	{
		private readonly MD5CryptoServiceProvider m_MD5;

		public ObjectGuidConverter()
		{
			m_MD5 = new MD5CryptoServiceProvider();
		}

		public Guid CalculateGuid(string kbPath, Guid objType, string objName)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(string.Format("{0}:{1}:{2}", objType, kbPath, objName));
			// MD5 yields 16 bytes, which is exactly what the Guid byte-array constructor takes.
			return new Guid(m_MD5.ComputeHash(bytes));
		}

		public void Dispose()
		{
			m_MD5.Clear();
			((IDisposable)m_MD5).Dispose();
		}
	}
}
