/*
 * Represents one version of a stored document and forwards every action on it to GXInterop engine
 * calls. The id and version are the key. The descriptive fields are returned after a LoadIfNeeded
 * call, while the version list and extended attributes are fetched once on first read and then
 * kept. Action methods call the engine and store its result code in _error instead of throwing.
 * They translate GXInterop.Exception into a plain Exception that carries only the message, and
 * check-in, check-out and undo also call Invalidate so that later reads are reloaded.
 */
using System;
using System.Collections.Generic;
using GeneXus.Application;

namespace PelnoDor.API
{
    public class DocumentInstance : LazyLoading
    {
        /// <summary>
        /// _id and _version together pick the document version; they change only through a
        /// constructor or a Load overload.
        /// </summary>
        private long _id;
        private int _version;
        /// <summary>
        /// _versions and _extendedAttributes are filled once by engine calls and reset only by
        /// Load(long, int).
        /// </summary>
        private DocumentInstanceCollection _versions;
        private string _name;
        private string _comments;
        private DateTime _created;
        private DateTime _updated;
        private DateTime _checkedOutAt;
        /// <summary>
        /// Set only by the internal Load, as a User wrapper built from the checked-out user id it
        /// receives.
        /// </summary>
        private User _checkedOutBy;
        private string _state;
        private DocumentDefinition _documentDefinition;
        private long _documentDefinitionId;
        private User _author;
        private string _authorId;
        private string _digitalSignature;
        private AttributeCollection _extendedAttributes;

        public DocumentInstance()
        {
        }

        public DocumentInstance(IGxContext context)
            : base(context)
        {
        }

        /// <summary>
        /// Sets the key only; the name, dates and other fields keep their defaults until something
        /// loads them.
        /// </summary>
        internal DocumentInstance(IGxContext context, long id, int version)
            : base(context)
        {
            _id = id;
            _version = version;
        }

        public long Id
        {
            get
            {
                return _id;
            }
        }

        public int Version
        {
            get
            {
                return _version;
            }
        }

        /// <summary>
        /// The engine is asked for the version list on the first read only. Later reads reuse the
        /// stored collection, even after CheckIn or CheckOut, until Load(long, int) clears it.
        /// </summary>
        public List<DocumentInstance> Versions
        {
            get
            {
                if (_versions == null)
                {
                    _versions = GXInterop.DocumentInstanceGetVersions(this);
                }
                return _versions.ToList();
            }
        }

        /// <summary>
        /// Fetched from the engine on the first read and then reused; only Load(long, int) sets it
        /// back to null.
        /// </summary>
        public List<Attribute> ExtendedAttributes
        {
            get
            {
                if (_extendedAttributes == null)
                {
                    _extendedAttributes = GXInterop.DocumentInstanceGetExtendedAttributes(this);
                }
                return _extendedAttributes.ToList();
            }
        }

        public string Name
        {
            get
            {
                LoadIfNeeded();
                return _name;
            }
            // The new name goes straight to the engine; the cached fields are then invalidated,
            // so a later read reloads the current values.
            set
            {
                GXInterop.DocumentInstanceRename(this, value);
                Invalidate();
            }
        }

        public DateTime Created
        {
            get
            {
                LoadIfNeeded();
                return _created;
            }
        }

        public DateTime Updated
        {
            get
            {
                LoadIfNeeded();
                return _updated;
            }
        }

        public string Comments
        {
            get
            {
                LoadIfNeeded();
                return _comments;
            }
        }


        public string State
        {
            get
            {
                LoadIfNeeded();
                return _state;
            }
        }

        public User CheckedOutBy
        {
            get
            {
                LoadIfNeeded();
                return _checkedOutBy;
            }
        }

        public DateTime CheckedOutAt
        {
            get
            {
                LoadIfNeeded();
                return _checkedOutAt;
            }
        }

        public DocumentDefinition DocumentDefinition
        {
            get
            {
                LoadIfNeeded();
                return _documentDefinition;
            }
        }
        public long DocumentDefinitionId
        {
            get
            {
                LoadIfNeeded();
                return _documentDefinitionId;
            }
        }

        public User Author
        {
            get
            {
                LoadIfNeeded();
                return _author;
            }
        }
        
        public string DigitalSignature
        {
            get
            {
                LoadIfNeeded();
                return _digitalSignature;
            }
        }

        /// <summary>
        /// Puts the engine call in front of base.Load. The boolean result is whatever base.Load
        /// returns, not the engine outcome, which is not checked here.
        /// </summary>
        internal override bool Load()
        {
            GXInterop.DocumentInstanceLoad(this);
            return base.Load();
        }

        /// <summary>
        /// Changes the key, drops the cached lists and invalidates, so the next property read loads
        /// the new document.
        /// </summary>
        public void Load(long id, Int32 version)
        {
            _id = id;
            _version = version;
            _versions = null;
            _extendedAttributes = null;
            Invalidate();
        }

        /// <summary>
        /// Fills every descriptive field in one pass and then calls base.Load. Name, author id,
        /// state and comments are trimmed, so a null in any of them throws NullReferenceException;
        /// the digital signature is kept as given. The author User, checked-out User and
        /// DocumentDefinition are new wrappers built from the ids as passed, without trimming.
        /// </summary>
        internal void Load(long id, Int32 version, string name, string state, string authorId, DateTime created, DateTime updated, long documentDefinitionId, string checkedOutBy, DateTime checkedOutAt, string comments, string digitalSignature)
        {
            _id = id;
            _version = version;
            _name = name.Trim();
            _authorId = authorId.Trim();
            _state = state.Trim();
            _author = new User(GXContext, authorId);
            _created = created;
            _updated = updated;
            _documentDefinitionId = documentDefinitionId;
            _documentDefinition = new DocumentDefinition(GXContext, documentDefinitionId);
            _checkedOutBy = new User(GXContext, checkedOutBy);
            _checkedOutAt = checkedOutAt;
            _comments = comments.Trim();
            _digitalSignature = digitalSignature;
            base.Load();
        }

        /// <summary>
        /// Returns the local file name the engine put in the out parameter. A failure code is not
        /// thrown but stored in _error, so the returned name has to be read together with that
        /// code.
        /// </summary>
        public string Read(User user, Workitem workitem, string targetDirectory)
        {
            try
            {
                string localFileName;
                short ret = GXInterop.DocumentInstanceRead(this, user, workitem, targetDirectory, out localFileName);
                _error = new Error(GXContext, ret);

                return localFileName;
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Invalidate is called whatever the result code, so even after a failed check-in the
        /// cached fields are refreshed on the next read.
        /// </summary>
        public void CheckIn(User user, Workitem workitem, string file)
        {
            try
            {
                short ret = GXInterop.DocumentInstanceCheckIn(this, user, workitem, file);
                Invalidate();
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the local path the engine reports for the checked-out copy. Like CheckIn, it
        /// invalidates before recording the result code, so CheckedOutBy and CheckedOutAt are read
        /// again afterwards.
        /// </summary>
        public string CheckOut(User user, Workitem workitem, string targetDirectory)
        {
            try
            {
                string localFile;
                short ret = GXInterop.DocumentInstanceCheckOut(this, user, workitem, targetDirectory, out localFile);
                Invalidate();
                _error = new Error(GXContext, ret);
                return localFile;
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public void UndoCheckOut(User user)
        {
            try
            {
                short ret = GXInterop.DocumentInstanceUndoCheckOut(this, user);
                Invalidate();
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// No Invalidate here; sharing leaves this object's cached fields as they were.
        /// </summary>
        public void Share(ProcessInstance processInstance)
        {
            try
            {
                short ret = GXInterop.DocumentInstanceShare(this, processInstance);
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Does not call Invalidate, so this object keeps its key and its cached values after the
        /// engine removes the document.
        /// </summary>
        public void Remove(User user)
        {
            try
            {
                short ret = GXInterop.DocumentInstanceRemove(this, user);
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The extended-attribute list already read through ExtendedAttributes is not refreshed by
        /// this call or by RemoveAttribute.
        /// </summary>
        public void AddAttribute(Attribute attribute)
        {
            try
            {
                short ret = GXInterop.DocumentInstanceAddAttribute(this, attribute);
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public void RemoveAttribute(Attribute attribute)
        {
            try
            {
                short ret = GXInterop.DocumentInstanceRemoveAttribute(this, attribute);
                _error = new Error(GXContext, ret);
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }
    }
}
