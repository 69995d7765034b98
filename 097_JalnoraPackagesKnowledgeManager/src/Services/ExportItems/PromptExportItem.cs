/*
 * Imports prompt objects, which are found by a name built from their associated table rather than
 * by Guid. GetPrompt does the lookup. It reads the table reference from the navigator and builds
 * the name. It then looks up an object with that name, inserts a header under it when allowed, and
 * otherwise uses a saved MissingKBObject placeholder. BeforeSave swaps the placeholder for the
 * real object and renames it to the built name. The two flags control whether headers and
 * placeholders may be created, and Restore turns them back on. PromptReferenceExportItem feeds a
 * synthetic XML fragment through the same path only to resolve references, and it never saves.
 */
using System;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services;
using static Jalnora.Architecture.Common.Services.ImportOptions;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Reflection;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects.Base;
using CaldaTro.Common.PropertiesDefinition;
using CaldaTro.Common.Services;
using Jalnora.Packages.KnowledgeManager.Resources;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.KnowledgeManager.Services.ExportItems
{
	internal class PromptExportItem: ExportItem
	{
		#region Private Fields
		/// <summary>
		/// Marker returned by GetNewPromptName when there is no usable table reference.
		/// </summary>
		private const string EMPTY_NAME = "Gx0000";
		/// <summary>
		/// Placeholder cache; once found or created, later GetPrompt calls reuse it.
		/// </summary>
		private MissingKBObject m_ToBeDefined;
		private bool m_SupportToBeDefinedObj = true;
		/// <summary>
		/// Protected so that the reference subclass can turn off header insertion.
		/// </summary>
		protected bool m_SupportCreateHeader = true;
		#endregion
		
		#region Constructors
		public PromptExportItem(string readerData, Guid type, Architecture.Common.Services.KMW.KMFileInfo kminfo)
			: base(readerData, type, kminfo)
		{
		}
		#endregion

		#region Properties
		public string PromptName
		{
			get; private set;
		}

		public override KBObject Object
		{
			get	
			{
				// A cached placeholder is dropped on every read, so base.Object looks up the real
				// object again.
				if (InternalObject is MissingKBObject)
					InternalObject = null; // Searchs again (repaired reference)
				return base.Object;
			}
		}
		
		#endregion
		
		protected internal override KBObject TryGetObjectFromKB(IKnowledgeManagerImport import, KBModel baseModel, OutputMessages output,
																bool overrideInternals, out ImportOptions.ObjectIdentityType identityType)
		{
			if (import.Options.Settings.GetPropertyValue<bool>("ConvertingFrom90"))
				return base.TryGetObjectFromKB(import, baseModel, output, overrideInternals, out identityType);

			// Read before GetPrompt uses the navigator; the navigator is cleared afterwards only
			// when this returned true.
			bool releaseNavigator = ShouldReleaseNavigator();

			identityType = ObjectIdentityType.ObjectName;
			try
			{
				return GetPrompt(baseModel, output, overrideInternals);
			}
			finally
			{
				if (releaseNavigator)
					Navigator = null;
			}
		}

		/// <summary>
		/// Creates a 'To Be Defined' objects if the final object is not already defined
		/// This must be called to make up for a missing object in the composition,
		/// but will not work if the navigator is released
		/// </summary>
		/// <returns>The incomplete object (possibly a 'To Be Defined')</returns>
		internal override KBObject GetIncompleteObject()
		{
			OutputMessages output = new OutputMessages();
			KBObject result;

			bool releaseNavigator = ShouldReleaseNavigator();
			try
			{
				// Passing true lets GetPrompt insert a header or fall back to a placeholder
				// instead of returning null.
				result = GetPrompt(BaseModel, output, true);
			}
			finally
			{
				if (releaseNavigator)
					Navigator = null;
			}

			if (result is MissingKBObject)
				AddToPendingList(result.Key, false); // A prompt is identified by its name, so there is no need to keep Id in pending list

			return result;
		}

		protected override void BeforeSave()
		{
			if (Options.Settings.GetPropertyValue<bool>("ConvertingFrom90"))
			{
				base.BeforeSave();
				return;
			}
			// Turned off before resolving Object, so saving can never produce a new placeholder;
			// Restore turns it back on.
			m_SupportToBeDefinedObj = false;
			KBObject objectToSave = InternalObject;
			// A null cache resolves through Object, a placeholder is replaced, and only an
			// already-real object goes through base.BeforeSave.
			if (objectToSave == null)
				objectToSave = Object;
			else if (objectToSave is MissingKBObject)
			{
				objectToSave = FixToBeDefinedReference();
				if (objectToSave == null)
					throw new GxException(Messages.ImportNoTableAssociatedToUserPrompt);
			}
			else
				base.BeforeSave();
			// Differences in case alone do not raise the rename warning.
			if ((PromptName != null) && !String.Equals(this.ObjectName, PromptName, StringComparison.InvariantCultureIgnoreCase))
				InternalOutput.Add( new OutputError(Messages.FormatRenamedUserPromptFromXToY(this.ObjectName, PromptName), MessageLevel.Warning));
			objectToSave.Name = PromptName;
		}

		public override void Restore()
		{
			base.Restore();
			m_SupportToBeDefinedObj = true;
			m_SupportCreateHeader = true;
		}

		public override EntityKey GetOrCreateKey()
		{
			KBObject obj = GetIncompleteObject();
			if (obj != null)
				return obj.Key;
			return null;
		}

		/// <summary>
		/// Requires InternalObject to be a MissingKBObject, or the cast throws. When the real
		/// object is found, the placeholder is pointed at it and saved. The result may still be
		/// null or a placeholder.
		/// </summary>
		protected KBObject FixToBeDefinedReference()
		{
			MissingKBObject m = (MissingKBObject) InternalObject;
			InternalObject = null;
			SetReadStatus(false);
			KBObject result =  Object;
			if (result != null && !(result is MissingKBObject))
			{
				m.InnerReference = new KBObjectReference(InternalObject.Key);
				m.Save();
			}
			return result;
		}
		
		private KBObject GetPrompt(KBModel baseModel, OutputMessages output, bool createRefIfNeeded)
		{
			KBObject objFromKB = null;
			// Cleared first so that a name from a previous call does not survive a call that finds
			// no table.
			PromptName = null;
			if (output != null)
				output.Clear();
			KBObject kbObject = KBObject.Create(baseModel, this.Type);
			if (kbObject != null)
			{
				KBObject_KMFuncs.ReadPropertyValue(Navigator, kbObject, Properties.WBP.AssociatedTable);
				var promptName = GetNewPromptName(kbObject);
				if (promptName != EMPTY_NAME)
				{
					PromptName = promptName;
					objFromKB = baseModel.Objects.GetByName(null, this.Type, promptName).FirstOrDefault();
					if(objFromKB == null && m_SupportCreateHeader)
					{
						// ObjectName and IsNew are switched so that InsertHeader creates the
						// object under the prompt name.
						string oldObjName = this.ObjectName;
						this.ObjectName = promptName;
						this.IsNew = true;
						if (createRefIfNeeded)
							objFromKB = this.InsertHeader();
						else
							return null;
						this.ObjectName = oldObjName;
					}
				}
				else
				{
					// With no table reference, the method returns null unless a reference is
					// wanted, in which case it falls through to the placeholder.
					if (!createRefIfNeeded)
						return null;
				}
			}
            if (objFromKB == null && m_SupportToBeDefinedObj)
            {
                if (m_ToBeDefined == null)
                {
                	int count = 0;
                	string baseName = PromptName;
                	// With a prompt name, an existing placeholder of that name is reused. Without
                	// one, the loop tries PMPT1, PMPT2 and so on until GetFor returns null; if
                	// PMPT1 and PMPT2 exist, it stops at PMPT3.
                	if (baseName != null) // Avoid the use of To Be Defined
                		m_ToBeDefined = MissingKBObject.GetFor(baseModel, Type, baseName);
                	else
                		do { m_ToBeDefined = MissingKBObject.GetFor(baseModel, Type, baseName = "PMPT"+(++count)); }
                		while (m_ToBeDefined != null);
					if (m_ToBeDefined == null)
					{
						// Reached only when no placeholder with baseName exists; it is created and
						// saved at once.
						m_ToBeDefined = MissingKBObject.CreateFrom(baseModel, Type, baseName);
						m_ToBeDefined.Save();
						SetReadStatus(true);
					}
                }
                objFromKB = m_ToBeDefined;
            }
			return objFromKB;
		}
		
		private string GetNewPromptName(KBObject kbObject)
		{
			var tableRef = kbObject.GetPropertyValue<KBObjectReference>(Properties.WBP.AssociatedTable);
			if (tableRef != null && tableRef.EntityKey.Id != 0)
			{
				int tableId = CalroRaServices.Tables.GetMappedTableId(kbObject.Model, tableRef.EntityKey.Id);
				// Drops the first 5 characters of ObjectName, or 6 when the name does not start
				// with GX. For example, "GxAB1Cust" and "PromptCust" both give "Cust".
				string objectName = ObjectName.Substring(5 + (ObjectName.StartsWith("GX", StringComparison.InvariantCultureIgnoreCase) ? 0 : 1));
				// The result is "Gx", the mapped table id string and that tail, plus "w" for a
				// work panel whose name does not already end in w.
				var promptName = "Gx" + PromptHelper.TableIdAsString(tableId) + objectName + 
					((kbObject.Type == ObjClass.WorkPanel && ! ObjectName.EndsWith("w", StringComparison.InvariantCultureIgnoreCase)) ? "w" : string.Empty);
				return promptName;
			}
			return EMPTY_NAME;
		}
	}

	internal class PromptReferenceExportItem: PromptExportItem
	{
		/// <summary>
		/// Joins the ObjectIdentity of each key with semicolons, so two keys with identities A and
		/// B give "A;B". The fragment has one AssociatedTable property, and an empty map yields
		/// null.
		/// </summary>
		static string GetTableAsProperty(Packages.KnowledgeManager.Services.Export.TableCompositionIdentityMap map)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (var key in map.Keys)
			{
				if (sb.Length > 0)
					sb.Append(";");
				sb.Append(key.ObjectIdentity); // Updateable references
			}
			if (sb.Length > 0)
			{
				return string.Format("<TemporaryObject name=\"{0}\"><Properties><Property><Name>{1}</Name><Value>{2}</Value></Property></Properties></TemporaryObject>", 
				                     map.Name, Properties.WBP.AssociatedTable, sb);
			}
			return null;
		}
		
		public PromptReferenceExportItem(Packages.KnowledgeManager.Services.Export.TableCompositionIdentityMap map)
			: base(GetTableAsProperty(map), map.Type, null)
		{
			// Avoid auto-creation of the complete object with the dependency
			// It will be handled by UpdateInnerReferenceDependencies
			m_SupportCreateHeader = false;
		}
		
		/// <summary>
		/// Header insertion is enabled only for the fix, so GetPrompt may create the real object,
		/// and then it is disabled again.
		/// </summary>
		public void FixReference()
		{
			// Will convert from To Be Defined if possible
			KBObject obj = InternalObject;
			if (obj is MissingKBObject) {
				m_SupportCreateHeader = true;
				FixToBeDefinedReference();
				m_SupportCreateHeader = false;
			}
		}
		
		/// <summary>
		/// The item exists only to resolve references and is never imported itself.
		/// </summary>
		public override bool MustImport(OutputMessages messages)
		{
			return false;
		}
		
		protected override void BeforeSave()
		{
			throw new GxException("Reference cannot be saved");
		}

		public override void Restore()
		{
			// The base Restore sets header support back on, so it is turned off again here.
			base.Restore();
			m_SupportCreateHeader = false;
		}
		
		/// <summary>
		/// Uses the default ReadProperties overload, reading all properties from the synthetic
		/// fragment.
		/// </summary>
		protected override void ReadData(KBObject kbObject)
		{
			KBObject_KMFuncs.ReadProperties(Navigator, kbObject, InternalOutput);
		}
	}
}
