/*
 * Holds an attribute's type name, length and decimal count; a new instance describes a Numeric
 * type of length 4 with 0 decimals until set otherwise.
 */
using System;

namespace Jalnora.ReverseEngineering.Core.GX
{
	/// <summary>
	/// Summary description for GXDataType.
	/// </summary>
	public class GXDataType
	{
		
		private string type;
		
		private long length;
		
		private int decimals;
		
		public GXDataType()
		{
			type = "Numeric";
			length = 4;
			decimals = 0;
		}
		
		public string Type
		{
			get{ return type; }
			set{ type = value; }
		}
	
		public long Length
		{
			get{ return length; }
			set{ length = value; }
		}
		
		public int Decimals
		{
			get{ return decimals; }
			set{ decimals = value; }
		}
	}
}
