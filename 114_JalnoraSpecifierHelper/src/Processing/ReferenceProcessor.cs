/*
 * Reads the fact files written by the specifier ("*.cll" by default, or another mask such as
 * "*.ref") and stores the references they describe as inferred external references. Run takes a
 * per-mask object from WinteDaemon and calls ProcessFiles with deletion on, so each file is
 * parsed, applied and removed. ProcessFile finds the owning object from the obj_type fact, turns
 * call_i and xref_i facts into EntityReferenceTo entries, and saves them on that object and on its
 * design-model counterpart when one exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using Jalnora.Specifier.Helper.Requests;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Specifier.Helper.Processing
{
	public class ReferenceProcessor : PostProcessor
	{
        	public const string k_FileMaskCLL = "*.cll";
        	public const string k_FileMaskREF = "*.ref";

        	/// <summary>
        	/// obj_type carries three parameters: class number, object id and one unused value.
        	/// call_i needs four parameters and xref_i needs two.
        	/// </summary>
        	private const string k_FactObject = "obj_type";
        	private const string k_FactCall = "call_i";
        	private const string k_FactXRef = "xref_i";

        	private const string PROMPT_TYPE = "prompt";
        	/// <summary>
        	/// A non-design model gets up to 16 lookups with 500 ms between them, which is at most
        	/// 7.5 s of sleeping per unresolved call fact.
        	/// </summary>
        	private const int MAX_RETRIES = 15;
        	private const int RETRY_SLEEP = 500;
        /// <summary>
        /// Together with the model, fileMask is the key BackgroundProcessor uses to skip duplicate
        /// jobs.
        /// </summary>
        internal string fileMask;
        /// <summary>
        /// Limits the progress message to one per instance. Passing notifyProcessing false starts
        /// the flag as true, which silences the message.
        /// </summary>
        private bool m_Notified = false;
        #region Constructor

        /// <summary>
        /// Processes the call files (*.cll), where the calls the specifier inferred are written.
        /// </summary>
        public ReferenceProcessor(KBModel model, IProgressListener progressListener) : this(model, progressListener, k_FileMaskCLL) { }

        public ReferenceProcessor(KBModel model, IProgressListener progressListener, string fileMask) : this(model, progressListener, fileMask, true) { }

        public ReferenceProcessor(KBModel model, IProgressListener progressListener, string fileMask, bool notifyProcessing)
            : base(model, progressListener)
        {
            this.fileMask = fileMask;
            if (!notifyProcessing)
                m_Notified = true;
		}

		#endregion

		#region Public Methods

		public void Run()
		{
            // The object returned for this mask is held until ProcessFiles returns, and is then
            // disposed.
            using (WinteDaemon.GetWinteCriticalSectionReferenceProcessorMutex(fileMask))
			    ProcessFiles(fileMask, null, true);
		}

		#endregion

		#region Protected Methods

		protected override object ProcessFile(string filename)
		{
			PrologFile file;
        	bool fileExist = false;
        	try
        	{
            	    file = PrologFile.Parse(filename);
        	}
        	catch (IOException)
        	{
                // If the file cannot be opened now, it is treated as gone and null is returned,
                // and ProcessFiles still tries to delete it. If it opens, a second parse is
                // attempted, but the original exception is rethrown either way, so the file stays
                // on disk for a later run.
                FileInfo fileInfo = new FileInfo(filename);
            	try
            	{
                	fileInfo.Open(FileMode.Open, FileAccess.Read).Close();
                	fileExist = true;
                	PrologFile.Parse(filename);
            	}
            	catch (IOException)
            	{
                	if (!fileExist)
                    		return null;
            	}
                throw;
        	}
			if (file == null)
				return null;

			if (!m_Notified)
            {
                m_Notified = true;
				NotifyMessage("Processing inferred calls...");
            }

			// When no object matches, nothing is saved, and the null result still lets
			// ProcessFiles delete the file.
			KBObject kbObject = GetKBObject(file);

			if (kbObject != null)
			{
                		List<EntityReferenceTo> references = new List<EntityReferenceTo>();

                		foreach (PrologFact factCall in file.GetFacts(k_FactCall))
                		{
                    			EntityReferenceTo reference = ProcessCallFact(kbObject.Model.Type, kbObject.Name, factCall);
                    			if (reference != null)
                        			references.Add(reference);
                		}

                		foreach (PrologFact factXRef in file.GetFacts(k_FactXRef))
                		{
                    			EntityReferenceTo reference = ProcessXRefFact(factXRef);
                    			if (reference != null)
                        			references.Add(reference);
                		}

				// Only Domain objects pass ReferenceType.Inferred as a type to delete; every other
				// type passes an empty set.
				IEnumerable<ReferenceType> typesToDelete = kbObject.Type == ObjClass.Domain ? new ReferenceType[] { ReferenceType.Inferred } : Enumerable.Empty<ReferenceType>();
                		kbObject.SaveExternalReferences(references, typesToDelete);

                		// DesignModel is null when the object already belongs to the design model,
                		// so the references are saved only once there.
                		if (DesignModel != null)
                		{
                    			KBObject designObject = DesignModel.Objects.Get(kbObject.Key);
                    			if (designObject != null)
                        			designObject.SaveExternalReferences(references, typesToDelete);
                		}
			}
			return kbObject;
		}

		#endregion

		#region Private Methods

        /// <summary>
        /// Needs exactly three parameters with a numeric class. A non-numeric id makes int.Parse
        /// throw, which ProcessFiles logs, and the file is kept.
        /// </summary>
        private KBObject GetKBObject(PrologFile prologFile)
		{
            KBObject result = null;

			PrologFact fact = prologFile.GetFact(k_FactObject);
			int objClass;

			if (fact != null && fact.Parameters.Count == 3 && int.TryParse(fact.Parameters[0], out objClass))
			{
				Guid objType = ObjClass.FromShortObjClass(objClass);
				result = Model.Objects.Get(objType, int.Parse(fact.Parameters[1]));
			}
			return result;
		}

		/// <summary>
		/// xref_i(class, id) becomes a reference with weight 1 of type Inferred; non-numeric
		/// parameters give null.
		/// </summary>
		private EntityReferenceTo ProcessXRefFact(PrologFact fact)
		{
			if (fact != null && fact.Name == k_FactXRef && fact.Parameters.Count == 2)
			{
				int objClass;
				int objId;

				if (int.TryParse(fact.Parameters[0], out objClass) && int.TryParse(fact.Parameters[1], out objId))
				{
					Guid objType = ObjClass.FromShortObjClass(objClass);

					return new EntityReferenceTo(new EntityKey(objType, objId), 1, ReferenceType.Inferred);
				}
			}
			return null;
		}

        /// <summary>
        /// Parameter 0 and the numeric id in parameter 1 are passed to Interop.GetObject together
        /// with the model id. The first object found becomes the reference. A non-numeric id loops
        /// through every attempt without sleeping and returns null.
        /// </summary>
        private EntityReferenceTo ProcessCallFact(ModelType modelType, string objName, PrologFact fact)
		{
			if (fact != null && fact.Name == k_FactCall && fact.Parameters.Count == 4)
			{
				if (fact.Parameters[2].Equals("udp_red", StringComparison.CurrentCultureIgnoreCase))//update dependents
					return null;
				int callingObjectId;
				// Design models get one attempt (i = 0 only). Other models get attempts 0 to 15,
				// that is 16 lookups and 15 sleeps.
				int retries = (modelType == ModelType.Design) ? 0 : MAX_RETRIES;
				for (int i = 0; i <= retries; i++)
				{
					if (int.TryParse(fact.Parameters[1], out callingObjectId))
					{
						KBObject refObject = Interop.GetObject(Model.Id, callingObjectId, fact.Parameters[0]);
						// No sleep after the final attempt, so the loop ends and null is returned.
						if (refObject == null && i != retries)
							Thread.Sleep(RETRY_SLEEP);
						else if (refObject != null)
							return new EntityReferenceTo(refObject.Key, 1, Udm.Framework.References.ReferenceType.Inferred);
					}
				}
			}
			return null;
		}

		#endregion

	}
}
