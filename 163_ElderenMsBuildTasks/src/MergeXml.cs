/*
 * Three-way merge of XML files. It loads the base, left and right documents, merges them with the
 * merge service and writes the merged document's outer XML to the output as a single line.
 */
using Jalnora.Architecture.BL.Framework.Services;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using Jalnora.Architecture.Common.Services;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Objects;
using Microsoft.Build.Framework;


namespace Elderen.MsBuild.Tasks
{
	public class MergeXml : MergeItemsTask
	{
		protected override bool Merge()
		{
			XPathDocument baseDoc;
			if(!GetDocument(BaseFileName, out baseDoc))
			{
				return false;
			}

			XPathDocument leftDoc;
			if(!GetDocument(LeftFileName, out leftDoc))
			{
				return false;
			}

			XPathDocument rightDoc;
			if(!GetDocument(RightFileName, out rightDoc))
			{
				return false;
			}

			XPathDocument mergedDoc = BLServices.Merge.Merge(baseDoc, leftDoc, rightDoc);

			// A null merged document fails the task with nothing written.
			if(mergedDoc == null)
			{
				return false;
			}


			CommonServices.Output.AddLine(mergedDoc.CreateNavigator().OuterXml);

			return true;
		}

		private static bool GetDocument(string fileName, out XPathDocument doc)
		{
			// A missing file is logged with its full path and ends the merge before any parsing.
			if(!File.Exists(fileName))
			{
				CommonServices.Output.AddErrorLine(string.Format("File '{0}' doesn't exist", Path.GetFullPath(fileName)));
				doc = null;
				return false;
			}

			// DTDs in the file are parsed, but with no resolver set no external resource is
			// fetched.
			XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null };
			doc = new XPathDocument(XmlReader.Create(new StreamReader(fileName), settings));

			return true;
		}

		protected override string SectionName
		{
			get { return "Merge Xml"; }
		}
	}
}
