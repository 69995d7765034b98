using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
#if WORKWITHDEVICES // 106 is not referenced here: 106 -> 034 -> 073 -> 069 would be a cycle (README, Left out)
using Jalnora.Packages.Patterns.Helpers;
#endif
#if WORKWITHDEVICES // 106 is not referenced here: 106 -> 034 -> 073 -> 069 would be a cycle (README, Left out)
using Jalnora.Packages.Patterns.Objects;
#endif
using CaldaTro.Common.Helpers;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Helpers;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    /// <summary>
    /// The application an activity runs, with an optional subcomponent name and mappings from its
    /// parameters to process data. Only the resolved object and its parameter list are cached.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ApplicationDeclarationConverter))]
    public class ApplicationDeclaration : IHasEntityReferences
    {
        private KBObjectReference m_AppRef;
        private string m_SubComponent;
        private List<DataMapping> m_Mappings;

        private KBObject m_KBObject;
        private List<Parameter> m_Parameters;

        public ApplicationDeclaration()
        {
            m_Mappings = new List<DataMapping>();
        }

        /// <summary>
        /// Copies build a new reference from the same key and new DataMapping instances. The cached
        /// object and parameters are left empty and are resolved again on demand.
        /// </summary>
        public ApplicationDeclaration(ApplicationDeclaration appDecl)
            : this()
        {
            if (appDecl.m_AppRef != null)
                m_AppRef = new KBObjectReference(appDecl.m_AppRef.EntityKey);
            m_SubComponent = appDecl.m_SubComponent;
            foreach (DataMapping mapping in appDecl.ParameterMappings)
            {
                DataMapping newMapping = new DataMapping(mapping);
                m_Mappings.Add(newMapping);
            }
        }

        public KBObjectReference ApplicationReference
        {
            get { return m_AppRef; }
            // Changing the reference discards the subcomponent, the cache and all mappings.
            // Callers must set the reference before adding mappings.
            set
            {
                if (m_AppRef != value)
                {
                    m_AppRef = value;
                    m_SubComponent = null;
                    m_KBObject = null;
                    m_Parameters = null;
                    m_Mappings = new List<DataMapping>();
                }
            }
        }

        public string SubComponent
        {
            get { return m_SubComponent; }
            set { m_SubComponent = value; }
        }

        /// <summary>
        /// The getter exposes the live list. The setter copies the given sequence, so later changes
        /// to the source are not seen.
        /// </summary>
        public IEnumerable<DataMapping> ParameterMappings
        {
            get { return m_Mappings; }
            set { m_Mappings = new List<DataMapping>(value); }
        }

        /// <summary>
        /// A mapping equal to one already held is skipped. Equality means the same parameter name,
        /// ignoring case, and the same relevant data. So one parameter can still get two mappings
        /// with different data.
        /// </summary>
        public void AddParameterMapping(DataMapping mapping)
        {
            if (!m_Mappings.Contains(mapping))
            {
                m_Mappings.Add(mapping);
            }
        }

        /// <summary>
        /// Returns the first mapping whose parameter name matches, ignoring case, or null when none
        /// does.
        /// </summary>
        public DataMapping GetParameterMapping(string parameterName)
        {
            IEnumerator<DataMapping> e = ParameterMappings.GetEnumerator();
            DataMapping mapping = null;
            while (e.MoveNext() && mapping == null)
            {
                if (string.Equals(e.Current.MappedObjectName, parameterName, StringComparison.OrdinalIgnoreCase))
                    mapping = e.Current;
            }
            return mapping;
        }

        public void ClearParameterMappings()
        {
            m_Mappings = new List<DataMapping>();
        }

        /// <summary>
        /// Gives "Name" or "Name.SubComponent". An empty subcomponent adds no dot, and a missing
        /// reference gives Messages.None.
        /// </summary>
        public string ToString(KBModel model)
        {
            if (m_AppRef != null)
            {
                return KBObjectReferenceHelper.GetName(model, m_AppRef.EntityKey) + (!string.IsNullOrEmpty(m_SubComponent) ? "." + m_SubComponent : string.Empty);
            }
            else
            {
                return Messages.None;
            }
        }

        /// <summary>
        /// The resolved object is cached and fetched again only when the model differs from the
        /// cached object's model. Without a reference this returns null.
        /// </summary>
        public KBObject GetKBObject(KBModel model)
        {
            if (model == null)
                throw new ArgumentNullException("model");
            if (m_AppRef != null)
            {
                if (m_KBObject == null)
                {
                    m_KBObject = KBObject.Get(model, m_AppRef.EntityKey);
                }
                else
                {
                    if (model != m_KBObject.Model)
                        m_KBObject = KBObject.Get(model, m_AppRef.EntityKey);
                }
            }
            return m_KBObject;
        }

        public IEnumerable<Parameter> GetMappeableParameters(KBModel model)
        {
            // This method caches the calculated parameters and recalculates them only if they have not already been calculated or the KBModel changed.

            if (m_KBObject == null || m_KBObject.Model != model)
            {
                GetKBObject(model);
                m_Parameters = null;
            }

            if (m_Parameters == null)
            {
                // The list stays empty when there is no object or its type matches no branch. The
                // first matching branch wins.
                m_Parameters = new List<Parameter>();

                if (m_KBObject != null)
                {
                    if (m_KBObject is Transaction)
                    {
                        Transaction trn = (Transaction)m_KBObject;
                        // A transaction exposes only the primary key attributes of a mappable
                        // type, each as an in/out parameter.
                        foreach (CaldaTro.Common.Parts.TransactionAttribute att in trn.Structure.Root.PrimaryKey)
                        {
                            if (Jalnora.Aldanix.Common.Helpers.KBObjectHelper.IsWorkflowMapeableType(att.Attribute.Type))
                                m_Parameters.Add(new Parameter(att.Attribute, true, CaldaTro.Common.CustomTypes.RuleDefinition.ParameterAccess.PARM_INOUT));
                        }
                    }
                    else if (m_KBObject is ICallableObject)
                    {
                        m_Parameters.AddRange(Jalnora.Aldanix.Common.Helpers.KBObjectHelper.GetWorkflowParameters((ICallableObject)m_KBObject));
                    }
                    else if (m_KBObject is BusinessProcessDiagramObject)
                    {
                        m_Parameters.AddRange(Jalnora.Aldanix.Common.Helpers.KBObjectHelper.GetWorkflowParameters((BusinessProcessDiagramObject)m_KBObject));
                    }
#if WORKWITHDEVICES // 106 is not referenced here: 106 -> 034 -> 073 -> 069 would be a cycle (README, Left out)
                    else if (m_KBObject.Type == ObjClass.WorkWithDevices)
                    {
                        m_Parameters.AddRange(Jalnora.Aldanix.Common.Helpers.KBObjectHelper.GetWWDevicesWorkflowMapeableParameters((PatternInstance)m_KBObject, this.SubComponent));
                    }
#endif
                }
            }

            // Returns the cached list itself, so every call after a cache hit gives the same
            // instance.
            return m_Parameters;
        }

        //redefine equals and hash code to compare an application declaration in a task with an application declaration in an activity
        public override bool Equals(object obj)
        {
            ApplicationDeclaration appDecl = obj as ApplicationDeclaration;
            if (appDecl == null)
                return false;

            // When both references are null, the declarations are equal whatever their mappings.
            if (ApplicationReference == null)
                return appDecl.ApplicationReference == null;

            if (ApplicationReference.Equals(appDecl.ApplicationReference) == false)
                return false;

            if (m_Mappings.Count != appDecl.m_Mappings.Count)
                return false;

            // Mappings are matched by parameter name, not position, so order does not matter once
            // the counts agree.
            IEnumerator<DataMapping> mappingsEnumerator = ParameterMappings.GetEnumerator();
            bool equal = true;
            while (mappingsEnumerator.MoveNext() && equal != false)
            {
                DataMapping compareMapping = appDecl.GetParameterMapping(mappingsEnumerator.Current.MappedObjectName);
                equal = mappingsEnumerator.Current.Equals(compareMapping);
            }

            return equal;
        }

        /// <summary>
        /// Hashes only the reference, which equal declarations always share.
        /// </summary>
        public override int GetHashCode()
        {
            if (ApplicationReference != null)
                return (ApplicationReference.GetHashCode());
            return 0;
        }

        #region IHasEntityReferences Members
        /// <summary>
        /// Lazy sequence. Only the application reference is reported, not the mappings.
        /// </summary>
        public IEnumerable<EntityReferenceTo> GetReferences(ITypeDescriptorContext context)
        {
            if (m_AppRef != null)
            {
                foreach (EntityReferenceTo entityRef in this.m_AppRef.GetReferences(context))
                {
                    yield return entityRef;
                }
            }
        }
        #endregion

        /// <summary>
        /// Null, no reference, and a reference with an empty key all count as empty.
        /// </summary>
        public static bool IsEmpty(ApplicationDeclaration appDecl)
        {
            return appDecl == null || appDecl.ApplicationReference == null || appDecl.ApplicationReference.EntityKey == EntityKey.Empty;
        }
    }
}
