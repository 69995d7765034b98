/*
 * A document definition keyed by a numeric id, which can also create document instances for a
 * workitem. Name, FileExtension and MimeType call LoadIfNeeded, and the Load override fetches
 * their values through GXInterop.DocumentDefinitionLoad. The internal Load overload sets every
 * value and flags the object loaded without that call. Both creation methods record their status
 * code in _error and return the instance produced by GXInterop.
 */
namespace PelnoDor.API
{
    public class DocumentDefinition : LazyLoading
    {
        private long _id;
        private string _name;
        private string _fileExtension;
        private string _mimeType;
        
        public DocumentDefinition() : base() {}
        public DocumentDefinition(GeneXus.Application.IGxContext context) : base(context) {}
        internal DocumentDefinition(GeneXus.Application.IGxContext context, long id)
            : base(context)
        {
            _id = id;
        }

        public long Id
        {
            // The id is returned without loading because it is set directly by the constructor or
            // by Load.
            get { return _id; }
        }

        public string Name
        {
            get
            {
                LoadIfNeeded();
                return _name;
            }
        }

        public string FileExtension
        {
            get
            {
                LoadIfNeeded();
                return _fileExtension;
            }
        }

        public string MimeType
        {
            get
            {
                LoadIfNeeded();
                return _mimeType;
            }
        }

        internal override bool Load()
        {
            GXInterop.DocumentDefinitionLoad(this);
            return base.Load();
        }
        
        internal void Load(long id, string name, string fileExtension, string mimeType)
        {
            _id = id;
            _name = name;
            _fileExtension = fileExtension;
            _mimeType = mimeType;
            Loaded = true;
        }

        /// <summary>
        /// Only changes the id and calls Invalidate; nothing is fetched here.
        /// </summary>
        public void Load(long id)
        {
            _id = id;
            Invalidate();
        }

        public DocumentInstance CreateInstance(Workitem workitem, string name)
        {
            DocumentInstance docInstance;
            // The out instance is returned whatever the status code is. The code is kept in _error
            // for the caller to inspect.
            short sc = GXInterop.DocumentDefinitionCreateInstance(this, workitem, name, out docInstance);
            _error = new Error(GXContext, sc);
            return docInstance;
        }

        public DocumentInstance CreateInstanceFromFile(Workitem workitem, string name, string file)
        {
            DocumentInstance docInstance;
            // Same status handling as CreateInstance, with the file path passed through to
            // GXInterop as given.
            short sc = GXInterop.DocumentDefinitionCreateInstanceFromFile(this, workitem, name, file, out docInstance);
            _error = new Error(GXContext, sc);
            return docInstance;
        }
    }
}
