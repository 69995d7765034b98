/*
 * Leaf node of an SDT structure that wraps an SDTItemEntity (m_Content) and forwards its name,
 * data type and property-bag calls to it. At construction it subscribes to the entity's
 * PropertyValueChanged, so any property change on the entity calls the owning part's
 * OnDataChanged. XML serialization writes only the entity Id. On reading, the item finds the
 * stored entity in the model, copies it into a fresh entity bound to this part, and moves the
 * change subscription to that new entity.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Drawing.Design;
using Jalnora.Common.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Forms;
using Jalnora.Common.Services;
using Jalnora.Common;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Framework.Selection;
using Jalnora.Udm.Framework;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Structure;
using System.Xml.Serialization;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Kmw;

namespace CaldaTro.Common.Parts.SDT
{
	[TypeDescriptionProvider(typeof(SurrogateTypeDescriptionProvider<SDTItem>))]
	[KmwElement(UseElementRoot = false)]
	[ObjectBaseType(ObjectBaseTypeValue.Basic)]
	[ObjectBaseType(ObjectBaseTypeValue.Domain)]
	[ObjectBaseType(ObjectBaseTypeValue.Structured)]
	public class SDTItem : LeafItem<SDTItemEntity>, ISDTStructureItem, IStructureItem, IPropertyBag, IExtendsProperties, IAttributeTypedObject, IDomainTypedObject, ITypedObject, INamedObject, IModelable, IDescriptive
	{
		/// <summary>
		/// Owning structure part, used to reach the SDT and to report data changes.
		/// </summary>
		private readonly SDTStructurePart m_Structure;

		#region constructors

		public SDTItem(SDTStructurePart structurePart)
			: this(structurePart, new SDTItemEntity(structurePart))
		{ }

		internal SDTItem(SDTStructurePart structurePart, SDTItemEntity itemEntity)
			: base(itemEntity)
		{
			m_Structure = structurePart;

			// With a null entity, no change subscription is made.
			if (itemEntity != null)
				itemEntity.PropertyValueChanged += new PropertyValueChangedHandler(SDTItemEntity_PropertyValueChanged);
		}

		private void SDTItemEntity_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
		{
			// Every property change on the wrapped entity marks the whole structure's data as
			// changed.
			m_Structure.OnDataChanged();
		}

		#endregion


		#region ISDTStructureItem Members

		[Browsable(false)]
		public KBModel Model
		{
			// Resolved through the SDT, which is the part's KBObject cast with as.
			get { return SDT.Model; }
		}

		[Browsable(false)]
		int ITypedObject.Id
		{
			get { return ItemEntity.Id; }
		}

		[Browsable(false)]
		public CaldaTro.Common.Objects.SDT SDT
		{
			get { return SDTStructure.KBObject as CaldaTro.Common.Objects.SDT; }
		}

		[Browsable(false)]
		public SDTStructurePart SDTStructure
		{
			get { return m_Structure; }
		}

		#endregion


		#region ISDTItem Members

		/// <summary>
		/// The SDTEntity associated
		/// </summary>
        [Browsable(false)]
        [KmwElement(Name="Item", CustomPropertyFilterType = typeof(SDTEntityKmwPropertyFilter))]
		public SDTEntity ItemEntity
		{
			// Returns the same m_Content that SDTItemEntity exposes, typed here as the base
			// SDTEntity.
			get { return m_Content; }
		}

		/// <summary>
		/// Get/Set the Item Name 
		/// </summary>
        [Browsable(false)]
		public override string Name
		{
			get { return m_Content.Name; }
			set { m_Content.Name = value; }
		}

		/// <summary>
		/// Get/Set the Description
		/// </summary>
        [Browsable(false)]
		public string Description
		{
			get { return m_Content.Description; }
			set { m_Content.Description = value; }
		}

        [Browsable(false)]
		public string FullName
		{
			get
			{
				// With no parent, the result is the SDT name alone. Otherwise it is the parent's
				// full name, a dot and this name, so a parent "Sales.Lines" and an item "Qty" give
				// "Sales.Lines.Qty".
				if (Parent == null)
					return SDT.Name;

				return Parent.FullName + "." + Name;
			}
		}

		#endregion


		#region ISDTMember Members

        [Browsable(false)]
		public eDBType Type
		{
			// The typed members below only forward to the entity, which stores them as properties.
			get { return SDTItemEntity.Type; }
			set { SDTItemEntity.Type = value; }
		}

        [Browsable(false)]
		public int Length
		{
			get { return SDTItemEntity.Length; }
			set { SDTItemEntity.Length = value; }
		}

        [Browsable(false)]
		public int Decimals
		{
			get { return SDTItemEntity.Decimals; }
			set { SDTItemEntity.Decimals = value; }
		}

        [Browsable(false)]
		public bool Signed
		{
			get { return SDTItemEntity.Signed; }
			set { SDTItemEntity.Signed = value; }
		}

        [Browsable(false)]
		public CaldaTro.Common.Objects.Domain DomainBasedOn
		{
			get { return SDTItemEntity.DomainBasedOn; }
			set { SDTItemEntity.DomainBasedOn = value; }
		}

        [Browsable(false)]
		public BasedOnReference BasedOn
		{
			get { return SDTItemEntity.BasedOn; }
			set { SDTItemEntity.BasedOn = value; }
		}

        [Browsable(false)]
		public CaldaTro.Common.Objects.Attribute AttributeBasedOn
		{
			get { return SDTItemEntity.AttributeBasedOn; }
			set { SDTItemEntity.AttributeBasedOn = value; }
		}

        [Browsable(false)]
        internal SDTItemEntity SDTItemEntity
        {
            get { return m_Content; }
        }

		#endregion


		#region ISDTStructureItem Members

		[Browsable(false)]
		public SDTLevel Parent
		{
			// Returns null when the base parent is not an SDTLevel.
			get { return base.Parent as SDTLevel; }
			set { base.Parent = value; }
		}

		[Browsable(false)]
		public bool IsCollection
		{
			// Read through this item's property bag, and so from the entity's "AttCollection"
			// property; SDTItemEntity.IsCollection is a separate member.
			get { return this.GetPropertyValue<bool>("AttCollection"); }
			set { SetPropertyValue("AttCollection", value); }
		}

		[Browsable(false)]
		public string CollectionItemName
		{
			get { return this.SDTItemEntity.GetPropertyValue<string>("idCollectionItemName"); }
			set { this.SDTItemEntity.SetPropertyValue("idCollectionItemName", value); }
		}


		#endregion

		protected override void WriteItemInfo(XmlWriter writer)
		{
			// Only the Id is written, and ReadItemInfo depends on it to find the entity again.
			writer.WriteAttributeString("Id", m_Content.Id.ToString());
		}

		protected override void ReadItemInfo(XmlNode node)
		{
			// The Id attribute must be present and hold an integer, or the parse fails.
			int id = Int32.Parse(node.Attributes["Id"].Value);
			// Looks up the stored entity by the SDTItemEntity type GUID and its id.
			Entity obj = SDT.Model.Objects.GetEntity(typeof(SDTItemEntity).GUID, id);
			SDTItemEntity nc = new SDTItemEntity(m_Structure);
			// Copies the stored entity into a new entity bound to this item's structure part.
			Entity.LoadFrom(nc, obj);

			// Unsubscribes from the old entity so that it no longer triggers OnDataChanged.
			// Removing a new delegate works because delegates compare equal by target and method.
			if (m_Content != null)
				m_Content.PropertyValueChanged -= new PropertyValueChangedHandler(SDTItemEntity_PropertyValueChanged);

			m_Content = nc;

			nc.PropertyValueChanged += new PropertyValueChangedHandler(SDTItemEntity_PropertyValueChanged);
		}

		internal bool ValidateData(OutputMessages output)
		{
			bool r = true;

			// Each failed check adds an error to output and makes the result false.
			if (Name == String.Empty)
			{
				output.Add(new OutputError(Messages.SDTItemNameCannotBeEmpty));
				r = false;
			}

			return r;
		}

		#region IExtendsProperties Members

		public ICustomTypeDescriptor GetPropertiesExtender()
		{
			// The entity supplies the extra properties this item exposes.
			return m_Content;
		}

		#endregion

		#region IPropertyBag Members

		public object GetPropertyValue(string propName)
		{
			return m_Content.GetPropertyValue(propName);
		}

		public T GetPropertyValue<T>(string propName)
		{
			return m_Content.GetPropertyValue<T>(propName);
		}

		public void SetPropertyValue(string propName, object value)
		{
			m_Content.SetPropertyValue(propName, value);
		}

		public bool IsPropertyDefault(string propName)
		{
			return m_Content.IsPropertyDefault(propName);
		}

		public void ResetProperty(string propName)
		{
			m_Content.ResetProperty(propName);
		}

		public void Reset()
		{
			m_Content.Reset();
		}

		#endregion

		#region IDescriptive Members

		string IDescriptive.Type
		{
			get
			{
				// The type text shown depends on the collection flag.
				if (IsCollection)
					return Messages.SDTCollection;

				return Messages.SDTMember;
			}
		}

		string IDescriptive.Description
		{
			get { return Name; }
		}

		bool IDescriptive.IsReadOnly
		{
			// Read-only state follows the owning SDT.
			get { return SDT.IsReadOnly; }
		}

		#endregion
	}
}
