using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Architecture.Common.Services;
using Jalnora.Packages.KnowledgeManager.Services.ExportItems;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Compression;
using System.Xml.XPath;
using System.Collections;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.KMW;
using System.Xml;
using Jalnora.Udm.Framework;
using System.Reflection;
using CaldaTro.Common.CustomTypes;
using Jalnora.Udm.Framework.ObjectSpaces;
using System.ComponentModel;
using Jalnora.Packages.KnowledgeManager.Helpers;
using System.IO;
using Jalnora.Architecture.Common;
using System.Text.RegularExpressions;
using ObjectIdentityType = Jalnora.Architecture.Common.Services.ImportOptions.ObjectIdentityType;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Modules;
using Jalnora.Common.Helpers;
using CaldaTro.Common;
using System.Linq;

namespace Jalnora.Packages.KnowledgeManager.Services.ExportItems
{
	internal class ExportItem : ExportItemBase, IExportItem, IExportItemConfiguration, IDisposable, IExportItemSaveObserver
	{
		QualifiedName			m_QualifiedName;

		readonly string				m_UserName;

		BinaryStream				m_Content;
		System.Xml.XPath.XPathNavigator				m_Navigator;

		DateTime?				m_LastUpdate;
		DateTime?				m_VersionDate;
		readonly KMString				m_StringLastUpdate;
		readonly KMString				m_StringVersionDate;

		readonly private bool m_IsCloned;

		KBModel				m_Model;
		KBModel				m_BaseModel;
		IKnowledgeManagerImport				m_Import;
		ImportOptions.ObjectIdentityType?			m_IdentityType;

		KBObject				m_Obj;

		OutputMessages				m_OutputMessages;
		private bool? m_IsGeneratedObject;
		private bool m_BehavesAsNew;
		private bool m_SuccessRead;
		private KBObjectStatus m_KMWStatus;
		private EventHandler<EntityStatusArgs> m_AfterSaveHandler;
		private bool m_bReadingHeader;
		private SaveHeaderHandler m_SaveHeaderHandler = DefaultSaveHeader;

		public string			Checksum { get; private set; }
		internal string			ServerChecksum { get; private set; }
		public bool MetadataOnly { get; set; }

		protected ExportItem(XmlReader reader, Guid type, KMFileInfo kmInfo) : this(reader.ReadOuterXml(), type, kmInfo) {}

		/// <summary>
		/// Parse unprocessed exported item, with the following format:
		/// <![CDATA[
		/// <Object type=... kbxType=... [name=.. fullyQualifiedName=.. Guid=..]|[guid=..] lastUpdate=.. checksum=..>
		/// </Object>
		/// ]]>
		/// </summary>
		/// <param name="readerData"><![CDATA[<Object ...><Name>]]> Node</param>
		/// <param name="type">Item type</param>
		/// <param name="kmInfo">Import file info</param>
		public ExportItem (string readerData, Guid type, KMFileInfo kmInfo)
		{
			ImportFileInfo = kmInfo;
			Type = type;

			using (StringReader stringReader = new StringReader(readerData))
			using (XmlReader reader = XmlReader.Create(stringReader))
			{
				reader.Read();
				ReadAllAttributes(reader);

				string att;

				if (ReadAttribute(reader, "name", out att, true))
				{
					ObjectName = att;
				}
				if (ReadAttribute(reader, "fullyQualifiedName", out att, false))
				{
					StringQualifiedName = att;
				}
				// Without a qualified name, a module given as the object's parent qualifies its name.
				else if (ReadAttribute(reader, "parent", out att, false) && new Guid(reader.GetAttribute("parentType") ?? KBObjectClasses.Module.ToString()) == KBObjectClasses.Module)
				{
					StringQualifiedName = att + "." + ObjectName;
				}

				if (ReadAttribute(reader, "guid", out att, false))
				{
					Guid = new Guid(att);
				}

				if (ReadAttribute(reader, "lastUpdate", out att, false))
				{
					m_StringLastUpdate = new KMString(att);
				}
				if (ReadAttribute(reader, "versionDate", out att, false))
				{
					m_StringVersionDate = new KMString(att);
				}
				ReadAttribute(reader, "user", out m_UserName, false);

				string checksum;
				ReadAttribute(reader, "checksum", out checksum, false);
				if (!string.IsNullOrEmpty(checksum))
				{
					Checksum = checksum;
				}

				string serverChecksum;
				ReadAttribute(reader, "server_checksum", out serverChecksum, false);
				if (!string.IsNullOrEmpty(serverChecksum))
				{
					ServerChecksum = serverChecksum;
				}

				if (ReadAttribute(reader, "description", out att, false))
				{
					ObjectDescription = att;
				}
			}
			// The whole element is kept compressed, so Navigator can rebuild it later even after a
			// Navigator reset. Save drops it when KeepContent is false, and Navigator then throws.
			m_Content = BinaryStream.FromBytes(Compressor.CompressString(readerData));
		}

		/// <summary>
		/// Sets out variable if attribute != null.
		/// </summary>
		/// <param name="isNecessary">If true and the attribute is null throws ArgumentNullException</param>
		private static bool ReadAttribute(XmlReader reader, string attName, out string value, bool isNecessary)
		{
			// Missing and empty attributes are treated alike: both return false. Only a required
			// attribute throws.
			value = reader.GetAttribute(attName);
			if (isNecessary && string.IsNullOrEmpty(value))
			{
				throw new ArgumentNullException("Field: " + attName);
			}
			return !string.IsNullOrEmpty(value);
		}

		protected ExportItem(ExportItem cloneFrom)
		{
			m_StringLastUpdate = cloneFrom.m_StringLastUpdate;
			m_StringVersionDate = cloneFrom.m_StringVersionDate;
			ImportFileInfo = cloneFrom.ImportFileInfo;
			Type = cloneFrom.Type;
			StringQualifiedName = cloneFrom.StringQualifiedName;
			ObjectName = cloneFrom.ObjectName;
			Guid = cloneFrom.Guid;
			ObjectDescription = cloneFrom.ObjectDescription;
			Checksum = cloneFrom.Checksum;
			ServerChecksum = cloneFrom.ServerChecksum;
			m_Content = cloneFrom.m_Content;
			m_KeepContent = cloneFrom.KeepContent;
			m_IsCloned = true;
		}

		/// <summary>
		/// Gets the output messages that an item uses to report its actions directly to the class that
		/// uses this class.
		/// Used in TryGetObjectFromKB to be able to report that an object is not found
		/// </summary>
		public OutputMessages		InternalOutput
		{
			get { return m_OutputMessages ?? (m_OutputMessages = new OutputMessages()); }
			protected internal set { m_OutputMessages = value; }
		}

		public void PrepareImport( KBModel model, KBModel baseModel, IKnowledgeManagerImport import )
		{
			m_Model = model;
			m_BaseModel = baseModel;
			m_Import = import;
		}

		/// <summary>
		/// KBModel where the item is pending to be imported
		/// </summary>
		internal KBModel		Model
		{
			get
			{
				if (m_Model == null)
				{
					throw new InvalidOperationException(Resources.Messages.PrepareImportNotCalled);
				}
				return m_Model;
			}
		}

		/// <summary>
		/// KBModel of the DBObject being imported
		/// </summary>
		protected internal KBModel		BaseModel
		{
			get
			{
				if (m_BaseModel == null)
				{
					throw new InvalidOperationException(Resources.Messages.PrepareImportNotCalled);
				}
				return m_BaseModel;
			}
		}

		KBModel IExportItem.BaseModel
		{
			get { return m_BaseModel; }
		}

		/// <summary>
		/// IKnowledgeManagerImport being imported.
		/// </summary>
		internal IKnowledgeManagerImport Import
		{
			get
			{
				if (m_Import == null)
				{
					throw new InvalidOperationException(Resources.Messages.PrepareImportNotCalled);
				}
				return m_Import;
			}
		}

		/// <summary>
		/// Navigator that contains the properties of the ExportItem to be readen.
		/// Usually, only the properties which are different to their default values are stored.
		/// </summary>
		protected internal System.Xml.XPath.XPathNavigator	Navigator
		{
			get
			{
				if (m_Navigator == null)
				{
					if (m_Content == null)
					{
						throw new InvalidOperationException(Resources.Messages.FormatCannotCreateNavigatorContentDisposed(GetFullName()));
					}

					Stream	stream = Compressor.Decompress(m_Content).GetStream();
					XPathDocument	document = new XPathDocument(stream);
					m_Navigator = document.CreateNavigator();
					m_Navigator.MoveToFirstChild();
				}
				return m_Navigator;
			}
			set { m_Navigator = value; }
		}

		protected bool ShouldReleaseNavigator()
		{
			// The navigator is released after a one-off read only if none existed before and the
			// item is not tracked by an active import. This keeps a navigator that someone else is
			// still using.
			return m_Navigator == null && (m_Import == null || !ExportItemManager.IsTracking(this));
		}

		public EntityKey Key { get; internal set; }

		public Guid Type { get; internal set; }

		public QualifiedName QualifiedName
		{
			get
			{
				if (m_QualifiedName == null)
				{
					m_QualifiedName = new QualifiedName(Type, StringQualifiedName ?? ObjectName);
				}
				return m_QualifiedName;
			}
			protected set
			{
				m_QualifiedName = value;
				StringQualifiedName = value.ToString();
			}
		}

		private string StringQualifiedName { get; set; }

		/// <summary>
		/// The name of the object that is internally stored in the item.
		/// Can be an empty string
		/// </summary>
		public string ObjectName { get; protected set; }

		/// <summary>
		/// Description used for showing the item in order to diferentiatiate between objects with the same name
		/// </summary>
		public string DisplayName
		{
			get { return QualifiedName.ToString(); }
		}

		public Guid Guid { get; protected set; }

		protected internal KBObject InternalObject
		{
			get { return m_Obj; }
			set
			{
				// Tracking follows the transitions: null to object starts tracking, and object to
				// null forgets the item. Clearing the object also resets the read status, so the
				// next Save reads the item again.
				bool hadObject = m_Obj != null;
				bool hasObject = value != null;
				m_Obj = value;
				if (m_Obj == null)
				{
					SetReadStatus(false);
				}

				if (!hadObject && hasObject)
				{
					ExportItemManager.Track(this, true);
				}
				else if (hadObject && !hasObject)
				{
					ExportItemManager.Forget(this);
				}
			}
		}

		public KBObjectStatus Status
		{
			get { return m_KMWStatus; }
			set { m_KMWStatus = value; }
		}

		public ImportOptions Options
		{
			get { return Import.Options; }
		}

		public ImportOptions.ObjectIdentityType IdentityType
		{
			get { return m_IdentityType ?? Options.IdentityType; }
		}

		public IOutputMessages Output
		{
			get { return InternalOutput; }
		}

		public KMFileInfo ImportFileInfo
		{
			get; private set;
		}

		/// <summary>
		/// Indicates whether the object does not exists in the target KB model and the 
		/// InternalObject was thereby newly created.
		/// </summary>
		public bool IsNew { get; protected set; }

		public bool BehavesAsNew
		{
			get { return m_BehavesAsNew || IsNew; }
			protected set { m_BehavesAsNew = value; }
		}

		/// <summary>
		/// Indicates whether the object has been renamed in this model. Used to save new revisions for
		/// renamed objects.
		/// </summary>
		public bool IsRenamed { get; set; }

		private bool m_KeepContent = true;
		protected internal virtual bool KeepContent
		{
			get{ return m_KeepContent; }
			set{ m_KeepContent = value; }

		}

		internal bool OnlyNormalizedData { get; set; }

		/// <summary>
		/// Used in checks to know wether an ExportItem has already been processes, for example, in
		/// InvalidCheckHelper
		/// </summary>
		internal bool Processed { get; set; }

		/// <summary>
		/// Retrieves the full name (ContainerName + ObjectName) of this item using the translations available in the KB
		/// </summary>
		/// <returns>Big name</returns>
		public string GetFullName()
		{
			string objectType = Resources.Messages.Unknown;
			KBObjectDescriptor bigDesc = KBObjectDescriptor.Get(Type);
			if (bigDesc != null) objectType = bigDesc.Description;
			return string.Format("{0} '{1}'", objectType, DisplayName);
		}

		/// <summary>
		/// Returns true if the object that this item holds is active (can be opened) in the KBModel
		/// </summary>
		/// <param name="model">Model where to check</param>
		/// <returns>active or not</returns>
		public bool	IsActive( KBModel model )
		{
			return (model.Objects.Get(Guid) != null);
		}

		/// <summary>
		/// Returns true if the object that this item holds is null (InternalObject == null)
		/// As opposed to the method TryGetObjectFromKB, IsNull never tries to load the object.
		/// </summary>
		/// <returns>null or not</returns>
		public bool IsNull()
		{
			return (InternalObject == null);
		}

		/// <summary>
		/// Returns true if this item is a clone that was created directly from another item
		/// </summary>
		public bool IsCloned
		{
			get { return m_IsCloned; }
		}

		/// <summary>
		/// Create a good clone to this item.
		/// If the item was in the pending export list, the returned clone is also.
		/// </summary>
		/// <returns>Clone</returns>
		public virtual IExportItem	Clone()
		{
			return new ExportItem(this);
		}

		/// <summary>
		/// Gets the object this item holds.
		/// Can return null, for example if the object could not be inserted.
		/// </summary>
		public virtual KBObject		Object
		{
			get
			{
				KBObject obj;
				if (Key != null)
				{
					obj = BaseModel.Objects.Get(Key);
					if (obj != null)
					{
						return obj;
					}
				}

				if (m_bReadingHeader)
				{
					return null;
				}

				if (InternalObject != null)
				{
					// As we are going to replace it, stop tracking it.
					ExportItemManager.Track(this, false);
				}

				using (ExportItemManager.KeepAlive(this))
				{
					if (m_Obj.IsNull())
					{
						// Looks the object up in the KB first; a header is inserted only when no
						// existing object matches, and IsNew is set before the insert.
						TryGetAndSetObjectFromKB();
						if (m_Obj.IsNull())
						{
							// Need to insert below
							IsNew = true;
							try
							{
								// While this flag is set, the Object getter returns null instead
								// of recursing, because InsertHeader reads Navigator and may reach
								// code that asks for Object again.
								m_bReadingHeader = true;
								InternalObject = InsertHeader();
							}
							finally
							{
								m_bReadingHeader = false;
							}
						}

						if (InternalObject != null)
						{
							// Registered with savingHeader false because the object either already
							// existed or was registered by InsertHeader itself.
							AddToPendingList(m_Obj.Key, false);
							// The object could not have all the data of the export item, if it was already on the KB
							// we need to load it. This is true even if we are only inserting in the model: console
							// and distributed module info uses this method.
							if (!IsFullLoaded())
							{
								Read();
							}

						}
					}

					// We should only keep the navigator while importing, but to avoid repeating work, we keep it for the match calculation,
					// which is always followed by an import.
					// We should also release it when loading the object from the kb, but we keep it until Navigator.Dispose() is called.
					Navigator = null;
				}

				return m_Obj;
			}
		}

		public virtual EntityKey GetOrCreateKey()
		{
			EntityKey key = TryGetKeyFromKB(this, null);
			if (key == null)
			{
				KBObject obj = InsertHeader();
				key = obj == null ? null : obj.Key;
			}

			return key;
		}

		/// <summary>
		/// Returns the data access mode of the object once imported. If the operation returns
		/// 'new', means that there's no object in the KB and that it will be created.
		/// </summary>
		public Mode ExportItemMode
		{
			get
			{
				if (m_Import != null)
				{
					KBObject existingObject = null;
					try
					{
						// Lookup failures are swallowed on purpose here, and the item is then
						// reported as ModeNew.
						existingObject = TryGetObjectFromKB(null);
					}
					catch
					{
					}
					return existingObject == null ? Mode.ModeNew : existingObject.Mode;
				}

				return Mode.ModeNew;
			}
		}

		protected void AddToPendingList( KBObject obj )
		{
			// The memento lets a rolled-back transaction remove the header from the pending list
			// and restore the item.
			obj.KB.Connection.SaveMementoInTransaction(new ItemMementoWrapper(this, obj.Key));
			AddToPendingList(obj.Key, true);
		}

		/// <summary>
		/// Called after a header (empty KBObject) is inserted in the Model to register the EntityKey in the
		/// model, so the item can track whether the relations are resolved.
		/// </summary>
		/// <param name="objectKey">The key of the header</param>
		protected void AddToPendingList( EntityKey objectKey, bool savingHeader )
		{
			IExportModelObjects exportObjects = Model.Objects as IExportModelObjects;

			if (exportObjects != null)
			{
				exportObjects.AddHeader(objectKey, this, savingHeader);
			}
		}

		/// <summary>
		/// Called after a header (empty KBObject) is inserted in the Model to unregister the EntityKey in the
		/// model, so the relations are enabled and no more relations are created over the header but over
		/// the complete object.
		/// </summary>
		void RemoveFromPendingList()
		{
			RemoveFromPendingList(Key);
		}

		void RemoveFromPendingList( EntityKey key )
		{
			if (key == null) return;

			IExportModelObjects exportObjects = Model.Objects as IExportModelObjects;

			if (exportObjects != null)
			{
				exportObjects.RemoveHeader(key);
			}
		}

		/// <summary>
		/// Returns whether this object must be imported
		/// </summary>
		/// <param name="messages"></param>
		/// <returns></returns>
		public virtual bool MustImport(OutputMessages messages)
		{
			KBObjectDescriptor desc = KBObjectDescriptor.Get(Type);
			if (desc != null && desc.Provider is ISupportKnowledgeManager)
			{
				bool skip;
				ISupportKnowledgeManager provider = (ISupportKnowledgeManager)desc.Provider;
				provider.BeforeImportObject(this, out skip, messages);
				if (skip)
				{
					// skipping is only allowed when the task can be canceled
					if (!Import.TaskCouldBeCanceled())
					{
						string text;
						// by default the text uses this as final part:
						string error = messages.FullText;
						if (string.IsNullOrEmpty(error))
						{
							text = Resources.Messages.FormatCommitCannotSkipItem(desc.Description, ObjectName);
						}
						else
						{
							text = Resources.Messages.FormatCommitCannotSkipItemDetailed(desc.Description, ObjectName, error);
						}
						throw new GxException(text);
					}

					return false;
				}
			}

			if (Options.ImportType == null)
			{
				throw new ArgumentNullException("Import.Options.ImportType");
			}

			// A non-null PreInclude decides without a KB lookup; only a null result falls back to
			// Include with the existing object.
			bool? preInclude = Options.ImportType.PreInclude(this);
			if (preInclude != null)
			{
				return preInclude.Value;
			}

			KBObject obj = TryGetObjectFromKB(null);
			return Options.ImportType.Include(this, obj);
		}

		private void TryGetAndSetObjectFromKB()
		{
			if( m_Obj != null )
				return;

			InternalObject = TryGetObjectFromKB(InternalOutput);
		}

		/// <summary>
		/// Tries to get the object associated with the item from the KB.
		/// </summary>
		/// <returns>The object or null</returns>
		protected internal KBObject	TryGetObjectFromKB(OutputMessages output)
		{
			ObjectIdentityType identityType;
			KBObject result = TryGetObjectFromKB(Import, BaseModel, output, true, out identityType);
			m_IdentityType = identityType;
			return result;
		}

		/// <summary>
		/// Tries to get the object associated with the item from the KB. This method can be
		/// overriden to improve performance.
		/// </summary>
		/// <returns>The object or null</returns>
		protected internal virtual KBObject	TryGetObjectFromKB(IKnowledgeManagerImport import, KBModel baseModel, OutputMessages output, bool overrideInternals, out ImportOptions.ObjectIdentityType identityType)
		{
			return TryGetObjectFromKB(import, baseModel, this, output, out identityType);
		}

		internal static EntityKey TryGetKeyFromKB(ExportItem item, OutputMessages output)
		{
			ImportOptions.ObjectIdentityType identityType;
			KBObject result = TryGetObjectFromKB(item.Import, item.BaseModel, item, output, out identityType);
			item.m_IdentityType = identityType;
			return result == null ? null : result.Key;
		}

		static KBObject TryGetObjectFromKB(IKnowledgeManagerImport import, KBModel baseModel, ExportItem item, OutputMessages output, out ImportOptions.ObjectIdentityType identityType)
		{
			if ((item.Type == ObjClass.Group) && string.IsNullOrEmpty(item.ObjectName) && (item.Guid == Guid.Empty))
			{
				throw new GxException(Resources.Messages.ImportInvalidSubtypeGroupNone);
			}

			identityType = import.Options.IdentityType;
			// The generated-object check applies when the import defines an identity for generated
			// items, or when the KB is neither linked nor hosted. In that case the identity
			// defaults to ByName.
			if (import.IdentityTypeForGeneratedItems().HasValue ||
				(!baseModel.KB.Properties.GetPropertyValue<bool>("LinkedKB") &&
				!baseModel.KB.Properties.GetPropertyValue<bool>("HostedKB")))
			{
				ObjectIdentityType generatedItemsIdentity = import.IdentityTypeForGeneratedItems() ?? ObjectIdentityType.ByName;

				if (generatedItemsIdentity != identityType)
				{
					// Figure out whether it's a generated item only if the identity types are different.
					if (!item.m_IsGeneratedObject.HasValue)
					{
						KBObject obj = KBObject.Create(baseModel, item.Type);
						// Read whether to release before touching Navigator, because the access
						// below creates the navigator.
						bool shouldRelease = item.ShouldReleaseNavigator();
						bool rtrIsGenerated;
						// The result is cached in m_IsGeneratedObject. A missing property or a
						// failed object creation counts as not generated.
						if (obj != null && item.Navigator.ReadPropertyValue<bool>(obj, "IsGeneratedObject", out rtrIsGenerated))
						{
							item.m_IsGeneratedObject = rtrIsGenerated;
						}
						else
						{
							item.m_IsGeneratedObject = false;
						}

						if (shouldRelease)
						{
							// restores the initial status, forcing reading the xml doc again.
							item.Navigator = null;
						}
					}

					// On a COR on the model a patterned object can have a pattern object of the model you're opening, and in such cases you must compare by GUID
					if (item.m_IsGeneratedObject != null && item.m_IsGeneratedObject.Value)
					{
						identityType = generatedItemsIdentity;
					}
				}
			}

			KBObject existingObject = KmwHelper.GetObject(baseModel, identityType, item.Guid, item.Type, item.QualifiedName, output);

			// If we are importing an external program, there might be another object with the same name, which would be
			// overwritten by it.
			if (existingObject == null && import.Options != null && !import.Options.RedefineExternalPrograms)
			{
				KBObject missingObject = MissingKBObject.GetFor(baseModel, item.Type, item.ObjectName);
				if (missingObject != null)
				{
					throw new GxException(Resources.Messages.ImportErrorExternalProgramWithSameName);
				}
			}

			return existingObject;
		}

		/// <summary>
		/// A complete object may be imported as a header (insert) instead of
		/// reading all the instructions. But then the item should be read in
		/// completely when necessary (ExtendedDataExportItem for example).
		/// This method is called when an object must be inserted in the model
		/// but it is OPTIONAL. Any object needing an item to read its instructions (for example
		/// an Attribute) will insert a header if the item has not been read (because there was nothing)
		/// or can't be read (in export file operation).
		/// </summary>
		/// <returns></returns>
		internal virtual KBObject GetIncompleteObject()
		{
			return InsertHeader();
		}

		public virtual bool	IsComposedBy( Guid keyTypes, IEnumerable<int> keys )
		{
			return false;
		}

		// We could add a function to this class to read properties from Navigator,
		// but there are many cases where the KM needs to read from the navigator,
		// so we must add a ReadPropertyValue for Navigator too.
		// Some item is now using GetPropertyValue:
		// ReadPropertyValue returns default values for the Import.Options.Model,
		// and GetPropertyValue returns correct values for the listing type of options, useful in the
		// PKG Import dialog, which is the main reason for this function)
		public bool GetPropertyValue<T>(string propName, out T value)
		{
			KBObject empty = KBObject.Create(Model, Type);
			return Navigator.ReadPropertyValue(empty, propName, out value);
		}

		/// <summary>
		/// Inserts the header (only properties of KBObject) of this instruction
		/// </summary>
		/// <returns>Header or null if the parent could not be found</returns>
		internal KBObject InsertHeader()
		{
			// Tables never get a header here; callers must handle the null result.
			if (Type == ObjClass.Table)
			{
				return null;
			}

			KBObject kbObject = KBObject.Create(Model, Type);

			if (kbObject != null)
			{
				IsNew = true;

				if (ObjectModuleHelper.UsesModule(Type))
				{
					// Only root object takes root module; the others will be redirected to the root object's module
					if (!string.IsNullOrEmpty(QualifiedName.ModuleName))
					{
						EntityKey moduleKey = KnowledgeManagerService.GetParentKey(Model, KBObjectClasses.Module, new QualifiedName(QualifiedName.ModuleName), Guid.Empty, Options, InternalOutput);
						if (!EntityKey.IsNullOrEmpty(moduleKey))
						{
							kbObject.ParentKey = moduleKey;
						}
					}
					else if (this.Type == KBObjectClasses.Module)
					{
						// all the models have root module
						kbObject.Module = this.BaseModel.RootModule;
					}
				}

				kbObject.Name = ObjectName;
				// A Guid from the file is forced onto the new object. Without one, the item adopts
				// the Guid the object generated.
				if (Guid == Guid.Empty)
				{
					Guid = kbObject.Guid;
				}
				else
				{
					kbObject.Guid = Guid;
				}
				if (!string.IsNullOrEmpty(m_UserName))
				{
					kbObject.UserName = m_UserName;
				}

				// These properties are read before the header is saved, because the header save
				// may depend on them.
				Navigator.ReadPropertyValue(kbObject, "WEB_COMP");
				Navigator.ReadPropertyValue(kbObject, "idISBUSINESSCOMPONENT");
				Navigator.ReadPropertyValue(kbObject, "IsMain");

				Navigator.ReadPropertyValue(kbObject, "IntegratedSecurityLevel");

				Navigator.ReadPropertyValue(kbObject, "ATTCUSTOMTYPE");
				Navigator.ReadPropertyValue(kbObject, "idBasedOn");
				if (Type == ObjClass.Theme)
				{
					Navigator.ReadPropertyValue(kbObject, "ThemeType");
				}
				if (this is PromptReferenceExportItem)
				{
					kbObject.SilentSetPropertyValue("IsPrompt", true);
				}

				// The save handler can be replaced through IExportItemConfiguration; by default it
				// calls SaveHeader.
				m_SaveHeaderHandler(this, kbObject);
				AddToPendingList(kbObject);
			}
			return kbObject;
		}

		/// <summary>
		/// Sets whether the props were read succesfully
		/// </summary>
		/// <param name="success">true in that case</param>
		protected void SetReadStatus(bool success)
		{
			m_SuccessRead = success;
		}

		public bool IsFullLoaded()
		{
			return m_SuccessRead;
		}

		/// <summary>
		/// Called by Read. Resets the object to its default values.
		/// </summary>
		protected virtual void ResetObject()
		{
			KBObject kbObject = InternalObject;
			if (kbObject != null)
			{
				kbObject.Reset();
			}
		}

		private bool MustPreserveParent()
		{
			// A new object keeps the module its header took from the file's qualified name.
			return (IsNew || ImportFileInfo.IsCardalOrPrevious()) &&
				m_Obj != null &&
				m_Obj.Parent != null &&
				(m_Obj.Parent.Type == KBObjectClasses.Folder || m_Obj.Parent.Type == KBObjectClasses.Module) &&
				!m_Obj.Module.IsRootModule();
		}

		bool m_IsReading = false;

		/// <summary>
		/// Called by ExportSet class or ExportItem when the object hasn't been read.
		/// </summary>
		protected void Read()
		{
			try
			{
				m_IsReading = true;

				KBObject preserveParent = null;

				// The parent is captured before ResetObject, which could clear it. It is put back
				// after ReadData.
				if (MustPreserveParent())
					preserveParent = m_Obj.Parent;

				ResetObject();
				if (m_Obj == null)
					throw new InvalidOperationException();

				// Don't try to be smart and change this for !OnlyNormalizedData... it doesn't make your code better.
				if (OnlyNormalizedData)
					m_Obj.SilentSetPropertyValue("ImportOnlyNormalizationData", OnlyNormalizedData);
				OutputMessages outputMessagesFromCurrentWork = InternalOutput;

				// Keeps the current messages and clears the output messages
				InternalOutput = null;
				using (new ScopedValuesCache())
				{
					using (new KBObject.CompositeCache())
					{
						ReadData(m_Obj);
					}
				}

				// move new messages to the ones outputted, avoiding duplicates
				if (outputMessagesFromCurrentWork.Count > 0)
				{
					if (InternalOutput.Count > 0)
					{
						List<BaseMessage> newMessages = new List<BaseMessage>(InternalOutput);
						foreach (BaseMessage msg in outputMessagesFromCurrentWork)
						{
							// Each old message cancels at most one new message with the same level
							// and text. For example, old {W:a} and new {W:a, W:a, E:b} add only
							// W:a and E:b.
							int index = newMessages.FindIndex(delegate(BaseMessage msg2) { return msg2.Level == msg.Level && msg2.Text == msg.Text; });
							if (index >= 0)
							{
								newMessages.RemoveAt(index);
							}
						}
						// only the new ones are added to messages
						if (newMessages.Count > 0)
						{
							outputMessagesFromCurrentWork.AddRange(newMessages);
						}
					}
					InternalOutput = outputMessagesFromCurrentWork;
				}

				if (preserveParent != null)
				{
					m_Obj.Parent = preserveParent;
				}
				// Mark as full read so upon a Save() we don't attempt to load the object again.
				SetReadStatus(true);
			}
			finally
			{
				m_IsReading = false;
			}
		}

		/// <summary>
		/// Fill data on non-null instructions
		/// </summary>
		/// <param name="kbObject">Instruction on which we should fill in data</param>
		protected virtual void ReadData(KBObject kbObject)
		{
			KnowledgeManagerService.Service.ReadObject(kbObject, Navigator, null, Options, ReferenceResolver.ImportResolver, InternalOutput);
		}

		/// <summary>
		/// Gets the LastUpdateAttribute read in the lastUpdate file attributte
		/// </summary>
		public DateTime? LastUpdate
		{
			get
			{
				if (m_LastUpdate == null && m_StringLastUpdate != null && !String.IsNullOrEmpty(m_StringLastUpdate.Data))
				{
					try
					{
						TypeConverter conv = TypeDescriptor.GetConverter(typeof(DateTime));
						// Parse failures are logged and leave the value null, so every later
						// access tries to parse again.
						m_LastUpdate = (DateTime)conv.ConvertFrom(m_StringLastUpdate);
					}
					catch (FormatException e)
					{
						ExceptionManager.LogException(e);
					}
				}
				return m_LastUpdate;
			}
			internal set
			{
				m_LastUpdate = value;
			}
		}

		/// <summary>
		/// Gets the VersionDateAttribute read in the versionDate file attributte
		/// </summary>
		public DateTime? VersionDate
		{
			get
			{
				if (m_VersionDate == null)
				{
					if (m_StringVersionDate != null && !string.IsNullOrEmpty(m_StringVersionDate.Data))
					{
						TypeConverter conv = TypeDescriptor.GetConverter(typeof(DateTime));
						try
						{
							m_VersionDate = (DateTime)conv.ConvertFrom(m_StringVersionDate);
						}
						catch (FormatException e)
						{
							ExceptionManager.LogException(e);
							// Unlike LastUpdate, an unparseable version date is cached as
							// MinValue, so it is not parsed again.
							m_VersionDate = DateTime.MinValue;
						}
					}
					else
					{
						m_VersionDate = null;
					}
				}
				return m_VersionDate;
			}
		}

		virtual protected void BeforeSave()
		{
			if (InternalObject != null && !IsFullLoaded())
			{
				Read();
			}
		}

		/// <summary>
		/// Saves properties on KBObject.
		/// Sets status, and output messages.
		/// </summary>
		public void	Save()
		{
			EntityKey newKey;
			KBObject obj;

			// Save reads the getter Object, which can insert a header and read the item.
			// KeepAliveForSave keeps the item tracked for the whole sequence.
			using (ExportItemManager.KeepAliveForSave(this))
			{
				// BeforeSave must run before the error check, so that messages produced by Read
				// are in InternalOutput when HasErrors is tested.
				BeforeSave();

				obj = Object;

				if (InternalOutput.HasErrors)
				{
					// If this item is ERROR, no need to read it for real, it will be the same.
					throw new ValidationException(Resources.Messages.ErrorReadingExportFile, InternalOutput);
				}

				if (obj == null)
				{
					//Must never happen
					throw new GxException(Resources.Messages.UnknownObject);
				}

				// If our object is a new one, using a GUID defined in its parent (for example an attribute of a table), its GUID
				// should now be copied when the header is saved.
				if (this.Guid != Guid.Empty)
				{
					// We can't rely on obj.KB being BaseModel.KB because obj could be readonly, and we might be importing it
					// in a different place. We should also check that the key is not fixed (like the root module).
					if (((obj.Guid != Guid) && (Type != ObjClass.Table) && (IdentityType == ObjectIdentityType.ByName)) && (BaseModel.KB.GetEntity(Guid) == null))
					{
						obj.Guid = Guid;
					}
				}
				else
				{
					// The GUID resolved before won't change because it should now exist in the object.
					Guid = obj.Guid;
				}

				if (MustSaveObject(obj))
				{
					// A new revision is created only for objects that already existed and were not
					// renamed. New and renamed objects are saved without CreateNewVersion.
					obj.Save(new KBObjectSavePreferences() { CreateNewVersion = (!IsNew && !IsRenamed) });

					// LastUpdate is written only after the object has been saved. A lastUpdate
					// attribute that is missing or cannot be parsed leaves the stored date
					// untouched.
					if (LastUpdate != null)
					{
						obj.SaveModelEntityDate(301, 0, LastUpdate.Value);
					}
				}
				else
				{
					MetadataOnly = true;
				}

				newKey = new EntityKey(obj.Key);

				if (m_AfterSaveHandler != null)
				{
					m_AfterSaveHandler(this, new EntityStatusArgs(BaseModel.KB, EntityStatus.Updated, obj));
				}

				if (!KeepContent)
				{
					m_Content = null;
				}

				InternalOutput.AddRange(obj.SaveOutput);
				Import.Output.AddAll(Output, false);
			}

			// An item loaded without a Key keeps only the saved key from here on and releases its
			// object. Later Object reads then reload the object by Key from BaseModel.
			if (Key == null)
			{
				Key = newKey;
				InternalObject = null;
			}

			// The header leaves the pending list only after the full save, so relations keep
			// pointing to the header until then.
			RemoveFromPendingList();
			Status = InternalOutput.HasWarnings ? KBObjectStatus.GenerationWarning : KBObjectStatus.Inserted;
		}

		protected virtual bool MustSaveObject(KBObject kbObject)
		{
			// The object is saved when it is new, when every import must create revisions, or when
			// the exported checksum differs from the stored one. A null Checksum therefore always
			// counts as changed.
			return IsNew ||
				Import.ShouldCreateNewRevisionsForAllImportedObjects() ||
				Checksum != Jalnora.Architecture.Common.Helpers.Checksum.LoadString(kbObject);
		}

		internal virtual bool HasInternalRenames()
		{
			return false;
		}

		internal virtual void PerformRenames()
		{

		}

		/// <summary>
		/// Object became invalid after being saved and refresh
		/// </summary>
		public virtual void Restore()
		{
			Key = null;
			InternalObject = null;
			m_SuccessRead = false;
			m_KMWStatus = KBObjectStatus.Invalid;
			InternalOutput = null;
		}

		public void Dispose()
		{
			Navigator = null;
		}

		void IExportItemConfiguration.SetSaveHeaderHandler(SaveHeaderHandler handler)
		{
			m_SaveHeaderHandler = handler;
		}

		void IExportItemConfiguration.ResetSaveHeaderHandler()
		{
			m_SaveHeaderHandler = DefaultSaveHeader;
		}

		protected SaveHeaderHandler SaveHeaderHandler
		{
			get
			{
				return m_SaveHeaderHandler;
			}
		}

		private static void DefaultSaveHeader(object sender, KBObject obj)
		{
			obj.SaveHeader();
		}

		void IExportItemSaveObserver.SetAfterSaveHandler(EventHandler<EntityStatusArgs> handler)
		{
			m_AfterSaveHandler = handler;
		}

		//Class to wrap the restore task to be handled manually (due to outside of the task memento limitations).
		private class ItemMementoWrapper : IMemento
		{
			public ItemMementoWrapper(ExportItem item, EntityKey key)
			{
				Item = item;
				ObjectKey = key;
			}

			private ExportItem Item
			{
				get;
				set;
			}

			private EntityKey ObjectKey
			{
				get;
				set;
			}

			public void Restore()
			{
				if (Item != null)
				{
					Item.RemoveFromPendingList(ObjectKey);
					Item.Restore();
				}
			}
		}

		public int VersionId
		{
			get
			{
				KBObject kbObj = this.Object;
				if (kbObj == null)
				{
					return 0;
				}

				return kbObj.VersionId;
			}
		}

		public ExportItemOperation BaseOperation
		{
			get;
			set;
		}

		public string ObjectDescription
		{
			get;
			private set;
		}
	}
}
