using System.IO;

namespace GenexusWrappers
{
    /// <summary>
    /// The rest of GXIOKnowledgeBase that Insert and OpenKB call: creating a KB at a location and writing its data
    /// dictionary before the store is rebuilt.
    /// </summary>
    public partial class GXIOKnowledgeBase
    {
        /// <summary>
        /// Creates the KB folder, its marker file (name plus .gxw) and its store; true once created. A store that
        /// cannot be created raises CTreeException.
        /// </summary>
        protected bool Create(string name, string location)
        {
            Directory.CreateDirectory(location);
            m_KbPath = location;
            CreateKBFile(Path.Combine(location, name + GXW_EXT));
            ISAMManager.Initialize(location);
            if (ISAMManager.Create(location, ISAMManager.LocalSchemaName) != 0)
                throw new CTreeException("CDatabase::CreateDB()");
            return true;
        }

        /// <summary>
        /// Writes the data dictionary of the KB's files, then rebuilds the store; the rebuild's result.
        /// </summary>
        protected int AddDodaAndRebuildKB(string kbLocation)
        {
            GXIOWrapper.ISAMManager.SetCurrentKBLocation(kbLocation);
            GXIOWrapper.ISAMManager.AddDoda();
            return GXIOWrapper.ISAMManager.Rebuild(kbLocation, ISAMManager.LocalSchemaName);
        }
    }
}
