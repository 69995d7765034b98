/*
 * Gives a session-bound entry point to the document definitions and document instances held by the
 * engine. Every call passes the SessionId inherited from Session to the engine. Results come back
 * through out parameters, and the engine's return code is stored in _error rather than thrown.
 * GXInterop.Exception is rethrown as a plain Exception that carries only its message.
 */
using System;
using System.Collections.Generic;
using GeneXus.Application;

namespace PelnoDor.API
{
    public class DocumentRepository : Session
    {
        private bool _enable = false;

        public DocumentRepository() : base()
        {
        }

        public DocumentRepository(IGxContext context)
            : base(context)
        {
        }

        internal DocumentRepository(IGxContext context, string session)
            : base(context, session)
        {
        }

        /// <summary>
        /// Write-only switch. _error is reset to code 0 whatever the engine did, because no result
        /// code is taken from the call.
        /// </summary>
        public bool EnableDocuments
        {
            set
            {
                GXInterop.DRSetEnableDocuments(SessionId, value);
                _error = new Error(GXContext, 0);
            }
        }

        /// <summary>
        /// Delegates with GXInterop.OrderNone as the order.
        /// </summary>
        public List<DocumentDefinition> ListDocumentDefinitions(Filter filter)
        {
            return ListDocumentDefinitionsOrderBy(filter, GXInterop.OrderNone);
        }

        /// <summary>
        /// The list is built from the engine's out collection without checking the return code,
        /// which goes only to _error. A null collection would throw at ToList, and that exception
        /// is not translated.
        /// </summary>
        public List<DocumentDefinition> ListDocumentDefinitionsOrderBy(Filter filter, Int16 order)
        {
            try
            {
                DocumentDefinitionCollection collection;

                short ret = GXInterop.DRListDocumentDefinitions(SessionId, filter, order, out collection);
                _error = new Error(GXContext, ret);

                return collection.ToList();
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Same pattern as ListDocumentDefinitions, passing GXInterop.OrderNone.
        /// </summary>
        public List<DocumentInstance> ListDocumentInstances(Filter filter)
        {
            return ListDocumentInstancesOrderBy(filter, GXInterop.OrderNone);
        }

        public List<DocumentInstance> ListDocumentInstancesOrderBy(Filter filter, Int16 order)
        {
            try
            {
                DocumentInstanceCollection collection;

                short ret = GXInterop.DRListDocumentInstances(SessionId, filter, order, out collection);
                _error = new Error(GXContext, ret);

                return collection.ToList();
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the engine's out value as it is. When the lookup fails, the result is whatever
        /// the engine assigned, and the code is in _error.
        /// </summary>
        public DocumentDefinition GetDocumentDefinitionById(long id)
        {
            try
            {
                DocumentDefinition instance;

                short ret = GXInterop.DRGetDocumentDefinitionById(SessionId, id, out instance);
                _error = new Error(GXContext, ret);

                return instance;
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public DocumentDefinition GetDocumentDefinitionByName(string name)
        {
            try
            {
                DocumentDefinition instance;

                short ret = GXInterop.DRGetDocumentDefinitionByName(SessionId, name, out instance);
                _error = new Error(GXContext, ret);

                return instance;
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Id and version together identify the instance, matching the key that DocumentInstance
        /// keeps.
        /// </summary>
        public DocumentInstance GetDocumentInstanceById(long id, Int32 version)
        {
            try
            {
                DocumentInstance instance;

                short ret = GXInterop.DRGetDocumentInstanceById(SessionId, id, version, out instance);
                _error = new Error(GXContext, ret);

                return instance;
            }
            catch (GXInterop.Exception e)
            {
                throw new Exception(e.Message);
            }
        }
    }
}
