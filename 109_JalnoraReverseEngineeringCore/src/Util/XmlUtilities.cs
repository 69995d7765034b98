/*
 * Writes an XML cross-reference report for one attribute to a temp file. The report holds the
 * attribute's name, type, length, decimals and nullability, then the tables, transactions,
 * dataviews and subtype groups that use it, plus a true/false flag for each list.
 * WriteAttributeCrossReference opens the file into the static writer, and the private helpers
 * write into that same writer in sequence, so they only work inside that call. The file is
 * registered with the files manager for later deletion.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Core.GX;

namespace Jalnora.ReverseEngineering.Core.Util
{
	public class XmlUtilities
	{
		/// <summary>
		/// Shared by all methods and holds one report at a time. WriteAttributeCrossReference opens
		/// and closes it.
		/// </summary>
		private static XmlTextWriter writer;

		#region Top Attribute Functions
		public static void WriteAttributeCrossReference(GXAttribute attribute)
		{
			// The file name comes from the attribute name, so an attribute named CustId writes
			// CustId.xml in the temp folder and replaces any earlier report for it.
			string fileToCreate = Path.GetTempPath() + attribute.Name + ".xml";
			writer = new XmlTextWriter(fileToCreate, Encoding.GetEncoding("ISO-8859-1"));
			DVGSystemClass.Instance.FilesManager.AddFileToDelete(fileToCreate);
			writer.Formatting = Formatting.Indented;

			writer.WriteStartDocument();
			writer.WriteStartElement("AttCrossReference");
			writer.WriteElementString("DVGPath", Application.StartupPath);
			// The product is written as the enum's integer value.
			writer.WriteElementString("Product", ((int) DVGSystemClass.Product).ToString());

			WriteAttributeInfo(attribute);
			WriteObjectsWithAttribute(attribute);

			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Flush();
			writer.Close();
		}

		private static void WriteAttributeInfo(GXAttribute attribute)
		{
			writer.WriteStartElement("AttInfo");
			writer.WriteElementString("Name", attribute.Name);
			writer.WriteElementString("Type", attribute.DataType.Type);
			writer.WriteElementString("Length", attribute.DataType.Length.ToString());
			writer.WriteElementString("Decimals", attribute.DataType.Decimals.ToString());
			writer.WriteElementString("AllowNulls", attribute.AllowNulls.ToString());
			writer.WriteEndElement();
		}

		private static void WriteObjectsWithAttribute(GXAttribute attribute)
		{
			writer.WriteStartElement("ObjectsWithAtt");
			
			GXObjectCollection tables = new GXObjectCollection();
			GXObjectCollection transactions = new GXObjectCollection();
			GXObjectCollection dataviews = new GXObjectCollection();
			GXObjectCollection groups = new GXObjectCollection();
			GXObjectCollection objectsWithAtt = DVGSystemClass.Instance.GetSyneNorWithAttribute(attribute.Name);

			// The checks are separate ifs, so one object can land in several lists. Only the
			// dataview check is an if/else.
			foreach(GXObject gxObject in objectsWithAtt)
			{
				if (gxObject.IsTable())
					tables.Add(gxObject);
				if (gxObject.IsTransaction() && DVGSystemClass.Product != DVGSystemClass.Products.GXQUERY)
					transactions.Add(gxObject);
				if (gxObject.IsDataView() && DVGSystemClass.Product == DVGSystemClass.Products.GENEXUS)
					dataviews.Add(gxObject);
				else if (gxObject.IsDataView() && DVGSystemClass.Instance.GetGXObject("TBL", gxObject.Name) == null)
					tables.Add(gxObject);
				if (gxObject.IsSubTypeGroup() && DVGSystemClass.Product != DVGSystemClass.Products.GXQUERY)
					groups.Add(gxObject);
			}

			WriteObjects(tables, "Tables", "Table");
			WriteObjects(transactions, "Transactions", "Transaction");
			// VALLEVAN reports omit both the Dataviews list and IsInDataviews. This matches the
			// check below.
			if (DVGSystemClass.Product != DVGSystemClass.Products.VALLEVAN)
				WriteObjects(dataviews, "Dataviews", "Dataview");
			WriteObjects(groups, "Groups", "Group");

			// Closing ObjectsWithAtt first makes the Is… flags siblings of it under the root
			// rather than its children.
			writer.WriteEndElement();
			
			bool isInTables = tables.Count > 0;
			bool isInTransactions = transactions.Count > 0;
			bool isInDataviews = dataviews.Count > 0;
			bool isInGroups = groups.Count > 0;

			writer.WriteElementString("IsInTables", isInTables.ToString());
			writer.WriteElementString("IsInTransactions", isInTransactions.ToString());
			if (DVGSystemClass.Product != DVGSystemClass.Products.VALLEVAN)
				writer.WriteElementString("IsInDataviews", isInDataviews.ToString());
			writer.WriteElementString("IsInGroups", isInGroups.ToString());
		}

		private static void WriteObjects(GXObjectCollection objects, string elemsName, string eName)
		{
			// An empty collection still writes an empty container element.
			writer.WriteStartElement(elemsName);
			foreach(GXObject obj in objects)
			{
				writer.WriteStartElement(eName);
				writer.WriteElementString("Name", obj.Name);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}
		#endregion
	}
}
