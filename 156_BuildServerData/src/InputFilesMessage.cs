/*
 * Client message that carries a zipped file tree under the INPUTFILES key. The IOFilesData holder
 * is created with the message, so Data can be used without assigning it. The setter accepts null,
 * and the getter then returns null because, unlike OutputFilesMessage, it does not recreate the
 * holder.
 */
using System;
using System.IO.Compression;
using System.Xml.Serialization;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

namespace BuildServer.Data
{
	/// <summary>
	/// It is sent by the client when requesting the DB creation and as the response
	/// to a Navigation Response message as a</br>
	///- In the build request when executing this request, the build server will also create
	///  a round trip encapsulation creating the initial working directory and copying the files
	///  in there<br/>
	///- In the navigation response request it will be placed in the root directory of the
	///  generated contents
	/// <seealso cref="BuildServer.Data.NavigationResponseMessage"/>
	/// </summary>
	[Serializable]
	public class InputFilesMessage : BuildClientMessage
	{
		#region Constants...

		public const string KEY = "INPUTFILES";

		#endregion
		#region Members...

		private IOFilesData m_data = new IOFilesData();

		#endregion
		#region Public Properties...

		public IOFilesData Data
		{
			get { return this.m_data; }
			set { this.m_data = value; }
		}

		protected override string GetItemKey()
		{
			return KEY;
		}

		#endregion
	}
}
