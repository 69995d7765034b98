/*
 * Stands in for an object that the export marks for deletion. It carries only a key, a Guid and a
 * version, and reports Delete as its mode. Most members that describe the object return null, an
 * empty string, false or a fixed value, and several others throw InvalidOperationException. The
 * Key getter resolves a type-only key against the base model, so PrepareImport must run before Key
 * for that lookup to happen. IsActive checks whether the Guid still exists in the model it is
 * given.
 */
using System;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Properties;

namespace Jalnora.Packages.KnowledgeManager.Services.ExportItems
{
	internal class DeleteObjectItem : IExportItem
	{
		#region Properties && Field(s)

		/// <summary>
		/// Starts as EntityKey.Empty and may be replaced once by the base model object's key inside
		/// the Key getter.
		/// </summary>
		private EntityKey m_Key;
		/// <summary>
		/// Makes the base-model lookup in Key run at most once, even when it finds nothing.
		/// </summary>
		private bool m_CheckedForRealKey;
		/// <summary>
		/// Created empty in the constructor and handed out through Output.
		/// </summary>
		private readonly OutputMessages m_Messages;
		private KBModel m_BaseModel;

		#endregion

		#region IExportItem Members

		public DeleteObjectItem()
		{
			m_Key = EntityKey.Empty;
			m_Messages = new OutputMessages();
		}

		public int VersionId { get; set; }

		public Guid Type
		{
			get { return m_Key.Type; }
		}

		public Guid Guid { get; set; }

		/// <summary>
		/// Only the base model is kept, for the lazy key resolution in Key; model and import are
		/// ignored.
		/// </summary>
		public void PrepareImport(KBModel model, KBModel baseModel, IKnowledgeManagerImport import)
		{
			m_BaseModel = baseModel;
		}

		/// <summary>
		/// True when an object with this item's Guid exists in the given model, whatever its type.
		/// </summary>
		public bool IsActive(KBModel model)
		{
			return (model.Objects.Get(Guid) != null);
		}

		public QualifiedName QualifiedName
		{
			get { return null; }
		}

		public string ObjectName
		{
			get { return null; }
		}

		public string DisplayName
		{
			get { return null; }
		}

		public bool MetadataOnly
		{
			get { return false; }
			set { }
		}

		public string GetFullName()
		{
			throw new InvalidOperationException();
		}

		public EntityKey Key
		{
			get 
			{ 
				// In case the options specified 'Import with the same key', and the object to import was deleted
				// when exporting, the export item will have version=0 and Guid=Guid from the exported KB.
				// When trying to import it, as no Guid is provided, at ImportForm level it always executes a delete,
				// even if the key's version <= current KB version
				if(!m_CheckedForRealKey && m_Key != null && m_Key.Type != Guid.Empty && m_Key.Id == 0 && m_BaseModel != null)
				{
					// Set before the lookup so that a failed lookup is not repeated on later
					// reads.
					m_CheckedForRealKey = true;
					KBObject baseObject = m_BaseModel.Objects.Get(Guid);
					// A base object with the same Guid but another type leaves the key unchanged,
					// keeping Id 0.
					if (baseObject != null && m_Key.Type == baseObject.Type)
						m_Key = baseObject.Key;
				}
				return m_Key; 
			}
            set { m_Key = value; }
		}

		public KBObject Object
		{
			get { return null; }
		}

		public EntityKey GetOrCreateKey()
		{
			return null;
		}

		public KBModel BaseModel
		{
			get { return null; }
		}

		/// <summary>
		/// Fixed to Delete; this is what tells the importer to remove the object instead of
		/// creating or updating it.
		/// </summary>
		public Common.Mode ExportItemMode
		{
			get {return Common.Mode.Delete;}
		}

		public void Save()
		{
			throw new InvalidOperationException();
		}

		public void Restore()
		{}

		public bool IsNull()
		{
			throw new InvalidOperationException();
		}

		public bool IsFullLoaded()
		{
			throw new InvalidOperationException();
		}

		public KBObjectStatus Status
		{
			// Always reports Invalid, and setting it throws.
			get { return KBObjectStatus.Invalid; }
            set { throw new InvalidOperationException(); }
		}

		public IOutputMessages Output
		{
			get { return m_Messages; }
		}

		public bool IsCloned
		{
			get { return false; }
		}


		public IExportItem Clone()
		{
			return null;
		}

		public bool NeedsToBeUpdated()
		{
			throw new InvalidOperationException();
		}

		public Jalnora.Architecture.Common.Services.KMW.KMFileInfo ImportFileInfo { get; set; }
		
		public DateTime? LastUpdate
		{
			get { return null; }
		}

		public DateTime? VersionDate { get; set; }

		public string Checksum
		{
			get { return string.Empty; }
		}

		public ExportItemOperation BaseOperation { get; set; }

        public string ObjectDescription { get; private set; }

		public UpdateConflict GetUpdateConflict()
		{
			return UpdateConflict.None;
		}

		public bool IsComposedBy(Guid keyTypes, System.Collections.Generic.IEnumerable<int> keys)
		{
			return false;
		}

		public bool GetPropertyValue<T>(string propName, out T value)
		{
			throw new NotImplementedException();
		}

		public bool GetAttributeValue<T>(string attrName, out T value)
		{
			throw new NotImplementedException();
		}

		#endregion
	}
}
