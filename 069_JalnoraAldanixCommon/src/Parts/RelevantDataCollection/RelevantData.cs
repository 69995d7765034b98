/*
 * Holds one relevant-data item of a RelevantDataCollectionPart, keeping Guid, Id, Name and Length
 * in the inherited property bag. Model is taken from the part's KB object. The data type is stored
 * inside an AttCustomType value, and assigning it narrows the type to one of four allowed eDBType
 * values, using a fallback for any other. Decimals, Signed and IsCollection are fixed, and
 * equality compares names ignoring case.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;
using Jalnora.Aldanix.Common.Parts.RelevantDataCollection;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.RelevantDataCollection
{
	#region Exclude Basic Types
	[ExcludeBasicType((eDBType)254)]
	[ExcludeBasicType((eDBType)7)]
	[ExcludeBasicType((eDBType)14)]
	[ExcludeBasicType((eDBType)44)]
	[ExcludeBasicType((eDBType)250)]
	[ExcludeBasicType((eDBType)45)]
	[ExcludeBasicType((eDBType)10)]
	[ExcludeBasicType((eDBType)9)]
	[ExcludeBasicType((eDBType)247)]
	[ExcludeBasicType((eDBType)253)]
	[ExcludeBasicType((eDBType)252)]
	[ExcludeBasicType((eDBType)251)]
	[ExcludeBasicType((eDBType)256)]
	[ExcludeBasicType((eDBType)251)]
	[ExcludeBasicType((eDBType)249)]
	[ExcludeBasicType((eDBType)248)]
	[ExcludeBasicType((eDBType)8)]
	[ExcludeBasicType((eDBType)13)]
	[ExcludeBasicType((eDBType)11)]
	[ExcludeBasicType((eDBType)92)]
	[ExcludeBasicType((eDBType)93)]
	[ExcludeBasicType((eDBType)10)]
	[ExcludeBasicType((eDBType)255)]
	#endregion
	[ObjectPropertyDefinition("RelevantData", DefinitionLoader = "CaldaTro.Resolvers.RelevantDataDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	[ObjectBaseType(ObjectBaseTypeValue.Basic)]
	[WorkflowRuntimeEventHandler(WorkflowRuntimeEventType.DataChange, "PWFOnDataChange")]
	[KmwElement]
	public class RelevantData : PropertiesObject, ITypedObject
	{
		#region Members
		private readonly RelevantDataCollectionPart m_Part;
        #endregion

		#region Constructors

		public RelevantData(RelevantDataCollectionPart part)
		{
			// Every construction assigns a new Guid, so two instances never start with the same
			// one.
			Guid = Guid.NewGuid();
			m_Part = part;
			// Model dereferences the part, so without one the model is not copied into the bag.
			if (part != null)
			{
				InternalBag.SetPropertyValue("Model", Model);
			}
		}
        #endregion

		#region Properties
        public Guid Guid
		{
			get { return GetPropertyValue<Guid>("Guid"); }
			set { SetPropertyValue("Guid", value); }
        }
        public RelevantDataCollectionPart Part
		{
			get { return m_Part; }
		}

		private AttCustomType CustomType
		{
			get { AttCustomType type = GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE"); return type; }
		}
		#endregion

		#region Overrides
		public override bool Equals(object obj)
		{
			RelevantData rd = obj as RelevantData;
			if (rd == null)
			{
				return false;
			}
			// Compares upper-cased names. A null Name on either side throws a
			// NullReferenceException.
			return Name.ToUpper() == rd.Name.ToUpper();
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

		#region ITypedObject Members

		public int Id
		{
			get
			{
				return GetPropertyValue<int>("Id");
			}
			set
			{				
				SetPropertyValue("Id", value);
			}
		}

		public Jalnora.Architecture.Common.Objects.KBModel Model
		{
			// Throws a NullReferenceException when the item was built without a part.
			get { return m_Part.KBObject.Model; }
		}

		public eDBType Type
		{
			get
			{
				return (eDBType)this.CustomType.DataType;
			}
			set
			{
				// The custom type is read from the bag, its DataType changed, and the value
				// written back under "ATTCUSTOMTYPE" with SilentSetPropertyValue.
				AttCustomType type = this.CustomType;
				// Example: assigning (eDBType)12 stores 12, while assigning (eDBType)7 stores 5.
				type.DataType = (int)GetCompatibleType(value);
				SilentSetPropertyValue("ATTCUSTOMTYPE", type);
			}
		}

		public int Length
		{
			get
			{
				return GetPropertyValue<int>("Length");
			}
			set
			{
				SetPropertyValue("Length", value);
			}
		}

		public int Decimals
		{
			get
			{
				// Always 0, and assignments are ignored, as with Signed and IsCollection below.
				return 0;
			}
			set
			{
			}
		}

		public bool Signed
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public bool IsCollection
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public string Name
		{
			get
			{
				return GetPropertyValue<string>("Name");
			}
			set
			{
				SetPropertyValue("Name", value);
			}
		}

		#endregion

		/// <summary>
		/// Returns the type unchanged when it is one of the four listed values. Otherwise it
		/// returns (eDBType)5.
		/// </summary>
		private static eDBType GetCompatibleType(eDBType type)
		{
			eDBType[] validTypes = { (eDBType)4, (eDBType)5, (eDBType)6, (eDBType)12 };
			foreach (eDBType validType in validTypes)
			{
				if (type == validType)
				{
					return type;
				}
			}
			return (eDBType)5;
		}
	}
}
