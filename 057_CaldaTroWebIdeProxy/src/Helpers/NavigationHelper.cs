/*
 * Turns a saved object-specification XML file into display text with a compiled XSLT stylesheet. A
 * single instance, created once for the type, loads gxxml\spec.xsl from the startup folder.
 * Transform wraps the file's content in an ObjSpecs root that carries path and charset elements,
 * and adds an SQL pretty-printer for the model's DBMS as an extension object. It returns the
 * transform output, or the exception text if anything fails.
 */
using System;
using System.IO;
using Jalnora.Common.Helpers.IO;
using System.Xml.Xsl;
using System.Xml;
using CaldaTro.Common.Entities;
using System.Text;
using System.Globalization;

namespace CaldaTro.WebIdeProxy.Helpers
{
    /// <summary>
    /// Helper class to retrieve objects info to navigate.
    /// </summary>
    public class NavigationHelper
    {
        private NavigationHelper()
        {
            // XsltSettings(true, true) enables the document() function and embedded script, and
            // XmlUrlResolver resolves references relative to the stylesheet. This runs during
            // static initialization, so a missing or invalid stylesheet makes the type unusable.
            m_transform.Load(Path.Combine(PathHelper.NormalizeDirectory(PathHelper.StartupPath, false), "gxxml\\spec.xsl"), new XsltSettings(true, true), new XmlUrlResolver());
        }

        public static NavigationHelper Instance
        {
            get { return m_instance; }
        }

        public string Transform(string xmlFile, GxKBModel model)
        {
            // The DBMS of the model's target data store decides how the printer formats SQL.
            DbmsType dbms = (CaldaTro.Common.Entities.DbmsType)model.InnerModel.Environment.TargetModel.GetAs<CaldaTro.Common.GxModel>().DataStore.Dbms;

            XsltArgumentList arguments = new XsltArgumentList();
            // Stylesheet calls in the urn:SQLFunc namespace are routed to this printer.
            arguments.AddExtensionObject("urn:SQLFunc", new SqlPrittyPrinter(dbms));

            StringBuilder xmlData = new StringBuilder();
            xmlData.Append(XMLHeader);

            try
            {
                // The file is pasted after the header's XML declaration inside the root, so it
                // must be a fragment without a declaration of its own.
                xmlData.Append(File.ReadAllText(xmlFile));
                xmlData.Append(XMLFooter);

                using (XmlReader reader = XmlReader.Create(new StringReader(xmlData.ToString())))
                {
                    using (var result = new StringWriter(CultureInfo.InvariantCulture))
                    {
                        // Output goes to an invariant-culture writer, so formatting does not
                        // depend on the server culture.
                        m_transform.Transform(reader, arguments, result);
                        return result.ToString();
                    }
                }
            }
            catch (Exception ex) { return ex.Message + "\n" + "-------------------------------" + "\n" + ex.StackTrace; }
        }

        /// <summary>
        /// Declared before m_instance because static initializers run in textual order; the
        /// transform must exist when the NavigationHelper constructor loads the stylesheet into it.
        /// </summary>
        private static readonly XslCompiledTransform m_transform = new XslCompiledTransform();
        private static readonly NavigationHelper m_instance = new NavigationHelper();




        private const string XMLVersion = "<?xml version='1.0' encoding=\"utf-8\"?>\r\n";
        private const string XMLGXBegRoot = "<ObjSpecs xmlns:elderen=\"urn:www.elderen.com:GX\">\r\n";
        private const string XMLGXPath = "\t<gxpath>{0}</gxpath>\r\n";
        private const string XMLGXPathEsc = "\t<gxpathesc>{0}</gxpathesc>\r\n";
        private const string XMLGXCharSet = "\t<charset>{0}</charset>\r\n";
        private const string XMLGXEndRoot = "</ObjSpecs>";

        private static string XMLHeader
        {
            get
            {
                StringBuilder xmlData = new StringBuilder();
                xmlData.Append(XMLVersion);
                xmlData.Append(XMLGXBegRoot);
                // The same forward-slash path fills both gxpath and gxpathesc; the escaped form
                // doubles backslashes, so the two differ only if the path contains one.
                string gxpath = "binElderen/";
                xmlData.AppendFormat(XMLGXPath, gxpath);
                xmlData.AppendFormat(XMLGXPathEsc, gxpath.Replace("\\", "\\\\"));
                xmlData.AppendFormat(XMLGXCharSet, "utf-8");

                return xmlData.ToString();
            }
        }

        private static string XMLFooter
        {
            get { return XMLGXEndRoot; }
        }
    }
}
