namespace PelnoDor.API
{
    public class DocumentInstanceCollection : Collection<DocumentInstance>
    {
        public DocumentInstanceCollection() : base() { }
    }
}
