/*
 * Wraps a KB version for the web pages: it passes through the version's name, flags, parent id and
 * nested versions, and reads or writes the ProtectedVersion property on its design model.
 * CreateVersion and Freeze hand the work to KBVersionHelper through Run, which turns the helper's
 * result or exception into a bool, an error text and the new version's id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.WebIdeProxy
{
    /// <summary>
    /// The web side of a KB version.
    /// </summary>
    public class GxKbVersion
    {
        /// <summary>
        /// Every member reads this field without a null check, so a wrapper built around null
        /// throws on first use.
        /// </summary>
        private KBVersion m_version;

        public GxKbVersion(KBVersion version)
        {
            m_version = version;
        }

        public KBVersion InnerKBVersion
        {
            get { return m_version; }
        }

        public GxKBModel DesignModel
        {
            // Each read builds a new GxKBModel around the design model, so two reads give two
            // wrapper objects.
            get { return new GxKBModel(m_version.ModelVersion.GetDesignModel()); }
        }

        /// <summary>
        /// The design model's ProtectedVersion property.
        /// </summary>
        public bool ProtectedVersion
        {
            // The getter and the setter each fetch the design model again and use the
            // MODEL.ProtectedVersion key.
            get { return m_version.ModelVersion.GetDesignModel().GetPropertyValue<bool>(CaldaTro.Common.Properties.MODEL.ProtectedVersion); }
            set { m_version.ModelVersion.GetDesignModel().SetPropertyValue(CaldaTro.Common.Properties.MODEL.ProtectedVersion, value); }
        }
    
        public bool IsFrozen
        {
            get { return m_version.IsFrozen; }
        }

        public string Name
        {
            get { return m_version.Name; }
        }

        public bool IsBranch
        {
            get { return m_version.IsBranch; }
        }

        public bool IsBackup
        {
            get { return m_version.IsBackup; }
        }

        /// <summary>
        /// The versions nested in this one.
        /// </summary>
        public List<GxKbVersion> Children
        {
            // Each read builds a new list of new wrappers, so adding to or removing from the list
            // leaves the version's nesting unchanged.
            get { return m_version.NestedVersions.Select(v => new GxKbVersion(v)).ToList(); }
        }

        public int ParentId
        {
            get { return m_version.ParentId; }
        }

        /// <summary>
        /// A new version branched from this one (a frozen version); false with the error's text when it fails.
        /// </summary>
        public bool CreateVersion(string name, string description, out string errorDescription, out int newVersionId)
        {
            return Run(() => KBVersionHelper.BranchModel(name, description, m_version), out errorDescription, out newVersionId);
        }

        /// <summary>
        /// Freezes this version into a new frozen version; false with the error's text when it fails.
        /// </summary>
        public bool Freeze(string name, string description, out string errorDescription, out int newVersionId)
        {
            return Run(() => KBVersionHelper.FreezeModel(name, description, m_version), out errorDescription, out newVersionId);
        }

        public bool CanRemoveVersion()
        {
            return KBVersionHelper.CanRemoveVersion(m_version);
        }

        public void RemoveVersion()
        {
            KBVersionHelper.RemoveVersion(m_version);
        }

        /// <summary>
        /// Both out values are reset first so they are set on every path. A null result gives false
        /// with an empty error text, a thrown exception gives false with its message, and a
        /// returned version with id 7 gives true, "" and 7.
        /// </summary>
        private static bool Run(Func<KBVersion> operation, out string errorDescription, out int newVersionId)
        {
            errorDescription = string.Empty;
            newVersionId = 0;
            try
            {
                KBVersion version = operation();
                if (version == null)
                    return false;
                newVersionId = version.Id;
                return true;
            }
            catch (Exception ex)
            {
                // Only the exception's message reaches the caller.
                errorDescription = ex.Message;
                return false;
            }
        }
    }
}
