/*
 * Provides a query object's preview part, which runs the query's SQL against its data store and
 * returns a DataSet. Its stored form is only an empty DataSet element; reading it or a KMW import
 * only ensures the query has a default output format, taking the type from the XML when no format
 * exists yet. CreateDataSet validates the query structure and refuses to run while a
 * reorganization is pending, passing parameters only when the structure defines some. The part
 * reaches all query data by casting its KBObject to QueryObject, so it works only with query
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using System.Xml;
using System.Runtime.InteropServices;
using System.IO;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Helpers.Xml.Idm;
using Jalnora.Common.Helpers.Kmw;

using System.Xml.XPath;
using System.Data;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers.Encodings;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;
using CaldaTro.Common.Entities;
using Jalnora.GXplorer.Common.Objects;
using static Jalnora.GXplorer.Common.Services.GXplorerBLServices;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.GXplorer.Common.Resources;


namespace Jalnora.GXplorer.Common.Parts
{
    #region QueryPreViewPart

    [KBObjectPartDescriptor("QueryPreView", "Jalnora.GXplorer.Common.Resources.Images, QueryIcon", Description = "Preview")]
    [System.Runtime.InteropServices.Guid("09F1039F-CE72-48d4-953E-C1035BE9111D")]
	public class QueryPreViewPart : KBObjectPart
	{
		private static readonly Encoding m_Encoding = new UTF8Encoding();

        public QueryPreViewPart(KBObject kbObject)
            : base(typeof(QueryPreViewPart).GUID, kbObject)
		{

		}

		public override string Name
		{
			get
			{
				return "PreView";
			}
			set
			{
				// Cannot set the name.
			}
		}

		/// <summary>
		/// Writes an XML declaration and an empty DataSet root, encoded as UTF-8; no preview data
		/// is persisted.
		/// </summary>
		protected override byte[] SerializeData()
		{
			using (StringWriter sw = new StringWriter())
			{
				using (XmlTextWriter xtw = new XmlTextWriter(sw))
				{
					xtw.WriteStartDocument();
					xtw.WriteStartElement("DataSet");
					xtw.WriteEndElement();
					xtw.WriteEndDocument();
				}
				return m_Encoding.GetBytes(sw.ToString());
			}
		}

		/// <summary>
		/// Null or empty data does nothing. When a DataSet root is present and the query has no
		/// output formats, a new format is marked default with its type converted from the root's
		/// outputtype attribute; a missing attribute or any other exception raised there is caught
		/// and ignored.
		/// </summary>
		protected override void DeserializeData(byte[] data)
		{
			if (data != null && data.Length > 0)
			{
				using (StringReader sr = new StringReader(m_Encoding.GetString(data)))
				{
					using (XmlTextReader xtr = new XmlTextReader(sr))
					{
						XmlDocument doc = new XmlDocument();
                        doc.LoadXml(m_Encoding.GetString(data));
                        XmlNode node = doc.SelectSingleNode("DataSet");
                        if (node != null)
                        {
                            try
                            {
                                if (((QueryObject)this.KBObject).QueryStructurePart.OutputFormats.Count == 0)
                                {
                                    //crea un default
                                    QueryOutputFormat qouputformat = ((QueryObject)KBObject).QueryStructurePart.NewOutputFormat();
                                    qouputformat.IsDefault = true;
                                    qouputformat.OutputType = QueryStructurePart.ConvertOutputTypeFromString(node.Attributes["outputtype"].Value); 

                                }

                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
				}
            }
        }

        /// <summary>
        /// Validation runs before the reorganization check, then the sentence is executed against
        /// the data store of the query's SQL sentence part. Parameters are converted to runtime
        /// form only when the collection is non-null and non-empty; otherwise the overload without
        /// parameters is used. A pending reorganization throws with the ReorgPending message.
        /// </summary>
        public DataSet CreateDataSet(string sqlsentence, IList<DataColumn> columntypes)
        {
            ((QueryObject)this.KBObject).QueryStructurePart.Validate();
            if (((QueryObject)this.KBObject).reorgPending())
            {
                throw new Exception(Messages.ReorgPending);
            }


            if (((QueryObject)this.KBObject).QueryStructurePart.Parameters != null && ((QueryObject)this.KBObject).QueryStructurePart.Parameters.Count > 0)
            {
                return RuntimeService.ExecuteQuery(((QueryObject)this.KBObject).QuerySQLSentencePart.DataStore, sqlsentence, columntypes, ((QueryObject)this.KBObject).QueryStructurePart.ParametersToParametersRuntime());
            }
            else
            {
                return RuntimeService.ExecuteQuery(((QueryObject)this.KBObject).QuerySQLSentencePart.DataStore, sqlsentence, columntypes);
            }
            
        }
        
        #region KMW Import
        /// <summary>
        /// Reads the text of an OutputType child of the part element and, only when the query has
        /// no output formats yet, creates a default format of that type; without an OutputType
        /// child nothing changes.
        /// </summary>
        public void KmwImport(XPathNavigator partNavigator, IReferenceResolver resolver)
        {
            XPathNavigator propertiesNav;
            if (XPathNavHelper.SelectSingleNode(partNavigator, "OutputType",out propertiesNav))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(propertiesNav.OuterXml);
                XmlNode node = doc.SelectSingleNode("/OutputType");
                string type = node.InnerText;
                if (((QueryObject)this.KBObject).QueryStructurePart.OutputFormats.Count == 0)
                {
                    //crea un default
                    QueryOutputFormat qouputformat = ((QueryObject)KBObject).QueryStructurePart.NewOutputFormat();
                    qouputformat.IsDefault = true;
                    qouputformat.OutputType = QueryStructurePart.ConvertOutputTypeFromString(type);
                }
            }
        }
        #endregion
	}
    #endregion
}
