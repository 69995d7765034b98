/*
 * For every unfrozen version of the knowledge base, sorts the version's generator categories into
 * default and reorganization slots. If a reorganization category is found, the tracked default
 * category is deleted, and the reorganization category becomes an ordinary one once its flag is
 * cleared and it is saved. The step returns true whenever it finishes.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common;

namespace Jalnora.Packages.CalroRa.Conversion
{
    internal class ConvertGxEnvironments : IConversion
    {
        #region IConversion members
        public string Id
        {
            get { return "CONVERT_GX_ENVIRONMENTS"; }
        }

        public string Message
        {
            get { return Resources.Messages.ProcessingGenerators; }
        }

        public bool Execute(KnowledgeBase kb)
        {
            GeneratorCategory cSharp = null;
            GeneratorCategory java = null;
            GeneratorCategory reorg = null;
            foreach (KBVersion version in KBVersion.GetAll(kb, true))
            {
                // Frozen versions are not modified.
                if (!version.IsFrozen)
                {
                    KBModel modelVersion = version.ModelVersion;
                    // The slots are reset for each version, so a category from one version is
                    // never acted on in another.
                    cSharp = null;
                    java = null;
                    reorg = null;

                    foreach (GeneratorCategory gxGenerator in GeneratorCategory.GetCategories(modelVersion))
                    {
                        // A category that is both default and reorg fills the reorg slot. When
                        // several categories match a slot, the last one wins.
                        if (gxGenerator.IsDefault && gxGenerator.IsReorg)
                        {
                            reorg = gxGenerator;
                        }
                        else if (gxGenerator.IsDefault)
                        {
                            java = gxGenerator;
                        }
                        else if (gxGenerator.IsReorg)
                        {
                            reorg = gxGenerator;
                        }
                    }
                    if (reorg != null)
                    {
                        if (cSharp != null)
                            cSharp.Delete();
                        if (java != null)
                            java.Delete();

                        // Clearing IsReorg and saving keeps this category as a regular one.
                        reorg.IsReorg = false;
                        reorg.Save();
                    }
                    else if (cSharp != null && java != null)
                    {
                        cSharp.Delete();
                    }
                }
            }
            // Exceptions are not caught here. They reach AfterOpen, which leaves the id
            // unrecorded.
            return true;
        }

        public bool IsNeededFrom90
        {
            get
            {
                return false;
            }
        }
        #endregion
    }

}
