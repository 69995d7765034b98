/*
 * Finds revisions of a knowledge base model and exposes them through a hand-written forward cursor
 * of GxRevision wrappers. The static methods get the latest revisions, only commits, the revisions
 * of one object, or a single revision by id or by name. GetRevisionByName can also filter the
 * revision's entries by text. The cursor follows the usual enumerator pattern: call MoveNext and
 * read Current only after it returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;

using Jalnora.Udm.Framework;
namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxRevisionCollection
    {
        /// <summary>
        /// Set only by the internal constructor; the public one leaves it null, so MoveNext, Reset
        /// and Current then throw.
        /// </summary>
        IEnumerator<KBVersionRevision> m_revisions;
        public GxRevisionCollection()
        {
        }
        /// <summary>
        /// Wraps the enumerator's current revision anew on each read, so repeated reads give
        /// distinct GxRevision objects.
        /// </summary>
        public GxRevision Current
        {
            get { return new GxRevision(m_revisions.Current); }
        }

        public bool MoveNext()
        {
            return m_revisions.MoveNext();
        }

        public void Reset()
        {
            m_revisions.Reset();
        }

        /// <summary>
        /// A count of 0 means no limit and is passed on as int.MaxValue. Any other value, for
        /// example 20, is passed through as the number of latest revisions.
        /// </summary>
        public static GxRevisionCollection GetRevisions(GxKBModel model, int count)
        {
            int resultCount = count == 0 ? int.MaxValue : count;
            return new GxRevisionCollection(KBVersionRevision.GetLatestRevisions(model.InnerModel, resultCount));
        }

        /// <summary>
        /// Same count rule as GetRevisions, but only revisions whose operation is a commit are
        /// returned.
        /// </summary>
        public static GxRevisionCollection GetCommitRevisions(GxKBModel model, int count)
        {
            int resultCount = count == 0 ? int.MaxValue : count;
            return new GxRevisionCollection(KBVersionRevision.GetLatestRevisionsByType(model.InnerModel,resultCount,global::NormeTra.Common.ServerOperations.CommitOperation));
        }
        /// <summary>
        /// Builds an empty revision for the model, fetches the stored entity by the revision type's
        /// Guid and the id, and copies it into the revision with Entity.LoadFrom.
        /// </summary>
        public static GxRevision GetRevision(GxKBModel model, int revisionId) 
        {
            KBVersionRevision revision = new KBVersionRevision(model.InnerModel);
            Entity ent =model.InnerModel.Objects.GetEntity(typeof(KBVersionRevision).GUID, revisionId);
            Entity.LoadFrom(revision, ent);
            return new GxRevision(revision);
        }

        /// <summary>
        /// withlocks chooses which operations count. When true, commit, lock, steal lock and unlock
        /// are all included. When false, only commit is. The object is identified by its type Guid,
        /// parsed from entityguid, and its id. A malformed entityguid makes the Guid constructor
        /// throw FormatException.
        /// </summary>
        public static GxRevisionCollection GetObjectRevisions(GxKBModel model, string entityguid, int entityid, int page, bool withlocks) 
        {
            List<Guid> withOperations = new List<Guid>();
            if(withlocks) {
                withOperations.Add(global::NormeTra.Common.ServerOperations.CommitOperation);
                withOperations.Add(global::NormeTra.Common.ServerOperations.LockOperation);
                withOperations.Add(global::NormeTra.Common.ServerOperations.StealLockOperation);
                withOperations.Add(global::NormeTra.Common.ServerOperations.UnlockOperation);
            }
            else {
                withOperations.Add(global::NormeTra.Common.ServerOperations.CommitOperation);
            }
            return new GxRevisionCollection(KBVersionRevision.GetObjectRevisions(model.InnerModel, new EntityKey(new Guid(entityguid), entityid), 9999 ,page,withOperations));
        }
        
        /// <summary>
        /// If several stored revisions share the name, the first one returned is used. A missing
        /// name throws ArgumentNullException with the message given here.
        /// </summary>
        public static GxRevision GetRevisionByName(GxKBModel model, string revisionName)
        {
            KBVersionRevision revision = new KBVersionRevision(model.InnerModel);
            Entity ent = model.InnerModel.Objects.GetEntities(typeof(KBVersionRevision).GUID, revisionName).FirstOrDefault(); 

            if (ent == null)
                throw new ArgumentNullException("Revision not found");

            Entity.LoadFrom(revision, ent);
            return new GxRevision(revision);

        }

        /// <summary>
        /// Loads the revision as in the shorter overload, then keeps only the entries whose name,
        /// type description or action contains filter. The comparison is case-insensitive and
        /// ignores surrounding whitespace, and an empty filter keeps them all.
        /// </summary>
        public static GxRevision GetRevisionByName(GxKBModel model, string revisionName, string filter, string searchbox)
        {
            KBVersionRevision revision = new KBVersionRevision(model.InnerModel);
            Entity ent = model.InnerModel.Objects.GetEntities(typeof(KBVersionRevision).GUID, revisionName).FirstOrDefault();

            if (ent == null)
                throw new ArgumentNullException("Revision not found");

            Entity.LoadFrom(revision, ent);
            GxRevision gxRevision = new GxRevision(revision);

            List<GxRevisionEntry> listRevisionsFilter = new List<GxRevisionEntry>();

            // The action text is the revision's operation name, unless that is "Commit". In that
            // case it is the entry's own operation, since a commit can carry different actions per
            // entry. Example: with filter "proc", an entry whose type description is "Procedure"
            // is kept even if its name and action do not match.
            string txtAction;
            foreach (GxRevisionEntry revisionEntry in gxRevision.Entries)
            {
                txtAction = "";
                if (!gxRevision.OperationName.Equals("Commit"))
                {
                    txtAction = gxRevision.OperationName;
                }
                else
                {
                    txtAction = revisionEntry.Operation;
                }

                if(revisionEntry.Name.Trim().ToLower().Contains(filter.Trim().ToLower()) ||
                    revisionEntry.EntityKey.TypeDescription.Trim().ToLower().Contains(filter.Trim().ToLower()) ||
                    txtAction.Trim().ToLower().Contains(filter.Trim().ToLower()) || filter.Length==0)
                {
                    listRevisionsFilter.Add(revisionEntry);
                }
            }
            // The cached Entries list is emptied and refilled in place. This works only because
            // Entries returns the same list instance on every read.
            gxRevision.Entries.Clear();
            foreach (GxRevisionEntry revisionEntry in listRevisionsFilter)
            {
                gxRevision.Entries.Add(revisionEntry);
            }

            return gxRevision;
        }

        /// <summary>
        /// Uses the same lookup as GetRevisionByName but only reports whether a match exists; the
        /// revision built above is never loaded.
        /// </summary>
        public static bool ExistsRevisionByName(GxKBModel model, string revisionName)
        {
            KBVersionRevision revision = new KBVersionRevision(model.InnerModel);
            Entity ent = model.InnerModel.Objects.GetEntities(typeof(KBVersionRevision).GUID, revisionName).FirstOrDefault();

            return ent != null;
        }

        /// <summary>
        /// Takes the enumerator right away. The sequence is not enumerated until MoveNext is
        /// called.
        /// </summary>
        internal GxRevisionCollection(IEnumerable<KBVersionRevision> rev)
        {
            m_revisions = rev.GetEnumerator();
        }

    }
}
