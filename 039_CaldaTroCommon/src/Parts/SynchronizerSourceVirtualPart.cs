/*
 * Exposes read-only source text for an object by loading stored entity output from the design
 * model, skipping a binary header and decoding the rest as UTF-16. When nothing is stored, a
 * placeholder comment is returned instead. Otherwise the text is prefixed with a comment line
 * giving the stored timestamp in local time.
 */
using System;
using System.Drawing;
using System.Text;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Resources;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Parts
{
	[KBObjectPartDescriptor("SynchronizerVirtualSource",
		"CaldaTro.Common.Resources.Images, SynchronizerVirtualSourcePart",
		Description = "Inferred events", Visible = false)]
	[System.Runtime.InteropServices.Guid("43B8BC25-73B1-4427-BF59-B833DB6D96B1")]
	public class SynchronizerSourceVirtualPart : SourceVirtualPart, ISource
	{
		public SynchronizerSourceVirtualPart(KBObject kbObject) : base(kbObject, typeof(SynchronizerSourceVirtualPart).GUID) { }

		#region ISource
		public string Source
		{
			// Reloads and decodes on every read; the setter discards assignments.
			get { return LoadSource(); }
			set { }
		}
		#endregion

		private string LoadSource()
		{
			byte[] allData;
			DateTime sourceTs;
			if (!Entity.LoadEntityOutput(Model.GetDesignModel(), KBObject.Key, 1, 6144, 2, out sourceTs, out allData))
			{
				return "// This object has not been specified yet.";
			}
			return getSource(sourceTs, allData);
		}

		private string getSource(DateTime sourceTs, byte[] allData)
		{
			//1. Describe data metadata
			//Get Size of Meta Header
			int metaHeaderSize = 0;
			int locInByteArray = 0;
			// Reads the first four bytes as a little-endian header length: bytes 10 00 00 00 give
			// 16, so the text starts at offset 28 once the further 12 bytes are skipped below.
			for (int i = 0; i <= 3; i++)
			{
				metaHeaderSize += allData[i] << locInByteArray;
				locInByteArray += 8;
			}

			//2. Source
			byte[] sourceByte = new byte[allData.Length - metaHeaderSize - 12];
			Array.Copy(allData, metaHeaderSize + 12, sourceByte, 0, sourceByte.Length);

			string DatabaseSourceTextAdded = string.Empty;
			DatabaseSourceTextAdded += "// OfflineDatabase Source updated: " + sourceTs.ToLocalTime() + "\n";

			return DatabaseSourceTextAdded + Encoding.Unicode.GetString(sourceByte);
		}
	}
}
