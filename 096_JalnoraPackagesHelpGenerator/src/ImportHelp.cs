/*
 * Reads the objects listed in a GXL file through GxlDocumentHelper and, for each one whose help
 * file exists, writes the whole text of that file into the object's HelpPart item for the chosen
 * language and saves the object. The listener gets one progress step per node and a message per
 * imported object, which is also written to the output. A failure on one object is logged, makes
 * Import return false and does not stop the loop. Dispose only drops the model and language
 * references, so Import must run before it.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Helpers;
using System.Xml;
using CaldaTro.Common.Parts;
using System.Windows.Forms;
using System.IO;

namespace Jalnora.Packages.HelpGenerator
{
    class ImportHelp : IDisposable
    {
        KBModel m_Model;
        Language m_Language;
        String m_GxlFileName;

        public ImportHelp(Language language, String gxlFileName)
        {
            this.m_Language = language;
            this.m_Model = language.Model;
            this.m_GxlFileName = gxlFileName;
        }

        KBModel Model { get { return this.m_Model; } }
        Language Language { get { return this.m_Language; } }
        String FileName { get { return this.m_GxlFileName; } }

        public Boolean Import(IProgressListener listener)
        {
            Boolean ret = true;

            using (GxlDocumentHelper gxlHelper = new GxlDocumentHelper(FileName, false))
            {
                // Help items are keyed by the language key as a string, so each language keeps its
                // own item in the same HelpPart.
                String helpKey = this.Language.Key.ToString();
                // The folder holding the GXL file, taken from its full path, is passed to
                // GetHelpFileName along with each node.
                String gxlFilePath = Path.GetDirectoryName(Path.GetFullPath(FileName));

                // The range equals the object count and progress is incremented before any skip,
                // so the bar reaches its end even when nodes are skipped.
                listener.ProgressRange(gxlHelper.GetObjectsCount());

                foreach (XmlNode node in gxlHelper.GetObjects())
                {
                    listener.IncrementProgress();

                    string helpFileName = gxlHelper.GetHelpFileName(node, gxlFilePath);
                    // Nodes with no help file name, or whose file does not exist, are skipped
                    // silently and do not affect the return value.
                    if (!String.IsNullOrEmpty(helpFileName) && File.Exists(helpFileName))
                    {
                        try
                        {
                            KBObject obj = KBObject.Get(this.Model, gxlHelper.GetObjectKey(node));
                            // Objects that cannot be found, or that have no HelpPart, are skipped
                            // without a message and without counting as failures.
                            if (obj == null) { continue; }

                            HelpPart helpPart = obj.Parts.Get<HelpPart>();
                            if (helpPart == null) { continue; }

                            String message = Resources.Messages.FormatImportingHelpFrom(obj.GetFullName(), helpFileName); 
                            listener.NotifyMessage(message);
                            CommonServices.Output.AddText(message);

                            // The item for this language is created on its first import; later
                            // imports overwrite its content.
                            if (!helpPart.Items.ContainsKey(helpKey))
                            {
                                helpPart.Items.Add(helpKey, new HelpItem(helpPart, new KBObjectReference(this.Language)));
                            }

                            HelpItem helpItem = helpPart.Items[helpKey];

                            using (StreamReader reader = new StreamReader(helpFileName))
                            {
                                // The file's full text replaces the item's previous content.
                                helpItem.Content = reader.ReadToEnd();
                            }

                            obj.Save();

                            CommonServices.Output.AddLine(Resources.Messages.Successful);
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the lookup, the file read or the save ends up
                            // here; the loop moves on to the next node.
                            CommonServices.Output.AddErrorLine(ex.Message);
                            CommonServices.Output.AddLine(Resources.Messages.Failed);

                            ret = false;
                        }
                    }
                }
            }

            return ret;
        }

        public void Dispose()
        {
            this.m_Model = null;
            this.m_Language = null;
        }
    }
}
