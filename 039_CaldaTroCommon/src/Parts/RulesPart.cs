/*
 * Holds the rules source of a knowledge-base object, validates it and extracts its references. It
 * exposes the parameter signatures declared in the rules as callable information. Signatures are
 * parsed on demand into m_Parms and cached. That cache is dropped when the part is modified, when
 * the object's OutputSDT or OutputCollection property changes, or when the object's Variables part
 * is modified. If the Variables part is ready when signatures are built, the change handler is
 * attached to it directly. Otherwise a PartRead handler attaches it once that part is read and
 * then removes itself. The parser engine is cached in Engine and cleared on modification and on
 * save.
 */
using System;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using CaldaTro.Common.Parser;
using Jalnora.Udm.Framework;
using static Jalnora.Udm.Framework.Entity;
using Jalnora.Udm.Framework.References;
using System.Collections.Generic;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Language.Parser;

namespace CaldaTro.Common.Parts
{
    [Guid("9B0A32A3-DE6D-4be1-A4DD-1B85D3741534")]
    [KBObjectPartDescriptor("Rules", "CaldaTro.Common.Resources.Images, RulesPart")]
    public class RulesPart : SourcePart, IIndexable, ICallableInfo, IHasVariableReferences
    {
        /// <summary>
        /// Cached signatures; null means the next Signatures access reparses them.
        /// </summary>
        BaseCollection<Signature> m_Parms;
        /// <summary>
        /// Set once VariablesChanged is attached to the Variables part, either directly in
        /// Signatures or through VariablesRead.
        /// </summary>
        bool m_SuscribedToVarPartChanges = false;

        public RulesPart(KBObject kbObject) : this(typeof(RulesPart).GUID, kbObject) { }

        /// <summary>
        /// The public constructor chains here, so every instance subscribes to property changes.
        /// </summary>
        protected RulesPart(Guid partGuid, KBObject kbObject) : base(partGuid, kbObject) { Initialize(); }

        void Initialize()
        {
            KBObject.PropertyValueChanged += new PropertyValueChangedHandler(KBObject_PropertyValueChanged);
        }

        void KBObject_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
        {
            // Only these two properties affect the signatures; other property changes keep the
            // cache.
            if (e.Name == "OutputSDT" || e.Name == "OutputCollection")
            {
                InvalidateSignaturesCache();
            }
        }

        protected override void InternalSetModeModified(Modification modification, object data)
        {
            base.InternalSetModeModified(modification, data);
            // Modification clears the signature cache as well as the engine, whereas saving only
            // drops the engine.
            InvalidateSignaturesCache();
            Engine = null;
        }

        protected internal override void AfterSaveKBObject()
        {
            base.AfterSaveKBObject();
            Engine = null;
        }

        public IBaseCollection<Signature> Signatures
        {
            get
            {
                if (m_Parms == null)
                {
                    m_Parms = new BaseCollection<Signature>();
                    SourceHelper.LoadSignature(this, m_Parms);

                    // Checked on each rebuild; after a successful subscription no further attempt
                    // is made.
                    if (!m_SuscribedToVarPartChanges && KBObject.Parts.IsPartReady(PartType.Variables))
                    {
                        var varParts = KBObject.Parts.Get<VariablesPart>();
                        if (varParts != null)
                        {
                            varParts.AfterModified += new EventHandler<EntityEventArgs>(VariablesChanged);
                            m_SuscribedToVarPartChanges = true;
                        }
                    }
                    // Covers both a Variables part that is not ready yet and Get returning null:
                    // attach later, when the part is read.
                    if (!m_SuscribedToVarPartChanges)
                    {
                        KBObject.Parts.PartRead += new EventHandler<KBObjectPartEventArgs>(VariablesRead);
                    }
                }
                return m_Parms.AsReadOnly();
            }
        }

        /// <summary>
        /// Reads of other parts are ignored. On the Variables part it attaches the change handler
        /// and unsubscribes itself, so it acts only once.
        /// </summary>
        void VariablesRead(object obj, KBObjectPartEventArgs args)
        {
            if (args.Part.Type == PartType.Variables)
            {
                args.Part.AfterModified += new EventHandler<EntityEventArgs>(VariablesChanged);
                m_SuscribedToVarPartChanges = true;
                KBObject.Parts.PartRead -= VariablesRead;
            }
        }

        void InvalidateSignaturesCache()
        {
            m_Parms = null;
        }

        void VariablesChanged(object sender, EntityEventArgs e)
        {
            InvalidateSignaturesCache();
        }

        public override bool ValidateData(OutputMessages output)
        {
            bool isValid = base.ValidateData(output);

            if (!string.IsNullOrEmpty(Source))
            {
                Engine = CalroRaServices.Language.CreateEngine();
                // The short-circuit skips source validation when base validation already failed.
                isValid = isValid && SourceHelper.Validate(Engine, this, output);
            }
            return isValid;
        }

        public override IEnumerable<Jalnora.Udm.Framework.References.EntityReference> GetPartReferences()
        {
            // Null or empty source yields an empty list without creating an engine.
            if (string.IsNullOrEmpty(Source))
            {
                return new List<EntityReference>();
            }

            if (Engine == null)
            {
                Engine = CalroRaServices.Language.CreateEngine();
            }

            return SourceHelper.GetReferences(Engine, this);
        }

        #region IIndexable Members

        public Jalnora.Architecture.Common.Services.IndexableContent Content
        {
            get { return new IndexableContent(Source, ContentType.SourceCode); }
        }

        public IContentAnalyzer Analyzer
        {
            get { return null; }
        }

        #endregion

        #region ICallableInfo Members

        IEnumerable<Signature> ICallableInfo.GetSignatures()
        {
            // Returns the same cached collection as Signatures, so the signatures are reparsed
            // here only if the cache was invalidated.
            return Signatures;
        }

        IEnumerable<EntityKey> ICallableInfo.GetSignatureDependencies()
        {
            // Iterated lazily; a key appearing in several signatures is yielded once for each of
            // them.
            foreach (Signature parm in ((ICallableInfo)this).GetSignatures())
            {
                foreach (EntityKey key in parm.GetDependencies())
                {
                    yield return key;
                }
            }
        }

        #endregion

        #region IHasVariableReferences Members

        public IEnumerable<VariableReference> GetReferencedVariables()
        {
            foreach (string varName in SourceHelper.GetVariablesNames(this))
            {
                // The leading '&' is stripped, so "&Total" is reported as "Total".
                yield return new VariableReference(varName.TrimStart('&'));
            }
        }

        #endregion
    }
}
