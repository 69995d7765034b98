/*
 * Stores a pattern instance as an XML document whose root holds the instance data and, when the
 * pattern has a default, a serialized default instance alongside it. On load, the stored default
 * is treated as the old baseline. If auto-update is enabled and the update flags include Yes, it
 * is merged at once with a freshly initialized default into the instance. Otherwise the raw
 * element is kept so UpdateData can merge later. Flags recording whether a default was calculated
 * or merged persist until the object is saved. Reference queries compare each value with the
 * default instance at the same path.
 */
namespace Jalnora.Packages.Patterns.Objects {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Xml;
    using Jalnora.Architecture.Common.Descriptors;
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Services;
    using Jalnora.Architecture.Language.Services;
    using Jalnora.Common;
    using Jalnora.Common.Diagnostics;
    using Jalnora.Common.Framework.Commands;
    using Jalnora.Common.Framework.Populators;
    using Jalnora.Common.Helpers;
    using Jalnora.Common.Helpers.Structure;
    using Jalnora.Common.Helpers.Structure.Pickle;
    using CaldaTro.Common;
    using CaldaTro.Common.Parts;
    using Jalnora.Udm.Framework;
    using Jalnora.Udm.Framework.References;
    using Jalnora.Packages.Patterns.Custom;
    using Jalnora.Packages.Patterns.DataProviders;
    using Jalnora.Packages.Patterns.Engine;
    using Jalnora.Packages.Patterns.Resolvers;
    using Jalnora.Packages.Patterns.Specification;
    using Jalnora.Packages.Patterns.Updates;
    using Jalnora.Packages.Patterns.Validation;

    [KBObjectPartDescriptor("PatternInstance", "Jalnora.Packages.Patterns.Resources.Icons, Patterns", Description = "Instance Data", SupportDefault = true,
        IsDefaultBehavior = KBObjectPartDescriptor.DefaultPropertyBehavior.Required)]
    [Guid("A51CED48-7BEE-0001-AB12-04E9E32123D1")]
    public class PatternInstancePart : PatternBasePart, IHasVariableReferences {
        private const string k_DocumentRoot = "PatternInstance";
        private const string k_DocumentInstance = "InstanceData";
        private const string k_DocumentDefault = "InstanceDefault";
        /// <summary>
        /// Cached default instance, built lazily by SerializeData or replaced by UpdateDataFrom;
        /// GetPartReferences reads it but does not store one it builds itself.
        /// </summary>
        private PatternInstance m_CurrentDefault;
        private UpdateDefault m_CurrentUpdateDefault;
        private bool m_CurrentDefaultCalculated;
        private bool m_CurrentDefaultMerged;
        /// <summary>
        /// Baseline default data used by UpdateData; it comes from the stored document, from
        /// AfterInitializeDefault or from the last merge.
        /// </summary>
        private XmlElement m_PreviousDefaultData;

        public PatternInstancePart(KBObject kbObject) : base((PatternInstance) kbObject, PatternPartType.Instance) {
        }

        public PatternInstance PatternInstance {
            get { return base.PatternInstance as PatternInstance; }
        }

        #region Overrides

        protected override IPatternValidator GetValidator() {
            return Definition.PatternImplementation.GetInstanceValidator();
        }

        protected override IPatternVersionAdapter GetDataVersionAdapter() {
            return Definition.PatternImplementation.GetInstanceVersionAdapter();
        }

        /// <summary>
        /// Writes only the instance element, without the default section that SerializeData adds;
        /// SetBytes reads back this same shape.
        /// </summary>
        internal byte[] GetBytes() {
            var document = new XmlDocument();
            var rootElement = document.CreateElement(k_DocumentRoot);
            var instanceElement = document.CreateElement(k_DocumentInstance);
            SerializeDataTo(instanceElement);
            rootElement.AppendChild(instanceElement);
            document.AppendChild(rootElement);
            return SerializeDocument(document);
        }

        protected override byte[] SerializeData() {
            var document = new XmlDocument();
            var rootElement = document.CreateElement(k_DocumentRoot);
            var instanceElement = document.CreateElement(k_DocumentInstance);
            var defaultElement = document.CreateElement(k_DocumentDefault);

            SerializeDataTo(instanceElement);
            rootElement.AppendChild(instanceElement);

            // The default section is written only for patterns with a default, so a document
            // without one simply lacks the InstanceDefault element.
            if (PatternInstance.HasDefault()) {
                if (m_CurrentDefault == null) {
                    // The default is computed once and cached, so later serializations reuse it
                    // instead of reinitializing.
                    m_CurrentDefault = new PatternInstance(PatternInstance);
                    m_CurrentDefault.InitializeDefault();
                }

                m_CurrentDefault.PatternPart.SerializeDataTo(defaultElement);
                rootElement.AppendChild(defaultElement);
            }

            document.AppendChild(rootElement);
            return SerializeDocument(document);
        }

        internal void SetBytes(byte[] data) {
            var document = Jalnora.Common.Helpers.Convert.ToXmlDocument(data, null);
            var instanceElement = (XmlElement) document.DocumentElement.SelectSingleNode(k_DocumentInstance);
            DeserializeDataFrom(instanceElement);
        }

        protected override void DeserializeData(byte[] data) {
            var document = Jalnora.Common.Helpers.Convert.ToXmlDocument(data, null);
            var instanceElement = (XmlElement) document.DocumentElement.SelectSingleNode(k_DocumentInstance);
            var defaultElement = (XmlElement) document.DocumentElement.SelectSingleNode(k_DocumentDefault);

            DeserializeDataFrom(instanceElement);

            if (PatternInstance.HasDefault()) {
                m_CurrentUpdateDefault = PatternInstance.ShouldUpdateDefault();

                // Flag test: any value with the Yes bit set qualifies, so combined flags such as
                // Yes plus another bit still trigger the immediate merge.
                if (PatternInstance.AutoUpdateEnabled() && (m_CurrentUpdateDefault & UpdateDefault.Yes) == UpdateDefault.Yes) {
                    var oldDefaultInstance = new PatternInstance(PatternInstance);
                    // The merge runs only when the stored default deserializes successfully;
                    // otherwise the instance data is left exactly as read.
                    if (oldDefaultInstance.PatternPart.DeserializeDataFrom(defaultElement)) {
                        UpdateDataFrom(oldDefaultInstance);
                    }
                }
                else {
                    // Without an immediate merge the raw stored default is kept so that a later
                    // UpdateData call can still merge against it.
                    m_PreviousDefaultData = defaultElement;
                }
            }
        }

        private void UpdateDataFrom(PatternInstance oldDefault) {
            if (oldDefault == null) {
                throw new ArgumentNullException("oldDefault");
            }

            // Set before merging, so IsInstanceDefaultCalculated reports true even when the merge
            // finds nothing to change.
            m_CurrentDefaultCalculated = true;

            var defaultInstance = new PatternInstance(PatternInstance);
            defaultInstance.InitializeDefault();
            m_CurrentDefault = defaultInstance;

            // Merge takes the old default, the new default and the instance to update; the merged
            // flag is only ever set here and is cleared only by AfterSaveKBObject.
            if (PatternInstanceMerger.Merge(oldDefault, defaultInstance, PatternInstance)) {
                m_CurrentDefaultMerged = true;
            }

            // The freshly computed default becomes the new baseline, so a later UpdateData
            // compares against it rather than against the stored one.
            SetPreviousDefaultDataFrom(m_CurrentDefault.PatternPart);
        }

        internal bool UpdateData() {
            if (!PatternInstance.HasDefault()) {
                return false;
            }

            // Merging needs a baseline, either kept by DeserializeData or set by
            // AfterInitializeDefault, and auto-update must be on.
            if (m_PreviousDefaultData == null || !PatternInstance.AutoUpdateEnabled()) {
                return false;
            }

            var oldDefault = new PatternInstance(PatternInstance);
            oldDefault.PatternPart.DeserializeDataFrom(m_PreviousDefaultData);
            UpdateDataFrom(oldDefault);
            // Reports the accumulated merged flag, which can still be true from an earlier merge
            // since the last save.
            return m_CurrentDefaultMerged;
        }

        internal void AfterInitializeDefault() {
            // The instance's own freshly initialized data becomes the baseline default for later
            // merges.
            SetPreviousDefaultDataFrom(this);
        }

        private void SetPreviousDefaultDataFrom(PatternInstancePart defaulPart) {
            // Reuses the existing element or creates a detached one owned by a throwaway document,
            // then serializes the given part into it.
            m_PreviousDefaultData = m_PreviousDefaultData ?? new XmlDocument().CreateElement(k_DocumentDefault);
            defaulPart.SerializeDataTo(m_PreviousDefaultData);
        }

        internal bool IsInstanceUpdated() {
            // Force mode counts as updated whether or not any merge happened.
            return Mode == Common.Mode.Force || m_CurrentDefaultMerged;
        }

        internal bool IsInstanceDefaultCalculated() {
            return Mode == Common.Mode.Combine || m_CurrentDefaultCalculated;
        }

        protected override void AfterSaveKBObject() {
            // Only the per-save flags are reset; the cached default and the baseline data survive
            // the save.
            m_CurrentUpdateDefault = UpdateDefault.No;
            m_CurrentDefaultCalculated = false;
            m_CurrentDefaultMerged = false;
            base.AfterSaveKBObject();
        }

        #endregion

        #region IHasReferences Members

        public override IEnumerable<EntityReference> GetPartReferences() {
            PatternInstance defaultInstance = null;

            if (PatternInstance.HasDefault()) {
                defaultInstance = m_CurrentDefault;
                // A missing cached default is built here only for this query and is not stored in
                // m_CurrentDefault.
                if (defaultInstance == null) {
                    defaultInstance = new PatternInstance(PatternInstance);
                    defaultInstance.InitializeDefault();
                }
            }

            if (defaultInstance != null) {
                return RootElement.GetReferences(
                    (element, attribute) =>
                    {
                        // Looks up the element at the same path in the default instance; an
                        // element absent from the default never matches.
                        var defaultElement = defaultInstance.PatternPart.SelectSingleElement(element.Path);

                        if (defaultElement == null) {
                            return false;
                        }

                        object elementValue = attribute.GetBaseValue(element);
                        object defaultElementValue = attribute.GetBaseValue(defaultElement);
                        // True only when both values exist and are equal; for example an instance
                        // value of 10 against a default of 10 gives true, while a null default
                        // value gives false.
                        return defaultElementValue != null && defaultElementValue.Equals(elementValue);
                    });
            }
            else {
                // Patterns without a default use the base part's reference collection unchanged.
                return GetBasePartReferences();
            }
        }

        private IEnumerable<EntityReference> GetBasePartReferences() {
            return base.GetPartReferences();
        }

        #endregion

        #region IHasVariableReferences Members

        public IEnumerable<VariableReference> GetReferencedVariables() {
            // A pattern implementation may supply no reference helper, in which case no variables
            // are reported.
            var referenceHelper = Definition.PatternImplementation.GetReferenceHelper();
            if (referenceHelper != null) {
                return referenceHelper.GetReferencedVariables(RootElement);
            }
            return Enumerable.Empty<VariableReference>();
        }

        #endregion
    }
}
