/*
 * Describes a structured type, such as an SDT, business component or business component level, as
 * typed object info for the language layer. The backing structure item is looked up lazily through
 * StructureInfoProvider, and that lookup also decides whether the type is treated as a collection.
 * Member lists are then built from the item's own members, from the collection or data-type info,
 * from custom-type properties, and from a nested item entity's type. Item, TypeIsCollection and
 * GetInfoType trigger the lookup, so m_Item and m_TypeIsCollection hold meaningful values only
 * after one of them has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Sdt;
using CaldaTro.Common.Parser.PEMDefinitions;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;

namespace CaldaTro.Common.Types {
	public class StructuredTypeInfo : ITypedObject, INamedObject, Jalnora.Architecture.Common.Objects.IModelable, IClassDefinition, ITypedObjectInfo, IBaseInfo, ICollectionInfo, IExtendsPropertiesObject, IExtendsProperties, IStructuredTypeInfo {
		readonly StructureTypeReference m_Key;
		string m_Name;
		protected bool m_TypeIsCollection;
		readonly KBObjectWeakReference<Module> m_Module;
		protected readonly DataTypeProvider m_Provider;
		/// <summary>
		/// Shared by all instances, but every read of CollectionTypeInfo overwrites it from the
		/// reading instance's provider, so the value returned always comes from the current
		/// instance's provider.
		/// </summary>
		protected static ITypedObjectInfo sCollectionTypeInfo;

		protected ITypedObjectInfo CollectionTypeInfo {
			get {
				sCollectionTypeInfo = m_Provider.GetTypeInfo(eDBType.COLLECTION);
				return sCollectionTypeInfo;
			}
		}

		/// <summary>
		/// IsItemReference starts as the opposite of isCollection; both values feed the collection
		/// formula in LoadItem. module must be non-null because its Model selects the provider.
		/// </summary>
		public StructuredTypeInfo(Module module, StructureTypeReference key, string name, bool isCollection) {
			m_Module = new KBObjectWeakReference<Module>(module);
			m_Key = key;
			m_Name = name;
			IsCollection = isCollection;
			IsItemReference = !isCollection;
			m_Provider = DataTypeProvider.GetProvider(module.Model);
		}

		public StructuredTypeInfo(Module module, StructureTypeReference key, string name)
			: this(module, key, name, false) {
			
		}

		public StructuredTypeInfo(Module module, Jalnora.Udm.Framework.EntityKey key, string name)
			: this(module, new StructureTypeReference(key.Type, key.Id), name) {
			
		}

		public StructuredTypeInfo(Transaction trn, StructureTypeReference key, string name, bool isCollection)
			: this(trn.Module, key, name, isCollection) {
			// A stored transaction makes LoadItem resolve the item against that transaction rather
			// than against the model.
			m_Trn = new KBObjectWeakReference<Transaction>(trn);
		}

		public StructuredTypeInfo(Transaction trn, StructureTypeReference key, string name)
			: this(trn, key, name, false) {
			
		}

		public StructureTypeReference Key { get { return m_Key; } }

		readonly KBObjectWeakReference<Transaction> m_Trn;

		protected IStructureItem m_Item;
		
		/// <summary>
		/// The caller's infoType, normally GX_SDT, may be changed by the structure lookup, and an
		/// ATTCUSTOMTYPE on the item content then overrides it with the custom type's DataType.
		/// </summary>
		protected virtual void LoadItem(ref eDBType infoType) {
			bool isCollection = false;
			
			m_Item = m_Trn != null ? 
				StructureInfoProvider.GetItem(m_Trn.Instance, Key, ref isCollection, ref infoType) : 
				StructureInfoProvider.GetItem(Model, Key, ref isCollection, ref infoType);
            
			if (m_Item != null && m_Item.Content is PropertiesObject) {
				var content = (PropertiesObject)m_Item.Content;
				var customType = content.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
				if (customType != null) {
					infoType = (eDBType)customType.DataType;
				}
			}

			// Example: a lookup that reports a collection on an instance built with isCollection
			// true gives IsItemReference false, so the result is true. With IsItemReference true,
			// IsCollection false and a non-SDT key, the result is false unless the second clause
			// applies.
			m_TypeIsCollection = (isCollection && (!IsItemReference || IsCollection || Key.Type == ObjClass.SDT)) || (infoType == eDBType.GX_BUSCOMP_LEVEL && IsItemReference == IsCollection);
		}

		/// <summary>
		/// Loads only while m_Item is null, so a failed lookup is retried on every access; the
		/// resolved infoType is discarded here.
		/// </summary>
		protected void LoadItem() {
			if (m_Item == null) {
				eDBType infoType = eDBType.GX_SDT;
				LoadItem(ref infoType);
			}
		}

		public IStructureItem Item {
			get { 
				LoadItem();
				return m_Item; 
			}  
		}

		#region Item-based properties

		public ICustomTypeDescriptor GetPropertiesExtender() {
			IExtendsProperties itemWithProperties = Item as IExtendsProperties;
			if (itemWithProperties == null)
				return null;
			return itemWithProperties.GetPropertiesExtender();
		}

		public PropertiesObject GetPropertiesObject() {
			IExtendsPropertiesObject itemWithProperties = Item as IExtendsPropertiesObject;
			if (itemWithProperties == null)
				return null;
			return itemWithProperties.GetPropertiesObject();
		}

		#endregion
		
		public string Name { get { return m_Name; } set { m_Name = value; } }
		public string Namespace {
			get {
				if (Module.IsRoot) return null;
				return Module.QualifiedName.ToString();
			}
		}
		/// <summary>
		/// FullName is produced by BaseInfo from this object's name and namespace.
		/// </summary>
		public string FullName { get { return BaseInfo.FullName(this); } }
		public string ObjectName { get { return m_Name; } }
		public QualifiedName QualifiedName { get { return new QualifiedName(m_Module.Instance, m_Name); } }

		public KBModel Model { get { return m_Module.Instance.Model; } }

		public Module Module { get { return m_Module.Instance; } }

		int ITypedObject.Id { get { return 0; } }

		public eDBType Type
		{
			get { 
				// Example: a transaction key with the name "Customer.Address" gives
				// GX_BUSCOMP_LEVEL, a transaction key with no dot gives GX_BUSCOMP, and any other
				// key, or a null key, gives GX_SDT.
				return Key != null && Key.Type == ObjClass.Transaction ?
					(m_Name.Contains(".") ? eDBType.GX_BUSCOMP_LEVEL : eDBType.GX_BUSCOMP) : 
					eDBType.GX_SDT; 
			}
			set { throw new GxException("Unsupported operation"); }
		}
		
		/// <summary>
		/// Length, Decimals and Signed report fixed values, and every setter throws.
		/// </summary>
		public int Length { get { return 0; } set { throw new GxException("Unsupported operation"); } }
		public int Decimals { get { return 0; } set { throw new GxException("Unsupported operation"); } }
		public bool Signed { get { return false; } set { throw new GxException("Unsupported operation"); } }
		public bool IsCollection { get; set; }
		public bool IsBasicType { get { return false; } }
		public bool IsPublic { get { return true; } }

		#region ITypedObjectInfo Members

		public bool HasInfo(PEMType type, PEMModifier modifier) { return true; }

		#endregion

		public string TypeId {
			// The type id is the XML serialization of Key, so two instances share an id when their
			// keys serialize identically.
			get { return XmlSerializer<StructureTypeReference>.ToString(StructureTypeReference.GetSerializer(), Key); }
		}

		public IEnumerable<IMemberInfo> GetPEMs() {
			return GetPEMsByType(PEMType.NONE, PEMModifier.NONE);
		}

		/// <summary>
		/// Lazily passes members through unchanged, except those carrying the "sys_type" modifier,
		/// which are wrapped with this type and the knowledge base.
		/// </summary>
		IEnumerable<IMemberInfo> GetMember(IEnumerable<IMemberInfo> memberEnumerator) {
			foreach (IMemberInfo member in memberEnumerator) {
				IMemberInfo memberToReturn = member;
				IMemberDefinition mem = member as IMemberDefinition;
				if (mem != null && mem.HasModifier("sys_type")) {
					memberToReturn = new SystemDefinitionWrapper(this.m_Module.Instance.KB, this, mem);
				}
				yield return memberToReturn;
			}
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier) {
			return GetPEMsByType(type, modifier, PEMFlags.HasConstraint);
		}

		/// <summary>
		/// The filter reads m_Item while the query is enumerated; by then GetPEMsByTypeInt has
		/// reloaded the item, and when no item exists the result is empty.
		/// </summary>
		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags) {
			return from member in GetPEMsByTypeInt(type, modifier)
					where m_Item != null && DataTypeProvider.GetProvider((m_Module.Instance).Model).IsValidMember(
						 member as IMemberDefinition, m_Item.Content)
					select member;
		}
		
		#region Info Retrieval (virtual and protected)

		/// <summary>
		/// Unlike the parameterless LoadItem, this always repeats the lookup, replacing m_Item and
		/// m_TypeIsCollection, and returns the infoType after any custom-type override.
		/// </summary>
		protected virtual eDBType GetInfoType() {
			eDBType infoType = eDBType.GX_SDT;
			LoadItem(ref infoType);
			return infoType;
		}
		
		/// <summary>
		/// Members come out in a fixed order: the item content's own members, then the collection
		/// info or data-type composite, then the nested item entity's members, then the extra class
		/// for SDT item entity keys.
		/// </summary>
		protected IEnumerable<IMemberInfo> GetCollectionAndDataTypePEM(PEMType type, PEMModifier modifier, eDBType infoType) {
			//Incorporar el info si no es un Coleccion
			if (!TypeIsCollection && m_Item != null && m_Item.Content is ITypedObjectInfo) {
				ITypedObjectInfo itemInfo = (ITypedObjectInfo)m_Item.Content;
                foreach (IMemberInfo member in itemInfo.GetPEMsByType(type, modifier))
					yield return member;
			}
			ITypedObjectInfo info = null;
			if (TypeIsCollection) {
				info = this.CollectionTypeInfo;
			} else {
				// The composite merges the generic info for infoType with a class definition built
				// from the item's properties when the content has them.
				CompositeClassDefinitions composite = new CompositeClassDefinitions();
				composite.Add(m_Provider.GetTypeInfo(infoType));
				if (this.Item != null && this.Item.Content is PropertiesObject) {
					composite.Add(new ObjectClassDefinition(this.Model, (PropertiesObject)m_Item.Content));
				}
				info = composite; 
			}

			ITypedObjectInfo itemObjectInfo = null;
			// A nested object info is fetched only for non-collection SDT items that carry an item
			// entity.
			if(!TypeIsCollection && infoType == eDBType.GX_SDT && m_Item is ISDTStructureItem && ((ISDTStructureItem)m_Item).ItemEntity != null ) {
				itemObjectInfo =  this.m_Provider.GetObjectInfo(this.m_Module.Instance.Model, ((ISDTStructureItem)m_Item).ItemEntity);
			}
			// When the nested type is itself a collection, the base composite is dropped, so only
			// the nested type's members follow the item content's own members.
			if(infoType == eDBType.GX_SDT && itemObjectInfo is StructuredTypeInfo && ((StructuredTypeInfo)itemObjectInfo).TypeIsCollection)
				info = null;
			if (info != null)
                foreach (IMemberInfo member in GetMember(info.GetPEMsByType(type, modifier)))
					yield return member;
			if(itemObjectInfo != null) {
                foreach (IMemberInfo member in itemObjectInfo.GetPEMsByType(type, modifier))
					yield return member;
			}
			
			// Applies only when the key's type is the GUID of the SDTItemEntity class.
			if (Key.Type == typeof(SDTItemEntity).GUID) {
				ITypedObjectInfo cd = m_Provider.LanguageManager.GetClass(Model, new Guid("{461FD647-36DB-4aca-8C2A-FFADE5E9A4C3}"));
				if (cd != null)
					foreach (IMemberInfo member in cd.GetPEMsByType(type, modifier))
						yield return member;
			}
		}

		private IEnumerable<IMemberInfo> GetPEMsByTypeInt(PEMType type, PEMModifier modifier) {
			eDBType infoType = GetInfoType();

			// Structure data members come first, and only for NONE or DATA requests that are not
			// static and not on a collection.
			if ((type == PEMType.NONE || type == PEMType.DATA) && modifier != PEMModifier.STATIC && !TypeIsCollection) {
				foreach (var sdtItem in StructureInfoProvider.GetItemMembers( Model, Key, m_Item )) {
					yield return sdtItem;
				}
			}

			foreach (IMemberInfo member in GetCollectionAndDataTypePEM(type, modifier, infoType)) {
					yield return member;
			}
		}


		public object TypedObject { get { return this; } }

		//BCLevelItem type info
		public virtual ITypedObjectInfo ItemType {
			// Resolves the element type; it returns null when no structure item is found.
			get {
				if (Item != null) {
					StructureTypeReference childkey = null;
					if (Key.Type == typeof(SDTItemEntity).GUID) {
						bool isCollection = false;
						// The SDT is loaded again here only to learn whether it is a collection
						// and to read its custom type.
						var sdt = SDTLoader.GetItem(Model, Key.Key, ref isCollection);
						if (sdt != null) {
							// if its a Graphql type or Service type, the inner type is specified in CustomType.
							if (isCollection) {
								var customType = sdt.ItemEntity.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
								// Only a custom type whose DataType is 254 supplies the child key.
								if (customType != null && customType.DataType == 254) {
									childkey = StructureTypeReference.Deserialize(customType);
								}
							}
						}
					}
					
					// If not GraphQL or Service, is an SDT
					// For GraphQL in collection the child is different
					if (childkey == null) 
					{
						childkey = StructureInfoProvider.GetChildItemKey(Model, Key);
					}
					// A transaction child key with AdditionalInfo names a level; if the
					// transaction or level cannot be found, the method falls through to a plain
					// StructuredTypeInfo.
					if (childkey != null && childkey.Type == ObjClass.Transaction && !String.IsNullOrEmpty(childkey.AdditionalInfo)) {
						var bc = KBObject.Get(Model, childkey.Key) as Transaction;
						if (bc != null) {
							var level = bc.Structure.Root.GetLevelByKey(childkey.AdditionalInfo);
							if (level != null) {
								return new BCLevelItemTypeInfo(level);
							}
						}
					}

					// childkey may still be null when the provider finds no child.
					return new StructuredTypeInfo(m_Module.Instance, childkey, StructureInfoProvider.GetName(Model, childkey)); 
				} else
					return null;
			}
		}

		/// <summary>
		/// Modifiers is always empty.
		/// </summary>
		public IEnumerable<IModifierDefinition> Modifiers {
			get { yield break; }
		}

		public bool IsItemReference { get; set; }

		#endregion

		/// <summary>
		/// The collection flag is loaded once through LoadItem and cached in m_TypeIsCollection.
		/// </summary>
		internal virtual bool TypeIsCollection {
			get {
				LoadItem();
				return m_TypeIsCollection;
			}
		}

		/// <summary>
		/// Member names match without regard to case; m_Item.Content is read during enumeration,
		/// after GetInfoType has loaded the item. When no item is found, no member matches.
		/// </summary>
		protected IEnumerable<IMemberInfo> GetFilterdCollectionAndDataTypePEM(PEMType type, PEMModifier modifier, string memberName) {
			// GetInfoType runs when the query is built, not when it is enumerated, so the item
			// reload happens at the call.
			IEnumerable<IMemberInfo> enumerator = from mi in GetCollectionAndDataTypePEM(type, modifier, GetInfoType())
							   where String.Compare(mi.Name, memberName, true) == 0
							   && m_Item != null && m_Provider.IsValidMember(mi as IMemberDefinition, m_Item.Content)
							   select mi;
			return enumerator;
		}
	}
}
