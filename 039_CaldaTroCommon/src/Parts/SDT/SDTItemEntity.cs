/*
 * Persistent entity behind an SDTItem. It stores the data type, length, decimals, sign and a
 * based-on reference to a domain or attribute as named properties. On the first call in a process,
 * the property-definition extension adds a resolver at index 0 of the Description definition's
 * list, and that resolver defaults Description from VarBasedOn. The DomainKey, AttributeBasedOn
 * and BasedOn setters all write idBasedOn and clear the stored "Domain" value. DomainBasedOn then
 * reloads that value from DomainKey when it is next read.
 */
using System;
using System.ComponentModel;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using CaldaTro.Common.Converters;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
 using Jalnora.Udm.Framework;
 using CaldaTro.Common;
 using CaldaTro.Common.Helpers;
 using CaldaTro.Common.Parts;
 using Jalnora.Common.Framework.Refactory;
 using Jalnora.Common;
 using Jalnora.Common.Helpers;

namespace CaldaTro.Common.Parts.SDT
{
    [ObjectPropertyDefinition("SDTITEM", DefinitionLoader = "CaldaTro.Resolvers.SDTITEMDefinitionLoader, CaldaTro.Resolvers")]
    [KBEntityDescriptor("SDTItemEntity")]
	[System.Runtime.InteropServices.Guid("F76E9340-BDB9-445d-8F81-CFD4DDD0B0F3")]
    [ObjectBaseType(ObjectBaseTypeValue.Basic)]
    [ObjectBaseType(ObjectBaseTypeValue.Domain)]
    [ObjectBaseType(ObjectBaseTypeValue.Structured)]
	[KmwElement(Name = "Item", IgnoreElementList = "type,lastUpdate,user")]
    public class SDTItemEntity : SDTEntity, IAttributeTypedObject, IDomainTypedObject, ITypedObject, INamedObject, IModelable
    {
        /// <summary>
        /// Shared lock across all instances, guarding the once-only definition extension.
        /// </summary>
        private static readonly object m_Sync = new object();

        internal SDTItemEntity(SDTStructurePart part)
			: base(part, typeof(SDTItemEntity).GUID)
		{ }

		#region extensions

        /// <summary>
        /// Static flag, so the extension below, including the base call, runs only for the first
        /// instance that gets here.
        /// </summary>
        private static bool m_ResolverAdded;
		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			lock (m_Sync)
			{
				if (!m_ResolverAdded)
				{
					base.ExtendObjectPropertyDefinition(propDefinition);
					PropDefinition propDescriptionDefinition = propDefinition.GetPropDefinition("Description");
					if (propDescriptionDefinition != null)
						propDescriptionDefinition.Resolvers.Insert(new SDTDescriptionDefaultResolver(), 0);

                    m_ResolverAdded = true;
				}
			}
		}

		private class SDTDescriptionDefaultResolver : IDefaultResolver
		{
            static readonly string[] m_Dependencies = new string[] { "ATTCUSTOMTYPE", "Name" };

			public bool GetDefaultValue(IPropertyBag properties, out object value)
			{
				// When VarBasedOn is null, the resolver returns false with an empty value;
				// otherwise it returns true with that reference's description.
				value = string.Empty;
				AttributeVariableReference varBasedOn = properties.GetPropertyValue<AttributeVariableReference>("VarBasedOn");
				if (varBasedOn != null)
				{
					value = varBasedOn.Description;
					return true;
				}

				return false;
			}

			public string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
		#endregion

		public KBModel Model
		{
			get { return base.Model as KBModel; }
		}


		#region Properties

		internal AttCustomType CustomType
		{
			get { return GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE"); }
		}

		public eDBType Type
		{
			// The custom type stores the data type as an int, which is cast to eDBType here.
			get { return (eDBType)CustomType.DataType; }
			set
			{
				// The value is read, changed and written back, so the change reaches the stored
				// property whether AttCustomType is a class or a struct. The write is silent, and
				// the modification is flagged separately through SetModeModified.
				AttCustomType attCustomType = CustomType;
				attCustomType.DataType = (int)value;
				SilentSetPropertyValue("ATTCUSTOMTYPE", attCustomType);
				SetModeModified(Modification.Related, null);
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

        public bool IsCollection
        {
            // Always false here; the setter throws NotSupportedException.
            get { return false; }
            set { throw new NotSupportedException(); }
        }

		public CaldaTro.Common.Objects.Domain DomainBasedOn
        {
            get
            {
                EntityKey currentDomainKey = this.DomainKey;
                Domain result = GetPropertyValue<Domain>("Domain");
                // Reloads when a key exists and the stored domain is missing or has a different
                // key, then stores the loaded domain. With no key, whatever is stored is returned.
                if ((currentDomainKey != null) && ((result == null) || (result.Key != currentDomainKey)))
                {
                    result = Domain.Get(this.Model, currentDomainKey.Id);
                    SetPropertyValue("Domain", result);
                }
                return result;
            }
            set
            {
                // This order is needed. The DomainKey setter goes through BasedOn, which clears
                // "Domain", so setting "Domain" first would lose the value.
                DomainKey = (value != null) ? value.Key : null;
                SetPropertyValue("Domain", value);
            }
        }

        [TypeConverter(typeof(DomainKeyConverter))]
        public EntityKey DomainKey
        {
			get { return GetPropertyValue<EntityKey>("DomainKey"); }

			set
			{
                // The setter does not write "DomainKey" directly; it only replaces idBasedOn.
                BasedOn = (value != null) ? new BasedOnReference(value) : null; 
			}
        }

        public CaldaTro.Common.Objects.Attribute AttributeBasedOn
        {
            get
            {
                BasedOnReference basedOn = this.BasedOn;
                // The attribute is looked up on every read, and only when the reference is of
                // attribute type; otherwise the result is null.
                return ((basedOn != null) && (basedOn.BasedOn == BasedOnType.Attribute)) ? CaldaTro.Common.Objects.Attribute.Get(this.Model, basedOn.ObjKey.Id) : null;
            }
            set
            {
                BasedOn = (value != null) ? new BasedOnReference(value.Key) : null;
            }
        }
        public BasedOnReference BasedOn
		{
			get { return GetPropertyValue<BasedOnReference>("idBasedOn"); }
			set 
            {
                SetPropertyValue("idBasedOn", value);
                // Clears the stored domain so that DomainBasedOn reloads it to match the new
                // reference.
                SetPropertyValue("Domain", null);
            }
		}

        #endregion

		protected override void SetInternalProperties()
		{
			base.SetInternalProperties();
			// Places the model in the internal bag. This also runs from the base constructor.
			InternalBag.SetPropertyValue("Model", this.Model);
		}

        /// <summary>
        /// Explicit ITypedObject.Id returns the base entity id.
        /// </summary>
        int ITypedObject.Id { get { return base.Id; } }

    }
}
