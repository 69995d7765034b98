/*
 * Defines the typed TransferProp subclasses that SimpleTransfer carries as named properties: int,
 * bool, DateTime, Guid, long and an XML string. Each adds one public Value field and a
 * two-argument constructor that sets the inherited Name and the value. Each also has a
 * parameterless constructor for serializers and a ToString that returns the value's text.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace EldeRen.Server.Contracts
{
	[XmlType(Namespace = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	[DataContract]
	public class IntProp : TransferProp
	{
		[XmlElement(Order = 0)]
		[DataMember]
		public int Value;

		public IntProp(string name, int value)
		{
			this.Name = name;
			this.Value = value;
		}

		public override string ToString()
		{
			return Value.ToString();
		}

		public IntProp() {}
	}

	[XmlType(Namespace = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	[DataContract]
	public class BoolProp : TransferProp
	{
		[DataMember]
		[XmlElement(Order = 0)]
		public bool Value;

		public BoolProp(string name, bool value)
		{
			this.Name = name;
			this.Value = value;
		}

		public override string ToString()
		{
			return Value.ToString();
		}

		public BoolProp() {}
	}

	[XmlType(Namespace = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	[DataContract]
	public class DateTimeProp : TransferProp
	{
		[XmlElement(Order = 0)]
		[DataMember]
		public DateTime Value;
		/// <summary>
		/// Rejects any date whose Kind is not Utc, except exactly DateTime.MinValue and
		/// DateTime.MaxValue. A DateTime.Now value, whose Kind is Local, throws, while
		/// DateTime.UtcNow passes.
		/// </summary>
		public DateTimeProp(string name, DateTime value)
		{
			if(value!=DateTime.MinValue && value!= DateTime.MaxValue && value.Kind != DateTimeKind.Utc)
			{
				string message = string.Format("Date '{0}' is of kind '{1}' instead of 'UTC'. All dates must be set as Coordinated Universal Time (UTC)", value, value.Kind);
				throw new Exception(message);
			}
			
			this.Name = name;
			this.Value = value;
		}

		public override string ToString()
		{
			return Value.ToString();
		}

		/// <summary>
		/// Only the two-argument constructor enforces the UTC rule; this constructor and the public
		/// Value field store any Kind.
		/// </summary>
		public DateTimeProp() {}
	}

	[XmlType(Namespace = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	[DataContract]
	public class GuidProp : TransferProp
	{
		[XmlElement(Order = 0)]
		[DataMember]
		public Guid Value;
		public GuidProp(string name, Guid value)
		{
			this.Name = name;
			this.Value = value;
		}

		public override string ToString()
		{
			return Value.ToString();
		}

		public GuidProp() {}
	}

	[XmlType(Namespace = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	[DataContract]
	public class LongProp : TransferProp
	{
		[DataMember]
		[XmlElement(Order = 0)]
		public long Value;
		public LongProp(string name, long value)
		{
			this.Name = name;
			this.Value = value;
		}

		public override string ToString()
		{
			return Value.ToString();
		}

		public LongProp() {}
	}
	
	[XmlType(Namespace = "http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	[DataContract]
	public class XmlProp : TransferProp
	{
		[DataMember]
		[XmlElement(Order = 0)]
		public string Value;

		public XmlProp(string name, string value)
		{
			this.Name = name;
			this.Value = value;
		}

		public override string ToString()
		{
			// Returns the raw string, so ToString yields null when Value is null.
			return Value;
		}

		public XmlProp() {}
	}
}
