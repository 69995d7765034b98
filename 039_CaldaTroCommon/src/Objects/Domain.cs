/*
 * Defines a knowledge-base object that describes a reusable data type: its database type, length,
 * decimals, sign, optional enumerated values, and an optional link to another domain it is based
 * on. Each setting is kept as a named property and read or written through GetPropertyValue and
 * SetPropertyValue, so the public members are thin views over that property store. The based-on
 * link is stored as a key in idBasedOn, and a Domain object is cached in DomainBasedOn; the getter
 * reloads that cache when its key no longer matches DomainKey. The save hooks bring theme class
 * references into line and clear EnumCompatibility when the current settings allow it. Name
 * validation also rejects names that clash with SDT objects, and a small comparer orders domains
 * by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Types;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Converters;
using Jalnora.Architecture.Common.Events;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common;

namespace CaldaTro.Common.Objects
{
    [ObjectPropertyDefinition("ATT", DefinitionLoader = "CaldaTro.Resolvers.ATTDefinitionLoader, CaldaTro.Resolvers")]
    [ObjectBaseType(ObjectBaseTypeValue.Basic)]
    [ObjectBaseType(ObjectBaseTypeValue.Structured)]
    [KBObjectComposition(true, typeof(HelpPart), typeof(DocumentationPart))]
    [KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "Domain", "Domain", "CaldaTro.Common.Resources.Images, Domain", Namespace = "Domains", Flags = ObjectTypeFlags.None, ModuleAssociation = ModuleAssociation.Owner)]
    [System.Runtime.InteropServices.GuidAttribute("00972A17-9975-449e-AAB1-D26165D51393")]
    [ObjectBaseType(ObjectBaseTypeValue.Extended)]
    public class Domain : KBObject, IDomainTypedObject
    {
        /// <summary>
        /// Sets the object type property for a new domain, then clears dirty properties so this
        /// initial value is not reported as a pending change.
        /// </summary>
        private void Initialize()
        {
            this.SilentSetPropertyValue("OBJ_TYPE", "id_OTYPE_DOM");
            base.ClearDirtyProperties();
        }

        /// <summary>
        /// Name of the model property that holds the significant name length; SignificantNameLength
        /// reads the model's value under this name on every call.
        /// </summary>
        public static string SignificantNameProperty = "OBJNAME_LEN";
        public override int SignificantNameLength
        {
            get { return Model.GetPropertyValue<int>(SignificantNameProperty); }
        }

        /// <summary>
        /// A domain is never a collection: the getter returns false and any attempt to set it
        /// throws NotSupportedException.
        /// </summary>
        bool ITypedObject.IsCollection
        {
            get { return false; }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// The object type is written again after the base reset, so a reset domain keeps the same
        /// type value that Initialize gives a new one.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            this.SilentSetPropertyValue("OBJ_TYPE", "id_OTYPE_DOM");
        }

        /// <summary>
        /// Runs the base save logic first, then has ThemeClassReferenceList bring this domain's
        /// theme class references into line before the object is stored.
        /// </summary>
        protected internal override void OnBeforeSaveKBObject(KBObjectEventArgs args)
        {
            base.OnBeforeSaveKBObject(args);
            ThemeClassReferenceList.EnsureThemeClassReferencesConsistency(this);
        }

        protected override void OnBeforeSaveEntity(EntityEventArgs args)
        {
            base.OnBeforeSaveEntity(args);

            // EnumCompatibility is reset only when ShouldResetCompatibilityProperty agrees;
            // otherwise its stored value is saved unchanged.
            if (ShouldResetCompatibilityProperty())
            {
                ResetProperty("EnumCompatibility");
            }
        }

        /// <summary>
        /// Returns true only when all three checks pass: EnumCompatibility is currently true, the
        /// enumerated values are absent or still valid for the current Type, Signed, Length and
        /// Decimals, and the based-on reference is absent or points to a domain. For example, a
        /// domain with EnumCompatibility true, no enum values and no based-on reference returns
        /// true, while the same domain based on something other than a domain returns false.
        /// </summary>
        private bool ShouldResetCompatibilityProperty()
        {
            //If enum compatibility is already false then don't reset.
            if (GetPropertyValue<bool>("EnumCompatibility") == false)
            {
                return false;
            }

            EnumValues values = GetPropertyValue<EnumValues>("IDEnumDefinedValues");
            if (values != null && !EnumValuesValidResolver.Validate(values, Type, Signed, Length, Decimals))
            {
                return false;
            }

            BasedOnReference basedOn = GetPropertyValue<BasedOnReference>("idBasedOn");
            if (basedOn != null && basedOn.BasedOn != BasedOnType.Domain)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Succeeds only if the base validation passes and the output holds no errors, so errors
        /// written to the output earlier also make this fail.
        /// </summary>
        public override bool ValidateData(OutputMessages output)
        {
            return base.ValidateData(output) && !output.HasErrors;
        }

        /// <summary>
        /// After the base uniqueness check, this looks for an SDT whose name collides with the
        /// given name. The SDT check is skipped while the knowledge base is importing with the
        /// ConvertingFrom90 setting on.
        /// </summary>
        protected override bool ValidateUniqueName(string name, string nmspc, int significantLength, out Entity conflictingEntity)
        {
            if (!base.ValidateUniqueName(name, nmspc, significantLength, out conflictingEntity))
                return false;

            //Check duplicates between Domains and SDT
            if (BLServices.KnowledgeManager.GetIsImporting(KB))
            {
                Jalnora.Architecture.Common.Services.IKnowledgeManagerImport record = BLServices.KnowledgeManager.GetCurrentImport(KB);
                if (record.Options.Settings.GetPropertyValue<bool>("ConvertingFrom90") == true)
                {
                    return true;
                }
            }

            // A name shorter than the significant length must match an SDT name exactly. A longer
            // name is matched by partial name against the significant name derived for that
            // length, so two long names that share that significant name count as a clash.
            IEnumerable<KBObject> query = (name.Length < significantLength)
                              ? Model.Objects.GetByName(null, ObjClass.SDT, name)
                              : Model.Objects.GetByPartialName(ObjClass.SDT, Entity.GetSignificantName(significantLength, name));

            // The first SDT found is handed back as the conflicting entity; null means the name is
            // free.
            conflictingEntity = query.FirstOrDefault();
            return (conflictingEntity == null);
        }

        #region Domain based on
        /// <summary>
        /// Writes the based-on link as a new BasedOnReference built from the key; the key is passed
        /// as given, including null.
        /// </summary>
        void CustomSetDomain(EntityKey key)
        {
            SetPropertyValue("idBasedOn", new BasedOnReference(key));
        }
        #endregion

        #region Enumeration
        public bool IsEnumerated
        {
            get { return GetPropertyValue<bool>("IsEnumerated"); }
        }

        /// <summary>
        /// Matches the name case-insensitively against the defined enum values and returns the
        /// first match, so "red" finds a value named "Red". Returns null when there are no defined
        /// values or none matches.
        /// </summary>
        public EnumValue GetEnumValue(string enumName)
        {
            EnumValues values = this.GetPropertyValue<EnumValues>("IDEnumDefinedValues");
            if (values != null)
            {
                foreach (EnumValue enumValue in values.Values)
                {
                    if (string.Compare(enumName, enumValue.Name, true) == 0) 
                        return enumValue;
                }
            }
            return null;
        }
        #endregion

        private IEnumerable<EntityReference> GetBaseReferencesFromData()
        {
            return base.GetReferencesFromData();
        }

        /// <summary>
        /// Yields every reference the base class reports, then, when this domain is based on
        /// another, one Resolution reference from this domain's key to that domain's key.
        /// </summary>
        protected override IEnumerable<EntityReference> GetReferencesFromData()
        {
            foreach (EntityReference item in GetBaseReferencesFromData())
            {
                yield return item;
            }

            if (this.DomainKey != null)
            {
                yield return new EntityReference(Model, this.Key, this.DomainKey, 1, ReferenceType.Resolution);
            }
        }

        #region Characteristics
        /// <summary>
        /// The constructor runs Initialize, so every domain built here starts with its object type
        /// set.
        /// </summary>
        public Domain(KBModel model)
            : base(model, typeof(Domain).GUID)
        {
            Initialize();
        }

        public static Domain Create(KBModel model)
        {
            return KBObject.Create<Domain>(model);
        }

        public static Domain Get(KBModel model, Int32 id)
        {
            return model.GetObjects<Domain>().Get(id);
        }

        /// <summary>
        /// Looks the domain up by its name qualified with the Domain object class.
        /// </summary>
        public static Domain Get(KBModel model, string name)
        {
            QualifiedName qualifiedName = new QualifiedName(ObjClass.Domain, name);
            return model.GetObjects<Domain>().Get(qualifiedName);
        }

        public static EntityKey GetKey(KBModel model, string name)
        {
            QualifiedName qualifiedName = new QualifiedName(ObjClass.Domain, name);
            return model.GetObjects<Domain>().GetKey(qualifiedName);
        }

        public static Domain Get(KBModel model, Guid guid)
        {
            return model.GetObjects<Domain>().Get(guid);
        }

        public static IEnumerable<Domain> GetAll(KBModel model)
        {
            return model.GetObjects<Domain>();
        }
        #endregion

        #region Type
        /// <summary>
        /// The custom type property holds the data type; Type reads and writes through it.
        /// </summary>
        AttCustomType CustomType
        {
            get { return GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE"); }
        }

        public eDBType Type
        {
            get
            {
                return (eDBType)CustomType.DataType;
            }
            // Takes the current custom type, changes its DataType and writes it back under
            // ATTCUSTOMTYPE, so the rest of that object is kept as it was.
            set
            {
                AttCustomType custom = CustomType;
                custom.DataType = (int)value;
                this.SilentSetPropertyValue("ATTCUSTOMTYPE", custom);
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
        #endregion

        #region Can get/set based on
        /// <summary>
        /// Stores the Domain object and also writes its key as the based-on reference; a null value
        /// writes a null key.
        /// </summary>
        public Domain DomainBasedOn
        {
            set
            {
                SetPropertyValue("DomainBasedOn", value);

                EntityKey domainKey = null;
                if (value != null)
                    domainKey = value.Key;

                CustomSetDomain(domainKey);
            }

            // DomainKey is the reference point: when it is set and the cached DomainBasedOn is
            // missing or has a different key, the domain is fetched again by the key's Id and
            // cached. With no DomainKey, whatever is cached is returned as it is.
            get
            {
                EntityKey based = this.DomainKey;
                Domain domainBasedOn = GetPropertyValue<Domain>("DomainBasedOn");

                if (based != null)
                {
                    if (domainBasedOn == null || domainBasedOn.Key != based)
                    {
                        domainBasedOn = Domain.Get(Model, based.Id);
                        this.SetPropertyValue("DomainBasedOn", domainBasedOn);
                    }
                }
                return domainBasedOn;
            }
        }

        /// <summary>
        /// True only when a based-on Domain object is already cached; it does not load one.
        /// </summary>
        public bool IsDomainBasedOnLoaded { get { return (GetPropertyValue<Domain>("DomainBasedOn")!=null); } }
        #endregion

        [System.ComponentModel.TypeConverter(typeof(DomainKeyConverter))]
        public EntityKey DomainKey
        {
            get { return GetPropertyValue<EntityKey>("DomainKey"); }
            // Records the new key as the based-on reference, then marks the object's properties as
            // modified.
            set
            {
                CustomSetDomain(value);

                SetModeModified(Entity.Modification.Properties, null);
            }
        }

        public HelpPart Help
        {
            get { return this.Parts[PartType.Help] as HelpPart; }
        }

        public DocumentationPart Documentation
        {
            get { return this.Parts[PartType.Documentation] as DocumentationPart; }
        }

        /// <summary>
        /// Exposes the base Id through the ITypedObject interface.
        /// </summary>
        int ITypedObject.Id
        {
            get { return base.Id; }
        }
    }

    /// <summary>
    /// Orders domains by the string CompareTo of their names.
    /// </summary>
    public sealed class DomainNameComparer : IComparer<Domain>
    {
        public int Compare(Domain x, Domain y)
        {
            return x.Name.CompareTo(y.Name);
        }
    }
}
