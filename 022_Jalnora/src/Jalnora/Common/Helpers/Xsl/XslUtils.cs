using System.Collections;
using System.IO;
using System.Xml.XPath;
using System.Xml;
using System.Xml.Xsl;

namespace Jalnora.Common.Helpers.Xsl
{
    public class XslUtils
    {
        #region Private data fields
        /// <summary>
        /// Name of the transform last made active. The compared name is case insensitive, while the
        /// cache keys are lower-cased.
        /// </summary>
        static string m_CurrentTransformation = string.Empty;
        static XslCompiledTransform m_XslTransformation;
        static XsltArgumentList m_Arguments = new XsltArgumentList();
        /// <summary>
        /// Compiled transforms stay cached for the process lifetime and are keyed by lower-cased
        /// path. Static state is shared and unsynchronised across threads.
        /// </summary>
        static Hashtable m_Transformations = new Hashtable();
        #endregion Private data fields

        #region Properties
        public static XsltArgumentList Arguments
        {
            get { return m_Arguments; }
        }
        #endregion Properties

        /// <summary>
        /// Uses the static XslTransformation variable in order to ensure efficient
        /// application of transformations
        /// </summary>
        /// <param name="transformationFile"></param>
        static void CacheTransformation(string transformationFile)
        {
            //Keeping the current xslt
            if (string.Compare(m_CurrentTransformation, transformationFile, true) != 0)
            {
                XslCompiledTransform xslt = m_Transformations[transformationFile.ToLower()] as XslCompiledTransform;
                if (xslt == null)
                {
                    XslCompiledTransform loaded = new XslCompiledTransform();
                    loaded.Load(transformationFile);
                    m_XslTransformation = loaded;
                    m_Transformations.Add(transformationFile.ToLower(), m_XslTransformation);
                }
                else
                {
                    m_XslTransformation = xslt;
                }

            }
            // Recorded after loading so a failed Load is not remembered as the current transform.
            m_CurrentTransformation = transformationFile;
        }

        /// <summary>
        /// ApplyXsl transformation to a provided navigator object. Returns the result 
        /// within a string, or the original value if no transformation is possible
        /// </summary>
        /// <param name="transformation"></param>
        /// <param name="nav"></param>
        /// <returns></returns>
        public static string ApplyXsl(string transformation, XPathNavigator nav)
        {
            // check to ensure that file exists
            if (!File.Exists(transformation))
                return nav.Value;
            // Sets the static m_XslTransformation that the call below uses; these two steps must
            // stay in this order.
            CacheTransformation(transformation);

            string transformedValue = null;
            using (StringWriter w = new StringWriter())
            {
                // The shared static argument list is passed, so parameters added by one caller
                // apply to every later transform.
                m_XslTransformation.Transform(nav, m_Arguments, w);
                transformedValue = w.ToString();
            }
            return transformedValue;
        }

        /// <summary>
        /// ApplyXsl transformation to a provided XPathDocument value instead
        /// of a navigator, using the xmlWriter for creating the data
        /// </summary>
        /// <param name="transformation"></param>
        /// <param name="inputData"></param>
        /// <param name="output"></param>
        /// <returns></returns>
        public static bool ApplyXsl(string transformation, string inputData, XmlWriter output)
        {
            // check to ensure that file exists
            if (!File.Exists(transformation))
                return false;
            // Load errors from caching propagate; only errors from Transform itself are turned
            // into false.
            CacheTransformation(transformation);

            try
            {
                m_XslTransformation.Transform(inputData, output);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
