/*
 * Message contract that carries one stream as its body, alongside the headers inherited from
 * SimpleTransfer, and releases that stream when disposed.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.Xml.Serialization;

namespace EldeRen.Server.Contracts
{
	[MessageContract(WrapperName = "FileTransfer", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
	public class FileTransfer : SimpleTransfer, IDisposable
	{
		[MessageBodyMember(Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts", Order = 0)]
		public Stream FileByteStream;

		#region IDisposable Members

		public void Dispose()
		{
			if (FileByteStream != null)
			{
				FileByteStream.Close();
				// Clearing the field makes a second Dispose call do nothing.
				FileByteStream = null;
			}
		}

		#endregion
	}
}
