/*
 * Stores a knowledge-base object's form as a FormDocument part, keeps it in step with at most one
 * attached design editor, and converts it to and from bytes and KMW import XML. The document is
 * created on first read, and before saving, the attached editor's document is copied back.
 * Deserialization checks control names and upgrades data saved before version 1. Validation checks
 * that each attribute bound on the forms resolves, and that bound attributes belong to the owning
 * transaction's structure.
 */
using System.Collections.Generic;
using System.Xml.XPath;

using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common.KMW;
using CaldaTro.Common.Resources;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using CaldaTro.Common.CustomTypes;


namespace CaldaTro.Common.Parts
{
	[KBObjectPartDescriptor("WinForm", 
		"CaldaTro.Common.Resources.Images, WinFormPart")]
	[System.Runtime.InteropServices.Guid("4C28DFB9-F83B-46f0-9CF3-F7E090B525D5")]
	public class WinFormPart : KBObjectPart, IHasVariableReferences
	{
		#region Constructor
		/// <summary>
		/// Passes this class's own Guid attribute value as the part type identifier.
		/// </summary>
		public WinFormPart(KBObject kbObject)
			: this(typeof(WinFormPart).GUID, kbObject)
		{
		}

		protected WinFormPart(System.Guid partGuid, KBObject kbObject)
			: base(partGuid, kbObject)
		{		
		}
		#endregion

		public override string Name
		{
			get
			{
				return "Form";
			}
			// Assignments are ignored, so the part name always reads "Form".
			set { }
		}

		/// <summary>
		/// Does nothing when no editor is attached.
		/// </summary>
		private void UpdateEditor(FormDocument doc)
		{
			if (this.m_Editor != null)
			{
                this.m_Editor.LoadFromDocument(doc);
			}
		}		
				
		#region Design view support
		private IFormPartEditor m_Editor;
		private FormDocument myDocument;

		/// <summary>
		/// Only one editor may be attached; a second attach throws until the first is detached. The
		/// new editor is loaded with the current document, which may be created at this point.
		/// </summary>
		public void AttachEditor(IFormPartEditor editor)
		{
			if (this.m_Editor != null)
			{
				throw new GxException(Messages.ExLayoutNotAttachMoreThanOneEditor);
			}
			this.m_Editor = editor;
            this.UpdateEditor(this.MyDocument);
		}

        /// <summary>
        /// Only clears the slot when the given editor is the attached one, so a stale editor cannot
        /// detach its replacement.
        /// </summary>
        public void DetachEditor(IFormPartEditor editor)
        {
            if (this.m_Editor == editor)
            {
                this.m_Editor = null;
            }
        }

		/// <summary>
		/// Before serializing, adopts the editor's document so that unsaved design changes are
		/// written.
		/// </summary>
		private void UpdateMyDocument()
		{
			if (this.m_Editor != null)
			{
                UpdateMyDocument(m_Editor.FormDocument);
			}
		}
        private void UpdateMyDocument(FormDocument other)
        {
            FormDocument myDocument = MyDocument;
            // Identical references mean nothing needs to change.
            if (myDocument == other)
            {
                return;
            }
            if (myDocument == null)
            {
                myDocument = new FormDocument(this);
            }
            MyDocument = other;
        }

		[KmwElement(Name = "Document")]
		public FormDocument MyDocument
		{
			get
			{
                // Loads stored data first, so a saved form is not replaced by a new default one.
                EnsureDeserialization();
				// If there is still no document after loading, builds a default form on demand.
				if (myDocument == null)
				{
					CreateNewForm();
				}
				return myDocument;
			}
			set
			{
				this.myDocument = value;
			}
		}

		/// <summary>
		/// An explicit Edit mode from the base wins. If the base mode is Notset but a form
		/// definition has its own entity mode, the part reports Manual. Otherwise the base mode is
		/// returned.
		/// </summary>
		public override Jalnora.Common.Mode Mode
		{
			get
			{
				Jalnora.Common.Mode result = base.Mode;
				if (result == Jalnora.Common.Mode.Edit)
				{
					return Jalnora.Common.Mode.Edit;
				}
				
				if (result == Jalnora.Common.Mode.Notset && FormsMode != Jalnora.Common.Mode.Notset)
				{
                    result = Jalnora.Common.Mode.Manual;
				}
				return result;
			}
			set
			{
				base.Mode = value;
			}
		}

		/// <summary>
		/// Reads only the stored field, so checking the mode never creates a default document.
		/// </summary>
		internal Jalnora.Common.Mode FormsMode
		{
			get
			{
				if (this.myDocument != null)
				{
					// Holds the document's read suppression while it enumerates the definitions.
					// The finally block releases it even on the early return.
					this.myDocument.SupressFormRead.Lock();
					try
					{
                        foreach (FormDefinition def in this.myDocument.Definitions.Values)
						{
							if (def.EntityMode != Jalnora.Common.Mode.Notset)
							{
								return Jalnora.Common.Mode.Manual;
							}
						}
					}
					finally
					{
						this.myDocument.SupressFormRead.Unlock();
					}
				}
				return Jalnora.Common.Mode.Notset;
			}
		}
		#endregion		

        private int m_LastModification;
		internal int LastModification
		{
			get { return m_LastModification; }
		}

        internal void IncrementModifications()
        {
            // Stores a hash of a fresh Guid, not a counter. The value can only be compared for
            // equality to detect a change, not ordered.
            m_LastModification = System.Guid.NewGuid().GetHashCode();
        }

        protected override void InternalSetModeModified(Modification modification, object data)
        {
            base.InternalSetModeModified(modification, data);
            IncrementModifications();
        }

		#region Serialization/deserialization
		protected override byte[] SerializeData()
		{
			// Marks the output as format version 1, which DeserializeData uses to skip the char
			// conversion.
			TypeVersionId = 1;
            UpdateMyDocument();
            return Form.DOM.FormConverter.ToByteArray(this.MyDocument);
		}

		protected override void DeserializeData(byte[] data)
		{
            this.MyDocument = Form.DOM.FormConverter.FromByteArray(this, data);
            new FormCheckNameVisitor(this).CheckNames();
			// Data written before version 1 is passed through ConvertToCharVisitor after loading.
			if (TypeVersionId < 1)
			{
				new ConvertToCharVisitor().Convert(this);
			}
            // Refreshes an already attached editor with the loaded document.
            UpdateEditor(MyDocument);
		}
		#endregion

		private void CreateNewForm()
		{
            myDocument = new Form.DOM.FormDocument(this);
            myDocument.CreateDefaultForm();
		}

        public override bool ValidateData(OutputMessages output)
        {
            bool valid = base.ValidateData(output);
            // Stays null unless the owner is a transaction. With null, the structure membership
            // check below is skipped for every attribute.
            IDictionary<int, object> attributesTs = null;
            CaldaTro.Common.Objects.Transaction trn = KBObject as CaldaTro.Common.Objects.Transaction;
            if (trn != null)
            {
                attributesTs = new Dictionary<int, object>();
				foreach (TransactionAttribute trnAtt in trn.Structure.Root.GetAllItems<TransactionAttribute>())
                {
                    attributesTs.Add(trnAtt.Attribute.Id, null);
                }
            }
            MessageLevel unresolvedAttributeMessageLevel = MessageLevel.Error;
            var kb = KBObject.KB;
            var knowledgeManager = BLServices.KnowledgeManager;
            // While importing with the ConvertingFrom90 setting, attributes outside the structure
            // are reported as warnings rather than errors.
            if (knowledgeManager.GetIsImporting(kb) && knowledgeManager.GetCurrentImport(kb).Options.Settings.GetPropertyValue<bool>("ConvertingFrom90")) // Disable verification in 9.0 migration
            {
                unresolvedAttributeMessageLevel = MessageLevel.Warning;
            }
            AttributesVariablesFormVisitor attrVarVisitor = new AttributesVariablesFormVisitor(this);
            foreach (var formInfo in attrVarVisitor.GetAttributesVariablesByForm())
            {
                foreach (AttributeVariableReference attrVarRef in formInfo.Value)
                {
                    // A null reference means a control has no bound attribute or variable; this is
                    // always an error.
                    if (attrVarRef == null)
                    {
                        output.Add(new OutputError(Messages.AttributeWithoutReference, MessageLevel.Error, new WinFormPosition(this, formInfo.Key.FormClass)));
                        valid = false;
                    }
                    else if (attrVarRef.IsAttribute && attrVarRef.Identifier != 0 &&
                        !(attributesTs == null ||
                        attributesTs.ContainsKey(attrVarRef.Identifier)))
                    {
                        output.Add(new OutputError(Messages.FormatAttributeNoStructure(attrVarRef.Name), 
							unresolvedAttributeMessageLevel,
                            new WinControlPosition(this, formInfo.Key.FormClass, attrVarRef.Name)));
						// Warnings leave the result unchanged; errors make it false.
						valid = unresolvedAttributeMessageLevel != MessageLevel.Warning ? false : valid;
                    }
                }
            }
            // A failed name check, reported at Warning level, still makes the result false.
            valid = !new FormCheckNameVisitor(this, MessageLevel.Warning).CheckNames(output)
                ? false
                : valid;
            return valid;
        }

        public override void RefreshDefaultSubParts()
        {
            if (myDocument != null)
            {
                myDocument.CheckDefault();
            }
        }

        #region Kmw support
        internal bool KmwStartImport(IReferenceResolver resolver, XPathNavigator partNavigator)
        {
            // Only stores the navigator; the form is not built until KmwEndImport, after
            // references can be resolved.
            m_FormNav = partNavigator;
            SetModeModified(Modification.Deserialization, null);
            return true;
        }

        internal bool KmwEndImport(IReferenceResolver resolver, OutputMessages importMessages)
        {
            // The navigator is cleared after use, so a repeated end call does nothing.
            if (m_FormNav != null)
            {
                KMW.WinForm.Deserialize(this, m_FormNav, importMessages);
                m_FormNav = null;
            }
            return true;
        }
        #endregion
	
		public override IEnumerable<EntityReference> GetPartReferences()
		{
			ReferencesVisitor visitor = new ReferencesVisitor(this);
			return visitor.GetReferences();
		}

        #region IHasVariableReferences Members

        /// <summary>
        /// Yields lazily, so the forms are walked each time the result is enumerated. Null
        /// references and attributes are skipped.
        /// </summary>
        public IEnumerable<VariableReference> GetReferencedVariables()
        {
            var visitor = new AttributesVariablesFormVisitor(this);
            foreach (AttributeVariableReference attVar in visitor.GetAttributesVariables())
            {
                if (attVar != null && attVar.IsVariable)
                    yield return new VariableReference(attVar.Identifier, attVar.Name);
            }
        }

        #endregion

        private XPathNavigator m_FormNav;

        protected override void OnAfterSaveEntity(EntityEventArgs args)
        {
            FormDocument doc = MyDocument;
            if (doc != null)
            {
                // Notifies the document before the base class raises its own after-save handling.
                doc.AfterSavePart();
            }
            base.OnAfterSaveEntity(args);
        }
    }
}
