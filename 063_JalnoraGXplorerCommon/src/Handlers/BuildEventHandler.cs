/*
 * Overrides two hooks of BuildEventHandlerBase for the standard build: fetching SQL sentences for
 * the collected queries, and deciding whether the queries XML file must be regenerated. Before
 * fetching sentences it checks only the first query for a pending reorganization and, if one is
 * pending, warns in the output and shows it. The regeneration check reads files in the target
 * path's web folder, named after the application namespace of the chosen generator environment. A
 * .ver marker file, a missing or unreadable XML file, a missing Version node, or a version below 7
 * each ask for regeneration.
 */
using Jalnora.Architecture.Common.Objects;
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;
using Jalnora.GXplorer.Common.Helpers;
using Jalnora.GXplorer.Common.Resources;
using Jalnora.GXplorer.Common.Parts;

namespace Jalnora.GXplorer.Common.Handlers
{
    public class BuildEventHandler : BuildEventHandlerBase
    {
        public BuildEventHandler(KBModel model):base(model)
        {
        }

        protected override void CalcQuerySQLSentences(System.Collections.Generic.List<Jalnora.GXplorer.Common.Objects.QueryObject> queries)
        {
            // An empty list skips both the warning and the sentence retrieval.
            if (queries.Count > 0)
            {
                // Only queries[0] is consulted, so a pending reorganization on a later query alone
                // gives no warning.
                if (queries[0].reorgPending())
                {
                    CommonServices.Output.AddWarningLine(Messages.QueryReorgPending);
                    CommonServices.Output.Show();
                }
				// The warning does not stop this call.
				QuerySQLSentencePart.GetSQLSentences(queries);
            }
        }

        protected override bool UpdateXmlQueryFile(KBModel model)
        {
            bool ret;
            // The folder comes from the environment's target model, while the generator is looked
            // up on the passed model.
            KBModel designModel = model.Environment.TargetModel;
            String modelGenerator = GetApplicationNamespace(GenericHelper.GetModelGenerator(model));
            // Example: with KB location C:\KB, TargetPath Data001 and namespace N, the files are
            // C:\KB\Data001\web\N.UpdateQueries.ver and N.GXplorerQueries.xml.
            String modelPath = model.KB.Location + "\\" + designModel.TargetPath + "\\web";
            String XMLupdateStatus = modelPath + "\\" + modelGenerator + ".UpdateQueries.ver";
            String XMLFile = modelPath + "\\" + modelGenerator + ".GXplorerQueries.xml";
            const int XML_VERSION = 7;

            // The XML file is read only when the marker is absent and the XML file exists.
            if ((System.IO.File.Exists(XMLupdateStatus)) || (!(System.IO.File.Exists(XMLFile))))
                ret = true;
            else
            {
                try
                {
                    System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities.
                    xDoc.XmlResolver = null;
                    xDoc.Load(XMLFile);
                    // A missing /GXplorer root leaves root null; the next call then throws and the
                    // catch returns true.
                    System.Xml.XmlNode root = xDoc.SelectSingleNode("/GXplorer");

                    System.Xml.XmlNode xmlVersion = root.SelectSingleNode("Version");
                    if (xmlVersion == null)
                        ret = true;
                    else
                    {
                        // Example: text "6" gives 6, which is below 7, so true; "7" gives false.
                        // Non-numeric text, or text outside the Int16 range, throws and is caught.
                        double XmlFileVersion = Convert.ToInt16(xmlVersion.InnerText);
                        if (XmlFileVersion < XML_VERSION)
                            ret = true;
                        else
                            ret = false;
                    }
                }
                catch (Exception )
                {
                    // Any failure to load or read the file counts as needing an update.
                    ret = true;
                }
            }
            return ret;
        }
    }
}
