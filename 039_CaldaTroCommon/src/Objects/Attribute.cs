/*
 * Defines the Attribute knowledge-base object, whose data lives in a named property bag read and
 * written through GetPropertyValue and SetPropertyValue, with typed properties wrapping those
 * names. The supertype and the domain are each kept as a cached object and as an EntityKey, and
 * their getters reload the object whenever the cached one is missing or no longer matches the key.
 * Saving emits warnings for subtype properties that clash with the supertype. Validation resolves
 * attribute tokens inside the formula to ids. The reference list adds strong links to the domain
 * and supertype, and GetFormulasUsedIn and IsReferencedByTable read references back through
 * GetReferencesTo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Converters;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Types;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace CaldaTro.Common.Objects
{
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "Attribute", "Attribute", "CaldaTro.Common.Resources.Images, Attribute",
		 Namespace = "Attributes", Flags = ObjectTypeFlags.CategorySimpleObject | ObjectTypeFlags.PartsProtectedEvents, ModuleAssociation = ModuleAssociation.UserModule)]
	[ObjectPropertyDefinition("ATT", DefinitionLoader = "CaldaTro.Resolvers.ATTDefinitionLoader, CaldaTro.Resolvers")]
	[KBObjectComposition(true, typeof(HelpPart), typeof(DocumentationPart))]
	[ObjectBaseType(ObjectBaseTypeValue.Basic)]
	[KmwElement(Name = "Attribute", CustomPropertyFilterType = typeof(KmwObjectSerializer), IgnoreElementList = "type")]
	[Guid("ADBB33C9-0906-4971-833C-998DE27E0676")]
	public class Attribute : KBObject, IDomainTypedObject, ITypedObject, INamedObject, IModelable
	{
		/// <summary>
		/// The object type id comes from the Guid attribute on this class, so it matches the GUID
		/// declared for the type.
		/// </summary>
		public Attribute(KBModel model)
			: base(model, typeof(Attribute).GUID)
		{
			// Initialize stamps the object type and then clears dirty properties, so a freshly
			// built attribute starts with no pending changes.
			Initialize();
		}

		/// <remarks>Functional methods.</remarks>
		#region static Create, Get, GetAll ...
		public static Attribute Create(KBModel model)
		{
			return KBObject.Create<Attribute>(model);
		}

		public static Attribute Get(KBModel model, int id)
		{
			return model.GetObjects<Attribute>().Get(id);
		}

		public static Attribute Get(KBModel model, string name)
		{
			// Qualifying the name with the Attribute class scopes the lookup to attributes only,
			// so another object type with the same name is not matched.
			QualifiedName qName = new QualifiedName(ObjClass.Attribute, name);
			return model.GetObjects<Attribute>().Get(qName);
		}

		public static EntityKey GetKey(KBModel model, string name)
		{
			QualifiedName qName = new QualifiedName(ObjClass.Attribute, name);
			return model.GetObjects<Attribute>().GetKey(qName);
		}

		public static Attribute Get(KBModel model, Guid guid)
		{
			return model.GetObjects<Attribute>().Get(guid);
		}

		public static IEnumerable<Attribute> GetAll(KBModel model)
		{
			return model.GetObjects<Attribute>();
		}

		public static IEnumerable<Attribute> GetByPartialName(KBModel model, string name)
		{
			return model.GetObjects<Attribute>().GetByPartialName(name);
		}
		#endregion

		#region Properties

		#region Attribute PROPERTIES
		public AttributeClass Class
		{
			// The class is stored as an int and cast to the enum in both directions.
			get { return (AttributeClass)GetPropertyValue<int>("Class"); }
			set { SetPropertyValue("Class", (int)value); }
		}

		internal AttCustomType CustomType
		{
			get { return GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE"); }
		}

		public eDBType Type
		{
			// Type has no property of its own; it is the DataType field inside the ATTCUSTOMTYPE
			// value.
			get { return (eDBType)CustomType.DataType; }
			set
			{
				// The custom type is read, changed and written back with SilentSetPropertyValue,
				// unlike the other setters, which use SetPropertyValue.
				AttCustomType customType = CustomType;
				customType.DataType = (int)value;
				SilentSetPropertyValue("ATTCUSTOMTYPE", customType);
			}
		}

		public int Length
		{
			get { return GetPropertyValue<int>("Length"); }
			set { SetPropertyValue("Length", value); }
		}

		public int Decimals
		{
			get { return GetPropertyValue<int>("Decimals"); }
			set { SetPropertyValue("Decimals", value); }
		}

		public bool Signed
		{
			get { return GetPropertyValue<bool>("Signed"); }
			set { SetPropertyValue("Signed", value); }
		}

		public Attribute SuperType
		{
			get
			{
				EntityKey superTypeKey = SuperTypeKey;
				Attribute sup = GetPropertyValue<Attribute>("SuperType");
				// The key is the source of truth: if the key names id 7 and the cached object is
				// missing or has another key, attribute 7 is loaded and cached; with a null key
				// the cached value is returned as is.
				if (superTypeKey != null && (sup == null || sup.Key != superTypeKey))
				{
					sup = Get(Model, superTypeKey.Id);
					SetPropertyValue("SuperType", sup);
				}
				return sup;
			}
			set
			{
				// Sets the key property directly rather than through SuperTypeKey, so the cached
				// object is kept and SubTypeChanged is not raised.
				SetPropertyValue("SuperType", value);
				EntityKey superTypeKey = null;
				if (value != null) superTypeKey = value.Key;
				SetPropertyValue("SuperTypeKey", superTypeKey);
			}
		}

		public bool IsSuperTypeLoaded
		{
			// Only reports whether a cached object exists; it never triggers a load.
			get { return GetPropertyValue<Attribute>("SuperType") != null; }
		}

		public Domain DomainBasedOn
		{
			get
			{
				EntityKey domainKey = DomainKey;
				Domain domain = GetPropertyValue<Domain>("DomainBasedOn");
				// Same reload rule as SuperType: a mismatch between DomainKey and the cached
				// domain forces a fresh Domain.Get.
				if (domainKey != null && (domain == null || domain.Key != domainKey))
				{
					domain = Domain.Get(Model, domainKey.Id);
					SetPropertyValue("DomainBasedOn", domain);
				}
				return domain;
			}
			set
			{
				SetPropertyValue("DomainBasedOn", value);
				EntityKey domainKey = null;
				if (value != null) domainKey = value.Key;
				// The key is written to idBasedOn as a BasedOnReference, not to the DomainKey
				// property that the getter reads.
				CustomSetDomain(domainKey);
			}
		}

		public bool IsDomainBasedOnLoaded
		{
			get { return GetPropertyValue<Domain>("DomainBasedOn") != null; }
		}

		public string Title
		{
			// Title and ColumnTitle map to the horizontal and vertical description properties.
			get { return GetPropertyValue<string>("HORIZONTAL_DESCRIPTION"); }
			set { SetPropertyValue("HORIZONTAL_DESCRIPTION", value); }
		}

		public string ColumnTitle
		{
			get { return GetPropertyValue<string>("VERTICAL_DESCRIPTION"); }
			set { SetPropertyValue("VERTICAL_DESCRIPTION", value); }
		}

		public string ContextualTitleProperty
		{
			get { return GetPropertyValue<string>("ContextualTitle"); }
			set { SetPropertyValue("ContextualTitle", value); }
		}
		public Formula Formula
		{
			get { return GetPropertyValue<Formula>("Formula"); }
			set	{ SetPropertyValue("Formula", value); }
		}
		[TypeConverter(typeof(AttributeKeyConverter))]
		public EntityKey SuperTypeKey
		{
			get { return GetPropertyValue<EntityKey>("SuperTypeKey"); }
			set
			{
				// Clearing the cached SuperType makes the next getter call reload it from the new
				// key; the change is then flagged as SubTypeChanged.
				SetPropertyValue("SuperTypeKey", value);
				SetPropertyValue("SuperType", null);
				SetModeModified(Entity.Modification.SubTypeChanged, null);
			}
		}

		[TypeConverter(typeof(DomainKeyConverter))]
		public EntityKey DomainKey
		{
			get { return GetPropertyValue<EntityKey>("DomainKey"); }
			set
			{
				// Like the DomainBasedOn setter, this writes idBasedOn; the cached domain is not
				// cleared, but the getter reloads it once its key differs.
				CustomSetDomain(value);
				SetModeModified(Entity.Modification.SubTypeChanged, null);
			}
		}
		#endregion

		#region PARTS
		public HelpPart Help
		{
			// The as cast yields null if the part stored under that type is not a HelpPart.
			get { return Parts[PartType.Help] as HelpPart; }
		}

		public DocumentationPart Documentation
		{
			get { return Parts[PartType.Documentation] as DocumentationPart; }
		}
		#endregion

		#endregion

		#region Public/Override Methods
		private void Initialize()
		{
			SilentSetPropertyValue("OBJ_TYPE", "id_OTYPE_ATT");
			ClearDirtyProperties();
		}

		/// <summary>
		/// Hide some properties differents from attribute class to attribute.
		/// </summary>
		/// <param name="propDefinition"></param>
		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition(propDefinition);

			// Prepends BrowsableAttribute.No by building a new array: two existing attributes give
			// a three-slot array with No at index 0 and the old ones at 1 and 2.
			Action<PropDefinition> hide = delegate(PropDefinition pd)
							{
								if (pd.Attributes == null)
									pd.Attributes = new System.Attribute[] { BrowsableAttribute.No };
								else
								{
									System.Attribute[] attributes = new System.Attribute[pd.Attributes.Length + 1];
									attributes[0] = BrowsableAttribute.No;
									pd.Attributes.CopyTo(attributes, 1);
									pd.Attributes = attributes;
								}
							};

			// Each property is hidden only if the definition contains it.
			if (propDefinition.Contains("Folder"))
			{
				PropDefinition pd = propDefinition["Folder"];
				hide(pd);
			}
			if (propDefinition.Contains("ObjectVisibility"))
			{
				PropDefinition pd = propDefinition["ObjectVisibility"];
				hide(pd);
			}
		}

		/// <remarks>
		/// Use the one in Preferences to set the Max lenght
		/// </remarks>
		public override int SignificantNameLength
		{
			// The significant length is read from the model's ATTNAME_LEN property rather than
			// from this object.
			get { return Model.GetPropertyValue<int>("ATTNAME_LEN"); }
		}

		public bool IsCollection
		{
			// An attribute is never a collection; assigning the property throws
			// NotSupportedException.
			get { return false; }
			set { throw new NotSupportedException(); }
		}
		/// <summary>
		/// Walks the supertype chain recursively. An attribute counts as a subtype of itself; one
		/// whose supertype key is its own key ends the walk.
		/// </summary>
		public bool IsSubtypeOf(Attribute att)
		{
			if (this == att)
				return true;
			// The SuperTypeKey != Key check stops the recursion for an attribute listed as its own
			// supertype.
			return SuperType != null && SuperTypeKey != Key && SuperType.IsSubtypeOf(att);
		}

		private void CustomSetDomain(EntityKey key)
		{
			// Wraps the key, which may be null, in a BasedOnReference stored under idBasedOn.
			SetPropertyValue("idBasedOn", new BasedOnReference(key));
		}

		public override void Reset()
		{
			// Class and SuperTypeKey are saved before the base reset and restored afterwards,
			// together with OBJ_TYPE; a null saved value is not written back.
			object attClass = GetPropertyValue("Class");
			object superTypeKey = GetPropertyValue("SuperTypeKey");

			base.Reset();
			SilentSetPropertyValue("OBJ_TYPE", "id_OTYPE_ATT"); 

			if (attClass != null)
				SilentSetPropertyValue("Class", attClass);
			if (superTypeKey != null)
				SilentSetPropertyValue("SuperTypeKey", superTypeKey);
		}

		public override bool ValidateData(OutputMessages output)
		{
			bool valid = true;

			try
			{
				// Verify formula attributes
				if (Formula != null)
				{
					foreach (Token token in Formula)
					{
						// Only tokens that name a user type are resolved; a lookup by id is tried
						// first, then by the token text, and on success the token's id is
						// overwritten with the found attribute's id.
						if (token.TokenId == TokensIds.USER_TYPE_NAME || token.TokenId == TokensIds.USER_TYPE_ID)
						{
							Attribute attr = null;
							if (token.TokenId > 0)
								attr = Get(Model, token.Id);
							if (attr == null) attr = Get(Model, token.Text);
							if (attr == null)
							{
								valid = false;
								output.Add(new OutputError(Messages.FormatAttributeInvalidInFormula(token.Text, Name)));
							}
							else
								token.Id = attr.Id;
						}
					}
				}
			}
			catch (Exception)
			{
				// Any exception while walking the formula marks the data invalid and is traced
				// rather than rethrown.
				valid = false;
				Trace.TraceError("CaldaTro.Common.Objects.Attribute.ValidateData() exception");
			}

			// Base validation runs even after a formula error, so its messages are added too; the
			// result is true only if both checks pass.
			if (base.ValidateData(output)) return valid;
			return false;
		}

		/// <summary>
		/// Warns attribute's properties that has no applicability for the sub type.
		/// </summary>
		/// <param name="args"></param>
		protected internal override void OnBeforeSaveKBObject(KBObjectEventArgs args)
		{
			base.OnBeforeSaveKBObject(args);
			
			// Runs the check in silent mode without fixing, so each clash only becomes a warning
			// line.
			foreach (string warning in CheckSubtypeProperties(false, true))
				CommonServices.Output.AddWarningLine(warning);

			ThemeClassReferenceList.EnsureThemeClassReferencesConsistency(this);
		}

		/// <summary>
		/// Checks if attribute properties are consistent with supertype.
		/// </summary>
		/// <param name="fixIssues">Indicates if issues found should be fixed or not.</param>
		/// <returns></returns>
		public IEnumerable<string> CheckSubtypeProperties(bool fixIssues)
		{
			// The result is a lazy iterator: no check runs and nothing is reset until the caller
			// enumerates it.
			return CheckSubtypeProperties(fixIssues, false);
		}

		/// <summary>
		/// Checks if attribute properties are consistent with supertype.
		/// </summary>
		/// <param name="fixIssues">Indicates if issues found should be fixed or not.</param>
		/// <param name="silentMode">if set to true, a property equal to the super type one is reset without a message.</param>
		/// <returns></returns>
		private IEnumerable<string> CheckSubtypeProperties(bool fixIssues, bool silentMode)
		{
			// Applies only to subtypes whose supertype key is not their own key.
			if (GetPropertyValue<bool>("IS_SUBTYPE") && SuperTypeKey != Key)
			{
				bool definitionChanged = false;

				// These properties must stay at their default on a subtype; every non-default one
				// yields a message and marks the definition as changed.
				string[] subtypeMustDiffer = new string[] { "Formula", "ATTCUSTOMTYPE", "Decimals",
					"Length", "AttAvgLen", "AttMaxLen", "Signed", "AUTONUMBER", 
					"AUTONUMBER_START", "AUTONUMBER_STEP", "AUTONUMBER_FORREPLICATION" };
				foreach (string prop in subtypeMustDiffer)
				{
					string message;
					if (ResetSubtypePropertyIfNeeded(prop, fixIssues, silentMode, out message))
					{
						definitionChanged = true;
						yield return message;
					}
				}

				string[] domainSubtypeMustDiffer = new string[] { "idBasedOn", "DomainKey" };
				foreach (string prop in domainSubtypeMustDiffer)
				{
					string message;
					// In silent mode the domain properties are reported only if one of the earlier
					// properties was already reported.
					if (ResetSubtypePropertyIfNeeded(prop, fixIssues, silentMode, out message) && (!silentMode || definitionChanged))
					{
						yield return message;
					}
				}
			}
		}

		/// <summary>
		/// Returns false when the property is at its default value. In silent mode, a value equal
		/// to the supertype's is reset quietly and also returns false. Any other non-default value
		/// returns true with a message, and is reset first when fixIssues is set.
		/// </summary>
		private bool ResetSubtypePropertyIfNeeded(string propName, bool fixIssues, bool silentMode, out string message)
		{
			message = null;
			PropertyManager.PropertySpecDescriptor descriptor = GetPropertyDescriptor(propName);
			if (!descriptor.IsDefaultValue)
			{
				if (silentMode)
				{	if (Object.Equals(GetPropertyValue(propName), SuperType.GetPropertyValue(propName)))						
						ResetProperty(propName);	
					else
					{
						if(fixIssues)
						{
							ResetProperty(propName);	
							message = Messages.FormatSubtypeInvalidPropertyFixed(Name, descriptor.DisplayName);
						}
						else						
						message = Messages.FormatSubtypeInvalidPropertyFound(Name, descriptor.DisplayName);
						return true;
					}
				}
				else
				{
					if(fixIssues)
					{
						ResetProperty(propName);
						message = Messages.FormatSubtypeInvalidPropertyFixed(Name, descriptor.DisplayName);
					}
					else						
						message = Messages.FormatSubtypeInvalidPropertyFound(Name, descriptor.DisplayName);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Exposes the base implementation through a separate method so the iterator below can
		/// enumerate it.
		/// </summary>
		IEnumerable<EntityReference> GetBaseReferencesFromData()
		{
			return base.GetReferencesFromData();
		}

		protected override IEnumerable<EntityReference> GetReferencesFromData()
		{
			foreach (EntityReference reference in GetBaseReferencesFromData())
				yield return reference;
			// Domain and supertype become strong references with link type 1, alongside the base
			// references.
			if (DomainKey != null) yield return new EntityReference(Model, Key, DomainKey, 1, ReferenceType.Strong);
			if (SuperTypeKey != null) yield return new EntityReference(Model, Key, SuperTypeKey, 1, ReferenceType.Strong);
		}

		public IList<Attribute> GetFormulasUsedIn()
		{
			List<Attribute> formulasUsedIn = new List<Attribute>();
			foreach (EntityReference reference in GetReferencesTo())
				if (reference.LinkType == 1 && reference.From.Type == ObjClass.Attribute)
				{
					Attribute refAtt = Get(Model, reference.From.Id);
					if (refAtt != null && refAtt.Formula != null && refAtt.Formula.Attributes.Contains(Key))
						formulasUsedIn.Add(refAtt);
				}
			return formulasUsedIn;
		}

		public IList<Attribute> GetAttributesUsedInFormula()
		{
			List<Attribute> attributesUsedInFormula = new List<Attribute>();
			if (Formula != null)
			{
				// Keys that no longer resolve are skipped, and repeated keys add the attribute
				// only once.
				foreach (EntityKey attKey in Formula.Attributes)
				{
					Attribute attr = Get(Model, attKey.Id);
					if (attr != null && !attributesUsedInFormula.Contains(attr))
						attributesUsedInFormula.Add(attr);
				}
			}
			return attributesUsedInFormula;
		}

		public bool IsReferencedByTable()
		{
			bool result;
			// The answer is cached in ScopedValuesCache under this object and a fixed key, so
			// repeated calls in the same scope skip the search.
			if(ScopedValuesCache.TryGetValue<bool>(this, "IsReferencedByTable", out result))
				return result;

			if (IsCurrentVersion)
			{
				result = false;
				foreach (EntityReference reference in GetReferencesTo())
				{
					// For the current version, any reference from a table or data view is enough.
					if ((reference.From.Type == typeof(Table).GUID) || (reference.From.Type == typeof(DataView).GUID))
					{
						result = true;
						break;
					}
				}
			}
			else
			{
				// Other versions scan every table and data view and compare attribute Guids
				// instead of using references.
				result = Table.GetAll(Model).Any(tbl => tbl.GetAttributes().Any(att => att.Guid == this.Guid))
						|| DataView.GetAll(Model).Any(dvw => dvw.GetAttributes().Any(att => att.Guid == this.Guid));
			}
			ScopedValuesCache.SetValue(this, "IsReferencedByTable", result);
			return result;
		}
		#endregion

		#region ITypedObject members
		/// <summary>
		/// Explicit interface implementation that forwards to the object's Id.
		/// </summary>
		int ITypedObject.Id
		{
			get { return Id; }
		}
		#endregion
	}
}
