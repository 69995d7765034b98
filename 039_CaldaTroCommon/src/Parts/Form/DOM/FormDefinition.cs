/*
 * Holds a form's definition inside a WinForm part and acts as the target that the
 * default-application machinery fills in and tracks. Modified state is stored as EntityMode: View
 * means clean, any other mode means dirty. Setting a non-View mode clears IsDefault and bumps the
 * part's modification count, unless the preserve-default flag is locked. Default status, provider
 * data and calculation flags are delegated to an EntityDefault helper. ApplyDefault sets
 * KMW.WinForm.ForceFormClass to this form's class for the duration of the DefaultManager call,
 * then resets it to null.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Defaults;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.Form.DOM
{
    [Jalnora.Common.Helpers.Kmw.KmwElement]
    public class FormDefinition : PropertiesObject, IApplyDefaultTarget
    {
        private readonly WinFormPart m_Part;
        private readonly EntityDefault m_Default;
        private readonly FormClass m_FormClass;
        private Mode m_Mode;
        private readonly object m_Lock = new object(); 
        /// <summary>
        /// While this flag is locked, the EntityMode setter ignores writes, so Dirty, IsDefault and
        /// the part's modification count stay unchanged.
        /// </summary>
        private readonly StackedFlag m_PreserveDefault = new StackedFlag();

        internal FormDefinition(WinFormPart part, FormClass formClass) : this(part, null, formClass) { }

        internal FormDefinition(WinFormPart part, CanvasElement canvas, FormClass formClass)
        {
            m_Part = part; 
            Canvas = canvas;
            m_FormClass = formClass;
            // IsDefault, the calculation flags and the per-provider data are all kept in this
            // helper rather than in fields of this class.
            m_Default = EntityDefault.CreateEntityDefault(this);
        }

        public CanvasElement Canvas { get; set; }

        public FormClass FormClass { get { return m_FormClass; } }

        internal void AfterSavePart()
        {
            // Setting Dirty to false writes Mode.View, which neither clears IsDefault nor counts a
            // modification, so StatusChanged has to be raised here explicitly.
            Dirty = false;
            OnStatusChanged();
        }

        public void OnInvalidate()
        {
            m_Part.OnInvalidate();
        }

        public void CreateDefault()
        {
            // The order matters: Dirty = true writes Mode.Update, which clears IsDefault, so
            // IsDefault must be set afterwards to leave the form both dirty and default.
            Dirty = true;
            IsDefault = true;
        }

        #region IApplyDefaultTarget Members

        public IApplyDefaultTarget Default { get { return this; } }

        public bool IsDefault
        {
            get { return m_Default.IsDefault; }
            set 
            { 
                m_Default.IsDefault = value;
	            // StatusChanged is raised on every set, even when the value does not change.
	            OnStatusChanged();

            }
        }

        bool IApplyDefaultTarget.IsCalculatingDefault
        {
            get { return m_Default.IsCalculatingDefault; }
            set { m_Default.IsCalculatingDefault = value; }
        }

        bool IApplyDefaultTarget.IsDefaultCalculated
        {
            get { return m_Default.IsDefaultCalculated; }
            set { m_Default.IsDefaultCalculated = value; }
        }

        public bool Dirty
        {
            // Default returns this, so this reads EntityMode: Update gives true and View gives
            // false.
            get { return Default.EntityMode != Mode.View; }
            // Like any EntityMode write, this has no effect while the preserve-default flag is
            // locked.
            set { Default.EntityMode = value ? Mode.Update : Mode.View; }
        }

        public event EventHandler StatusChanged;

        private void OnStatusChanged()
        {
            if (StatusChanged != null)
                StatusChanged(this, EventArgs.Empty);
        }

        public KBObject KBObject
        {
            get { return m_Part.KBObject; }
        }

        public KBModel Model
        {
            get { return m_Part.Model; }
        }        

        KBObject IApplyDefaultTarget.Object
        {
            get { return KBObject; }
        }

        KBObjectPart IApplyDefaultTarget.Part
        {
            get { return m_Part; }
        }

        private string m_CurrentProvider;
        string IApplyDefaultTarget.CurrentProvider
        {
            get { return m_CurrentProvider; }
            set { m_CurrentProvider = value; }
        }

        public object LockObject
        {
            get { return m_Lock; }
        }

        void IApplyDefaultTarget.PreserveDefaultLock()
        {
            // Locks the owning part's default target as well as this form's flag, and Unlock
            // releases both in the same order.
            this.Default.Part.Default.PreserveDefaultLock();
            m_PreserveDefault.Lock();
        }

        void IApplyDefaultTarget.PreserveDefaultUnlock()
        {
            this.Default.Part.Default.PreserveDefaultUnlock();
            m_PreserveDefault.Unlock();
        }

        void IApplyDefaultTarget.Import(System.Xml.XmlReader streamReader)
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.Load(streamReader);
            XPathNavigator layoutNav = document.CreateNavigator();

            OutputMessages output = new OutputMessages();

            // Only a document with a root element is deserialized into the part; an empty document
            // does nothing.
            if (layoutNav.MoveToFirstChild())
                KMW.WinForm.DeserializeForm(layoutNav, m_Part, output);
        }

        public Mode EntityMode
        {
            get { return m_Mode; }
            set 
            {
                if (!m_PreserveDefault.Locked)
                {
                    m_Mode = value;
                    if (value != Mode.View)
                    {
                        IsDefault = false;
                        // Any mode other than View, such as Update, marks the form as no longer
                        // default and records a change on the part.
                        m_Part.IncrementModifications();
                    }
                }
            }
        }

        IList<string> IApplyDefaultTarget.GetProviders()
        {
            return m_Default.GetProviders();
        }

        string IApplyDefaultTarget.GetProviderData(string provider)
        {
            return m_Default.GetDefaultKeys(provider);
        }

        void IApplyDefaultTarget.SetProviderData(string provider, string data)
        {
            m_Default.AddDefaultKey(provider, data);
        }

        void IApplyDefaultTarget.RemoveProviderData(string provider)
        {
            m_Default.RemoveDefaultKeys(provider);
            // Forgets the current provider if its data was just removed, so it does not point at a
            // provider with no keys.
            if (m_CurrentProvider == provider)
                m_CurrentProvider = null;
        }

        void IApplyDefaultTarget.SilentSetIsDefault(bool value)
        {
            m_Default.SilentSetIsDefault(value);
        }

        bool IApplyDefaultTarget.CanCalculateDefault()
        {
            return m_Default.CanCalculateDefault();
        }

        void IApplyDefaultTarget.CalculateDefault()
        {
			// Passing false forces a full recalculation, and the part is invalidated only when
			// DefaultManager reports success.
			if(ApplyDefault(false))
				OnInvalidate();
		}
		#endregion

		internal bool ApplyDefault(bool canDecline)
        {
            // When declining is allowed, an already calculated default is reported as success
            // without being recomputed.
            if (canDecline && m_Default.IsDefaultCalculated)
                return true;
            KMW.WinForm.ForceFormClass = m_FormClass;
            // Clearing the flag before the call makes DefaultManager treat the default as not yet
            // calculated.
            m_Default.IsDefaultCalculated = false;
            bool result = DefaultManager.Manager.ApplyDefault(this, canDecline);
            KMW.WinForm.ForceFormClass = null;
            return result;
        }
    }
}
