/*
 * Turns an XML file into an HTML report in the temp folder by applying an XSL stylesheet, and
 * returns the path of the file written.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace Jalnora.ReverseEngineering.Controls
{
	/// <summary>
    /// Report generation utility class
	/// </summary>
    public class ReportGenerator
	{
        /// <summary>
        /// Generates XML files with reports
        /// </summary>
        /// <param name="xslFile">XSL file path</param>
        /// <param name="xmlFile">XML file path</param>
        /// <param name="encoding">Encoding</param>
        /// <returns>File path</returns>
        public string GenerateReport(string xslFile, string xmlFile, Encoding encoding)
        {
            string fileName = "";
            string tempPath = System.IO.Path.GetTempPath();
            XPathDocument doc;
            XmlReaderSettings settings = new XmlReaderSettings();
            // A document containing a DTD makes reading fail with XmlException, and with no
            // resolver no external resources are fetched.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(xmlFile, settings))
            {
                doc = new XPathDocument(reader);
            }
            XslCompiledTransform xslt = new XslCompiledTransform();
            xslt.Load(xslFile);
            XmlTextWriter writer;
            // The static counter numbers files per process across all instances: the first call
            // writes temp0.html in the temp path, the next temp1.html. After a restart the names
            // repeat and existing files are overwritten.
            fileName = tempPath + "temp" + lastGeneratedId++ + ".html";
            writer = new XmlTextWriter(fileName, encoding);
            xslt.Transform(doc, writer);
            writer.Close();

            return fileName;
        }
        #region Static Members
        static int lastGeneratedId = 0;
        #endregion
	}
}
