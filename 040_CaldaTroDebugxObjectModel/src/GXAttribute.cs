using System;

using CaldaTro.Debugx.SpcParser;

namespace CaldaTro.Debugx.ObjectModel
{
	public class GXAttribute
	{
		private GXObject m_owner;
		private string m_name;
		private string m_description;
		private GXDataType m_datatype;
		private	int m_number;
		private string m_picture;

		/// <summary>
		/// GXAttribute constructor
		/// </summary>
		public GXAttribute(GXObject owner)
		{
			m_owner = owner;
		}

		/// <summary>
		/// GXObject that owns the GXAttribute
		/// </summary>
		public GXObject Owner
		{
			get { return m_owner; }
		}

		/// <summary>
		/// Name of the GXAttribute
		/// </summary>
		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		/// <summary>
		/// Description of the GXAttribute
		/// </summary>
		public string Description
		{
			get { return m_description; }
			set { m_description = value; }
		}

		/// <summary>
		/// GXAttribute datatype
		/// </summary>
		public GXDataType DataType
		{
			get { return m_datatype; }
			set { m_datatype = value; }
		}

		/// <summary>
		/// GXAttribute numeric ID
		/// </summary>
		public int Number
		{
			get { return m_number; }
			set { m_number = value; }
		}

		/// <summary>
		/// GXAttribute Picture
		/// </summary>
		public string Picture
		{
			get { return m_picture; }
			set { m_picture = value; }
		}

		/// <summary>
		/// Fill the GXAttribute information from the given Fact retrieved from a SPC file
		/// </summary>
		public void FromFact(Fact attri_i)
		{
			// Fills this instance in place, leaving Owner as it was set by the constructor.
			FromFactInternal(this, attri_i);
		}

		/// <summary>
		/// Builds a GXAttribute object from the given Fact retrieved from a SPC file
		/// </summary>
		public static GXAttribute FromFact(Fact attri_i, GXObject owner)
		{
			// The new attribute gets its owner here, since Owner has no setter.
			GXAttribute result = new GXAttribute(owner);
			FromFactInternal(result, attri_i);
			return result;
		}

		/// <summary>
		/// Expects argument 0 to be the attribute number and argument 1 a list holding name, type,
		/// length, decimals, picture and description at positions 0, 1, 2, 3, 4 and 6. A different
		/// shape throws an invalid cast or out of range exception.
		/// </summary>
		private static void FromFactInternal(GXAttribute attribute, Fact attri_i)
		{
			string sattrnumber = ((FactSimpleArgument)attri_i.Arguments[0]).Value;
			FactArgument dataTypeInfo = ((FactListArgument)attri_i.Arguments[1]).Arguments[1];
			FactSimpleArgument lengthInfo = (FactSimpleArgument)((FactListArgument)attri_i.Arguments[1]).Arguments[2];
			FactSimpleArgument decimalsInfo = (FactSimpleArgument)((FactListArgument)attri_i.Arguments[1]).Arguments[3];
			string attrDescription;
			// The description comes either as a plain value or wrapped in a fact whose first
			// argument holds the text.
			if (((FactListArgument)attri_i.Arguments[1]).Arguments[6] is FactSimpleArgument)
			{
				attrDescription = ((FactSimpleArgument)((FactListArgument)attri_i.Arguments[1]).Arguments[6]).Value;
			}
			else
			{
				attrDescription = ((FactSimpleArgument)((Fact)((FactListArgument)attri_i.Arguments[1]).Arguments[6]).Arguments[0]).Value;
			}
			string picture = ((FactSimpleArgument)((FactListArgument)attri_i.Arguments[1]).Arguments[4]).Value;

			// Throws if the number is not a valid integer; the attribute is then left partly
			// unchanged, since nothing has been assigned yet.
			attribute.Number = Int32.Parse(sattrnumber);
			attribute.Name = ((FactSimpleArgument)((FactListArgument)attri_i.Arguments[1]).Arguments[0]).Value;
			attribute.Description = attrDescription;
			// Attributes share the variable parser, so length and decimals are read only when the
			// type is recognised.
			attribute.DataType = GXDataType.ParseVariableDataType(dataTypeInfo, lengthInfo, decimalsInfo);
			attribute.Picture = picture;
		}
	}
}
