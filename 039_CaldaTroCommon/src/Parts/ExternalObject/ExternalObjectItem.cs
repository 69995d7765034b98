/*
 * Base class for the items of an external object structure, such as methods. It stores name,
 * description, internal type, external type and based-on reference as named entries in its
 * property bag. The ITypedObject members read and write through the ElderenType held in
 * ExoItemType, creating it first while that property still has its default value. Any property
 * change marks the owning structure dirty.
 */
using System;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using System.IO;
using Jalnora.Common;
using System.ComponentModel;
using CaldaTro.Common.Types;
using Jalnora.Common.Util;
using System.Xml;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Parts.ExternalObject
{
	[ObjectBaseType(ObjectBaseTypeValue.BusinessComponent)]
	[ObjectBaseType(ObjectBaseTypeValue.ExternalObject)]
	[ObjectBaseType(ObjectBaseTypeValue.StructuredLevel)]
	[ObjectBaseType(ObjectBaseTypeValue.Basic)]
	[ObjectBaseType(ObjectBaseTypeValue.Extended)]
	[ObjectBaseType(ObjectBaseTypeValue.Domain)]
	[ObjectBaseType(ObjectBaseTypeValue.Structured)]
	public abstract class ExternalObjectItem : PropertiesObject, IExternalObjectItem, IDomainTypedObject
	{
		[Browsable(false)]
		public abstract EXOStructurePart Structure { get; }

		public string Name
		{
			get { return GetPropertyValueString("IntName"); }
			set { SetPropertyValueString("IntName", value); }
		}

		public string Description
		{
			get { return GetPropertyValueString("ExoItemDesc"); }
			set { SetPropertyValueString("ExoItemDesc", value); }
		}

		public CaldaTro.Common.CustomTypes.ElderenType InternalType
		{
			get { return GetPropertyValue<CaldaTro.Common.CustomTypes.ElderenType>("ExoItemType"); }
			set { SetPropertyValue("ExoItemType", value); }
		}

		public string ExternalType
		{
			get { return GetPropertyValueString("ExoItemExtType"); }
			set { SetPropertyValueString("ExoItemExtType", value); }
		}

		public Jalnora.Architecture.Common.Objects.KBModel Model
		{
			get { return Structure.Model; }
		}

		/// <summary>
		/// Items have no id of their own, so the explicit implementation always reports 0.
		/// </summary>
		int ITypedObject.Id
		{
			get { return 0; }
		}		

		#region ITypedObject Members

		public eDBType Type
		{
			// Reads report CHARACTER with length 0, no decimals, unsigned and not a collection
			// while no internal type is set.
			get { return InternalType == null ? eDBType.CHARACTER : InternalType.DataType; }
			set
			{
				// While ExoItemType is still default, a new ElderenType is built for the data type
				// instead of changing a shared default value.
				if (IsPropertyDefault("ExoItemType"))
					InternalType = CaldaTro.Common.CustomTypes.ElderenType.Create(this, value);
				else
					InternalType.DataType = value;
			}
		}

		public int Length
		{
			get { return InternalType == null ? 0 : InternalType.Length; }
			set
			{
				// Same rule as Type: a default ExoItemType is replaced by a fresh ElderenType
				// owned by this item before the field is set.
				if (IsPropertyDefault("ExoItemType"))
					InternalType = new CaldaTro.Common.CustomTypes.ElderenType(this);
				InternalType.Length = value;
			}
		}

		public int Decimals
		{
			get { return InternalType == null ? 0 : InternalType.Decimals; }
			set
			{
				if (IsPropertyDefault("ExoItemType"))
					InternalType = new CaldaTro.Common.CustomTypes.ElderenType(this);
				InternalType.Decimals = value;
			}
		}

		public bool Signed
		{
			get { return InternalType == null ? false : InternalType.Signed; }
			set
			{
				if (IsPropertyDefault("ExoItemType"))
					InternalType = new CaldaTro.Common.CustomTypes.ElderenType(this);
				InternalType.Signed = value;
			}
		}

		public bool IsCollection
		{
			get { return InternalType == null ? false : InternalType.IsCollection; }
			set
			{
				if (IsPropertyDefault("ExoItemType"))
					InternalType = new CaldaTro.Common.CustomTypes.ElderenType(this);
				InternalType.IsCollection = value;
			}
		}

		#endregion

		#region IDomainTypedObject Members

		public CaldaTro.Common.Objects.Domain DomainBasedOn
		{
			get
			{
				// A reference whose key type is the Domain class is resolved by id first;
				// otherwise a reference of type Domain is resolved by name.
				CaldaTro.Common.CustomTypes.BasedOnReference bro = BasedOn;
				if (bro != null)
				{
					if (bro.ObjKey.Type.Equals(typeof(Domain).GUID))
						return Domain.Get(Model, bro.ObjKey.Id);
					if (bro.BasedOn == CaldaTro.Common.CustomTypes.BasedOnType.Domain)
						return Domain.Get(Model, bro.ObjName);
				}
				return null;
			}
			set
			{
				// Stores both the key and the name of the domain, so either lookup in the getter
				// can find it again.
				BasedOn = new CaldaTro.Common.CustomTypes.BasedOnReference(value.Key, value.Name);
			}
		}

		public CaldaTro.Common.CustomTypes.BasedOnReference BasedOn
		{
			get { return GetPropertyValue<CaldaTro.Common.CustomTypes.BasedOnReference>("ExoItemBasedOn"); }
			set { SetPropertyValue("ExoItemBasedOn", value); }
		}

		#endregion

		/// <summary>
		/// Marks the owning structure dirty; it does nothing when Structure is null.
		/// </summary>
		protected void OnChanged()
		{
			if (Structure != null)
				Structure.Dirty = true;
		}

		/// <summary>
		/// The base handler runs first, then the structure is marked dirty for every property
		/// change.
		/// </summary>
		protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
		{
			base.OnPropertyValueChanged(args);
			OnChanged();
		}

		public override string ToString()
		{
			return Name;
		}

		#region IExternalObjectItem Members

		/// <summary>
		/// The explicit interface members forward to the generic property-bag serialization of the
		/// base class.
		/// </summary>
		void IExternalObjectItem.SerializeToXml<TProperty>(XmlWriter writer)
		{
			SerializeToXml<TProperty>(writer);
		}

		void IExternalObjectItem.DeserializeFromXml<TProperty>(string xml)
		{
			DeserializeFromXml<TProperty>(xml);
		}

		#endregion
	}
}
