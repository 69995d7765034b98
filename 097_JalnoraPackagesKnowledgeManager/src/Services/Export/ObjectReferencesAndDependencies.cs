/*
 * Gathers, per object GUID, the objects it references, the objects referencing it, and its typed
 * dependencies, by reading KMW export XML into a dictionary supplied by the caller.
 * DeserializeReferencesFromXml reads one ObjectInformation element and records each reference in
 * both directions, creating entries on demand. DeserializeDependenciesFromXml attaches one given
 * dependency to every DependantObject met before the next Reference start element. Passing the
 * same dictionary to repeated calls makes entries accumulate. Both methods stop silently on any
 * exception and keep what they have already added.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using System.Xml;
using Jalnora.Architecture.Common.Packages;
using CaldaTro.Common.KMW;
using Jalnora.Common.Diagnostics;
using System.Linq;

namespace Jalnora.Packages.KnowledgeManager.Services.Export
{
	public class ObjectReferencesAndDependencies : IObjectReferencesAndDependencies
    {
        /// <summary>
        /// GUID of the object these lists describe, set once by the constructor.
        /// </summary>
        Guid m_object;
        /// <summary>
        /// GUIDs of objects that reference this one, filled from other objects' ReferenceTo
        /// entries; duplicates are kept.
        /// </summary>
        List<Guid> m_refFrom = new List<Guid>();
        /// <summary>
        /// GUIDs this object references, in document order.
        /// </summary>
        List<Guid> m_refTo = new List<Guid>();
        /// <summary>
        /// Pairs of dependency type and label: the Id for UserControl, the Description for Pattern,
        /// otherwise the Name.
        /// </summary>
        List<KeyValuePair<string, string>> m_dependencies = new List<KeyValuePair<string,string>>();

        /// <summary>
        /// Names matched against the reader's current node; GUID is read as an attribute, not a
        /// child element.
        /// </summary>
        public const string OBJECT_INFORMATION = "ObjectInformation";
        public const string GUID = "GUID";
        public const string REFERENCES_TO = "ReferenceTo";
        public const string INTERNAL_REFERENCES = "InternalReferences";

        /// <summary>
        /// Dependency type names are matched exactly and case-sensitively; the other names are
        /// element and property keys used while reading dependencies.
        /// </summary>
        private const string USERCONTROL = "UserControl";
        private const string PATTERN = "Pattern";
        private const string REFERENCE = "Reference";
        private const string DEPENDANT_OBJECT = "DependantObject";
        private const string NAME = "Name";
        private const string DESCRIPTION = "Description";

		#region Constructor
		
		public ObjectReferencesAndDependencies(Guid obj)
		{
			m_object = obj;
		}
		#endregion




		#region public methods

		public void addReferenceFrom(Guid key)
        {
            m_refFrom.Add(key);
        }

        public void addReferenceTo(Guid key)
        {
            m_refTo.Add(key);
        }

        public void addDependency(string dependency_type, string dependency_name)
        {
            m_dependencies.Add(new KeyValuePair<string, string>(dependency_type, dependency_name));
        }
        #endregion


	    #region Properties

        /// <summary>
        /// These return the live lists, so a caller's changes show up in this instance.
        /// </summary>
        public List<KeyValuePair<string, string>> GetDependencies
        {
            get { return m_dependencies; }
        }

        public List<Guid> GetReferencesFrom
        {
            get { return m_refFrom; }
        }

        public List<Guid> GetReferencesTo
        {
            get { return m_refTo; }
        }

		#endregion

        /// <summary>
        /// Scanning starts at the reader's current node. E.g. ObjectInformation A holding
        /// ReferenceTo B, with B absent from idMap, gives A.refTo [B] and B.refFrom [A]; if B is in
        /// idMap, neither list changes.
        /// </summary>
        public static void DeserializeReferencesFromXml(XmlReader subTreeReader, ref Dictionary<Guid, IObjectReferencesAndDependencies> objRefsandDeps, ICollection<IdentityMapItem> idMap)
        {
            try
            {
                bool found = true;
                // Skips forward to the first node named ObjectInformation; if the stream ends
                // first, nothing is recorded.
                while (found && (subTreeReader.Name != OBJECT_INFORMATION))
                    found = subTreeReader.Read();
                if (found)
                {
                    string objAtt = subTreeReader.GetAttribute(GUID);
                    // An ObjectInformation element without a GUID attribute creates no entry at
                    // all.
                    if (!String.IsNullOrEmpty(objAtt))
                    {
                        // Get the object guid
                        Guid objectGuid = new Guid(objAtt);
                        // Verify if the dictionary already contains that guid
                        IObjectReferencesAndDependencies objAux;
                        // Reuses an entry created by an earlier call or reference, so lists
                        // accumulate across calls.
                        if (!objRefsandDeps.TryGetValue(objectGuid, out objAux))
                        {
                            objAux = new ObjectReferencesAndDependencies(objectGuid);
                            objRefsandDeps.Add(objectGuid, objAux);
                        }

                        // Go throught the referenceTo and InternalReferences markups!
                        found = subTreeReader.Read();
                        // Moves to the first ReferenceTo, InternalReferences or ObjectInformation
                        // node before collecting references.
                        while (found && (subTreeReader.Name != REFERENCES_TO)
                               && !subTreeReader.Name.Equals(INTERNAL_REFERENCES)
                               && !subTreeReader.Name.Equals(OBJECT_INFORMATION))
                            found = subTreeReader.Read();
                        if (found)
                        {
                            // Runs until the InternalReferences end tag or the end of the stream;
                            // IsStartElement also skips whitespace and comments. Any node with a
                            // GUID attribute counts as a reference, whatever its name.
                            while (found && (subTreeReader.IsStartElement() || !subTreeReader.Name.Equals(INTERNAL_REFERENCES)))
                            {
                                string reff = subTreeReader.GetAttribute(GUID);

                                if (!String.IsNullOrEmpty(reff))
                                {
                                    // A GUID string that cannot be parsed throws, which ends the
                                    // method through the empty catch with the entries recorded so
                                    // far.
                                    Guid refGuid = new Guid(reff);

                                    // References whose GUID matches an identity-map item are
                                    // recorded in neither direction; the map is scanned linearly
                                    // for each reference.
                                    if (!idMap.Any(item => item.Guid == refGuid))
                                    {

                                        objAux.addReferenceTo(refGuid);
                                        IObjectReferencesAndDependencies refref;
                                        if (!objRefsandDeps.TryGetValue(refGuid, out refref))
                                        {
                                            // The referenced object gets its own entry even if no
                                            // ObjectInformation for it is ever read.
                                            refref = new ObjectReferencesAndDependencies(refGuid);
                                            objRefsandDeps.Add(refGuid, refref);
                                        }
                                        refref.addReferenceFrom(objectGuid);
                                    }
                                }

                                found = subTreeReader.Read();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Scans from the current node to the next Reference start element and gives each
        /// DependantObject there the dependency in checked_dependency. E.g. a Pattern dependency
        /// whose properties lack Description gives every such object (Pattern, "Unknown pattern").
        /// </summary>
        public static void DeserializeDependenciesFromXml(XmlReader refReaderDepObjs, ref Dictionary<Guid, IObjectReferencesAndDependencies> objsRefsandDeps, ICollection<IdentityMapItem> idMap, KBObjectDependency checked_dependency)
        {
            try
            {
                bool found = true;
                // Name is compared first, so IsStartElement, which moves to content, runs only on
                // nodes named Reference; an end tag named Reference does not stop the scan.
                while (found && (refReaderDepObjs.Name != (REFERENCE) || !refReaderDepObjs.IsStartElement()))
                {
                    // End tags named DependantObject match too, but they carry no GUID attribute
                    // and add nothing.
                    if (refReaderDepObjs.Name == (DEPENDANT_OBJECT))
                    {
                        string obj = refReaderDepObjs.GetAttribute(GUID);
                        if (!String.IsNullOrEmpty(obj))
                        {
                            Guid depGuid = new Guid(obj);

                            // Creates the entry the first time a GUID is seen so later calls can
                            // append to it.
                            if (!objsRefsandDeps.ContainsKey(depGuid))
                                objsRefsandDeps.Add(depGuid, new ObjectReferencesAndDependencies(depGuid));

                            // Any type other than UserControl or Pattern falls through to the Name
                            // property, which defaults to an empty string.
                            if (checked_dependency.Type.Equals(USERCONTROL))
                            {
                                objsRefsandDeps[depGuid].addDependency(checked_dependency.Type, checked_dependency.Id);
                            }
                            else
                            {
                                if (checked_dependency.Type.Equals(PATTERN))
                                {
                                    string desc;
                                    if (!checked_dependency.Properties.TryGetValue(DESCRIPTION, out desc))
                                        desc = "Unknown pattern";
                                    objsRefsandDeps[depGuid].addDependency(checked_dependency.Type, desc);
                                }
                                else
                                {
                                    string name;
                                    if (!checked_dependency.Properties.TryGetValue(NAME, out name))
                                        name = "";
                                    objsRefsandDeps[depGuid].addDependency(checked_dependency.Type, name);
                                }
                            }
                        }
                    }
                    found = refReaderDepObjs.Read();
                }
            }
            catch
            {
            }
        }
    }
}
