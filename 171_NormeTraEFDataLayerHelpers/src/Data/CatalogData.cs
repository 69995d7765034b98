namespace NormeTra.EFDataLayer.Data
{
    /// <summary>
    /// One row of the knowledge base catalogue (GXS_KBCatalog) as CatalogHelper hands it out.
    /// </summary>
    public class CatalogData
    {
        public CatalogData(string knowledgeBase, string location)
        {
            KnowledgeBase = knowledgeBase;
            Location = location;
        }

        public string KnowledgeBase { get; set; }
        public string Location { get; set; }
        public byte[] AdditionInfo { get; set; }
    }
}
