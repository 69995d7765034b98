/*
 * Represents a named variable owned by a VariablesPart and keeps almost all of its data as named
 * entries in the PropertiesObject property bag. The constructors bind it to the part's KBObject
 * and model, and the accessors read and write bag entries by key. Name is cached per bag and
 * refreshed by the change handler. Setting a domain key or an attribute both write the one
 * "idBasedOn" reference, and the resolved Domain is cached under "Domain". Equality combines Id
 * with the owning KBObject, while MoveToPart, Clone and CopyPropertiesFrom move or copy variables
 * between parts.
 */
using System;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Language.Service;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common.CustomTypes;
using System.ComponentModel;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Converters;

using CaldaTro.Common.Objects;
using Jalnora.Architecture.UI.Framework.Environment;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Variables;

using Jalnora.Architecture.Common.Entities;


using CaldaTro.Common.Wiki;
using CaldaTro.Common.Resources;
using Jalnora.Common.Helpers;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace CaldaTro.Common
{
	[ObjectBaseType(ObjectBaseTypeValue.BusinessComponent)]
	[ObjectPropertyDefinition("ATT" ,DefinitionLoader = "CaldaTro.Resolvers.ATTDefinitionLoader, CaldaTro.Resolvers")]
	[ObjectBaseType(ObjectBaseTypeValue.Basic)]
	[ObjectBaseType(ObjectBaseTypeValue.Extended)]
	[ObjectBaseType(ObjectBaseTypeValue.Structured)]
	[ObjectBaseType(ObjectBaseTypeValue.StructuredLevel)]
	[ObjectBaseType(ObjectBaseTypeValue.ExternalObject)]
	[KmwElement]
	public class Variable : PropertiesObject, IAttributeTypedObject, IDomainTypedObject, IDescriptive
	{
		VariablesPart m_Part;

		/// <summary>
		/// part must be non-null because its KBObject is read at once. m_Part is assigned first
		/// because the Model getter reaches the model through Part, so storing "Model" before that
		/// assignment would store null.
		/// </summary>
		public Variable(VariablesPart part) 
		{
			m_Part = part;
			base.SilentSetPropertyValue("EldeRenObject", part.KBObject);
			base.SilentSetPropertyValue("OBJ_TYPE", "id_OTYPE_VAR");
			base.InternalBag.SetPropertyValue("Model", Model);
		}

		public Variable(string name, VariablesPart part) : this(part)
		{
			Name = name;
		}

		#region IModelable Members
	    public KBModel Model
	    {
	        // Returns null whenever the variable has no part or the part has no KBObject.
	        get { return KBObject == null ? null : KBObject.Model; }
	    }
		# endregion

		public KBObject KBObject
		{
			get
			{
				if (Part == null)
				{
					return null;
				}
                return Part.KBObject;
			}
		}

		public VariablesPart Part
		{
			get
			{
				return m_Part;
			}
			internal set
			{
				m_Part = value;
			}
		}

		public int Id { get; set; }


		[KmwElement(Type = KmwElementType.Attribute)]
		public string Name
		{
            get
            {
                string name;
                // The cache is keyed by this bag. The setter does not write it directly;
                // OnPropertyValueChanged updates it when a "Name" change arrives.
                if (!ScopedValuesCache.TryGetValue(InternalBag, "Name", out name))
                {
                    name = GetPropertyValue<string>("Name");
                    ScopedValuesCache.SetValue(InternalBag, "Name", name);
                }
                return name;
            }
            set { SetPropertyValue("Name", value); }
		}

		public bool IsCollection
		{
			// Unlike the other accessors, this reads the raw indexer and unboxes it, so the stored
			// value must be a bool.
			get { return (bool)base["AttCollection"]; }
			set { SetPropertyValue("AttCollection", value); }
		}

		public string Description
		{
			get { return GetPropertyValue<string>("Description"); }
			set { SetPropertyValue("Description", value); }
		}

		private AttCustomType CustomType
		{
			get
			{
				return GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
			}
		}

		public eDBType Type
		{
			get
			{
				// The custom type keeps the data type as an int, which is cast to the eDBType enum
				// here.
				return (eDBType)this.CustomType.DataType;
			}

			set
			{
				// The setter changes the current custom type and writes it back with
				// SilentSetPropertyValue, the same call the constructor uses for its initial
				// values.
				AttCustomType customType = this.CustomType;
				customType.DataType = (int)value;
				SilentSetPropertyValue("ATTCUSTOMTYPE", customType);
			}
		}

		public bool IsStandard
		{
			get { return GetPropertyValue<bool>("IsStandardVariable"); }
			protected set { SetPropertyValue("IsStandardVariable", value); }
		}

		public bool IsAutoDefined
		{
			get { return GetPropertyValue<bool>("idIsAutoDefinedVariable"); }
			set { SetPropertyValue("idIsAutoDefinedVariable", value); }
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

		[TypeConverter(typeof(DomainConverter))]
		public Domain DomainBasedOn
		{
			get 
			{ 
				EntityKey key = this.DomainKey;
				Domain basedOn = GetPropertyValue<Domain>("Domain");
				// The stored Domain is re-fetched only when a key exists and the cached Domain is
				// missing or has another key. With no key, whatever is stored under "Domain" is
				// returned, possibly null.
				if (key != null)
				{
					if ((basedOn == null) || (basedOn.Key != key))
					{
						basedOn = Domain.Get(this.Model, key.Id);
						this.SetPropertyValue("Domain", basedOn);
					}
				}
				return basedOn; 
			}
			set
			{
                // The order matters because the DomainKey setter clears "Domain". Setting "Domain"
                // first would have that value wiped.
                this.DomainKey = value != null ? value.Key : null;
				SetPropertyValue("Domain", value);
			}
		}

		[TypeConverter(typeof(DomainKeyConverter))]
		public EntityKey DomainKey
		{
            get { return GetPropertyValue<EntityKey>("DomainKey"); }
			set
			{
                // This replaces any attribute basis, since both share "idBasedOn", and drops the
                // cached Domain so the next read resolves it again.
                SetPropertyValue("idBasedOn", value != null ? new BasedOnReference(value) : null);
				SetPropertyValue("Domain", null);
			}
		}

		public Attribute AttributeBasedOn
		{
			get
			{
                BasedOnReference reference = GetPropertyValue<BasedOnReference>("idBasedOn");
                // The attribute is looked up on every read and only when the reference is of
                // attribute type. A domain reference yields null.
                if ((reference != null) && (reference.BasedOn == BasedOnType.Attribute))
				{
                    return Attribute.Get(Model, reference.ObjKey.Id);
				}
				return null;
			}
			set
			{
				SetPropertyValue("idBasedOn", value != null ? new BasedOnReference(value.Key) : null);
			}
		}


		public void CopyPropertiesFrom(Variable var)
		{
			foreach (Property property in var.Properties)
			{
				// Only browsable, non-default properties other than Name are copied. For example,
				// a source with a set Length of 10 and a default Decimals copies Length alone, and
				// the target keeps its own name.
				if ((property.Name != "Name") && property.Context.PropertyDescriptor.IsBrowsable && !var.IsPropertyDefault(property.Name))
				{
					this.SetPropertyValue(property.Name, property.Value);
				}
			}
		}

		public Variable MoveToPart(VariablesPart varsPart, out bool isNew)
		{
			// An existing variable of the same name in the target part is reused. Otherwise a
			// standard name gets its standard definition, and any other name gets a fresh copy of
			// this variable's properties.
			Variable finalVar = varsPart.GetVariable(this.Name);
            if (finalVar == null)
            {
                if (VariableDefinition.IsStandard(this.Name))
                {
                    finalVar = VariableDefinition.DefineStandard(varsPart, this.Name);
                }
                else
                {
					finalVar = new Variable(this.Name, varsPart);
					finalVar.CopyPropertiesFrom(this);
                }
            }

			// The assignment also sets the out flag. Id 0 marks a variable that the part has not
			// yet stored, so only then is it added.
			if (isNew = (finalVar.Id == 0))
			{
				varsPart.Add(finalVar);
			}
			return finalVar;
		}

		public override bool Equals(object obj)
		{
			// Base equality is tried first, so the Id and KBObject comparison below runs only when
			// the base says the objects differ.
			if (base.Equals(obj))
			{
				return true;
			}

			if (obj == null)
			{
				return false;
			}

			if (this.GetType() != obj.GetType())
			{
				return false;
			}

			Variable right = (Variable)obj;
			return (this.Id == right.Id) && (this.KBObject.Equals(right.KBObject));
		}

		public override int GetHashCode()
		{
			// A nonzero Id mixes the owner's hash with the Id. Otherwise the base hash is used.
			if (this.Id != 0)
			{
				return this.KBObject.GetHashCode() ^ this.Id.GetHashCode();
			}

			return base.GetHashCode();
		}


		public static bool operator == (Variable left, Variable right)
		{
			// The casts to object keep these null checks from calling this operator again
			// recursively.
			if ((object)left == null && (object)right == null)
			{
				return true;
			}

			if ((object)left == null)
			{
				return false;
			}

			return left.Equals(right);
		}

		public static bool operator != (Variable left, Variable right)
		{
			return !(left == right);
		}

		#region Documentation

		HelpItemsCollection m_Items;
		WikiPage m_Page;

		[KmwCollection(CollectionName = "Help")]
		public HelpItemsCollection HelpItems
		{
            // The field is read without the lock first; InitHelpItems then creates the collection
            // at most once under the lock and hooks DataChanged a single time.
            get { return m_Items ?? this.InitHelpItems(); }
		}

        private HelpItemsCollection InitHelpItems()
        {
            lock (this)
            {
                if (m_Items == null)
                {
                    m_Items = new HelpItemsCollection();
                    m_Items.DataChanged += new EventHandler(Items_DataChanged);
                }
            }
            return m_Items;
        }

        [KmwElement(Name = "Documentation")]
		public WikiPage DocumentationPage
		{
			get { return m_Page ?? (m_Page = new WikiPage()); }
			internal set { m_Page = value; }
		}

        private void Items_DataChanged(object sender, EventArgs e)
        {
			// Any change to the help items is raised as a change of "idHELPSOURCE" with literal
			// new and old value strings.
			OnPropertyValueChanged(new PropertyValueChangedArgs(this, "idHELPSOURCE", "newvalue", "oldvalue"));
        }

		protected override void OnPropertyValueChanged(PropertyValueChangedArgs e)
		{
			base.OnPropertyValueChanged(e);
			if (e.Name == "idBasedOn")
			{
				// For an unsaved variable (Id 0) newly based on an attribute, the attribute's
				// description is copied in. The early return means a basis change never touches
				// the Name cache.
				if (this.Id == 0 && e.Value is BasedOnReference)
				{
					Attribute att = Jalnora.Architecture.Common.Objects.KBObject.Get(this.Model, (e.Value as BasedOnReference).ObjKey) as Attribute;
                    if (att != null)
                    {
                        base.SetPropertyValue("Description", att.Description);
                    }
                }
				return;
			}
			if (e.Name == "Name")
			{
				// This keeps the cached name used by the Name getter in step with the bag.
				ScopedValuesCache.SetValue(this.InternalBag, "Name", e.Value);
			}
		}
		#endregion

        public static bool IsValidName(string name)
        {
            return Entity.MatchesNameRegEx(name);
        }

		#region IDescriptive Members

		string IDescriptive.Type
		{
			get { return Messages.Variable; }
		}

		string IDescriptive.Description
		{
			get
			{
                string name = Name;
				// The name is shown with a leading "&": "Count" becomes "&Count", "&Count" stays
				// "&Count", and null stays null.
				return name == null ? name : (name.StartsWith("&") ? "" : "&") + name;			
			}
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		#endregion

        public Variable Clone(VariablesPart part)
        {
            // Copying is done by an XML round trip into a new variable on the given part. The
            // clone is then always marked non-standard.
            Variable newVar = new Variable(part);
            newVar.DeserializeFromXml(this.SerializeToXml());
            newVar.IsStandard = false;
            return newVar;
        }

        internal void ClearDirtyProperties()
        {
            // This exposes the protected base method to the assembly.
            base.ClearDirtyProperties();
        }
	}
}
