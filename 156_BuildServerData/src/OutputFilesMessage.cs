/*
 * Server message that carries the zipped result tree under the OUTPUTFILES key.
 */
using System;
using System.IO.Compression;
using System.Xml.Serialization;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

namespace BuildServer.Data
{
	/// <summary>
	/// This message is sent at the end of the building stage and provides
	/// the client with the generated target files (zipped).
	/// </summary>
	[Serializable]
	public class OutputFilesMessage : BuildServerMessage
	{
		#region Constants...

		public const string KEY = "OUTPUTFILES";

		#endregion
		#region Members...

		private IOFilesData m_data = new IOFilesData();

		#endregion
		#region Public Properties...

		public IOFilesData Data
		{
			get 
			{
				// Recreating the holder when the field is null means Data never returns null, even
				// after being set to null. The new holder has no bytes yet.
				if( m_data == null )
					m_data = new IOFilesData();

				return this.m_data; 
			}
			set { this.m_data = value; }
		}

		protected override string GetItemKey()
		{
			return KEY;
		}

		#endregion
	}
}
