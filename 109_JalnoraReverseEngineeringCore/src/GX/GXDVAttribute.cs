/*
 * Links a data-view attribute's name and external name to an optional GXAttribute, which stays
 * null until assigned, so readers of Attribute must check for null.
 */
using System;

namespace Jalnora.ReverseEngineering.Core.GX
{
	/// <summary>
	/// Summary description for GXDVAttribute.
	/// </summary>
	public class GXDVAttribute
	{
		private string name;
		
		private string extName;
		
		private GXAttribute attribute;
		
		public GXDVAttribute()
		{
			this.name = "";
			this.extName = "";
			this.attribute = null;
		}
		
		public string Name
		{
			get{ return this.name; }
			set{ this.name = value; }
		}

		public string ExtName
		{
			get{ return this.extName; }
			set{ this.extName = value; }
		}

		public GXAttribute Attribute
		{
			get{ return this.attribute; }
			set{ this.attribute = value; }
		}
	}
}
