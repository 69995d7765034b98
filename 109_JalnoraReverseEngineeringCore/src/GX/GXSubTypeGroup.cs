/*
 * An object tied to an associated table name (empty by default) that holds GXSubTypeAttribute
 * pairs; it returns true only from IsSubTypeGroup and uses the prefix "SG".
 */
using System;

namespace Jalnora.ReverseEngineering.Core.GX
{
	public class GXSubTypeGroup : GXObject
	{
		private string associatedDBTableName;
		private GXSubTypeAttributeCollection attributes;

		public GXSubTypeGroup()
		{
			associatedDBTableName = "";
			attributes = new GXSubTypeAttributeCollection();
		}
		public string AssociatedDBTableName
		{
			get
			{
				return associatedDBTableName;
			}
			set
			{
				associatedDBTableName = value;
			}
		}
		public GXSubTypeAttributeCollection Attributes
		{
			get
			{
				return attributes;
			}
			set
			{
				attributes = value;
			}
		}
		/// <summary>
		/// Returns the first pair whose Name equals attName with case counted, unlike
		/// StringUtil.EqualsIgnoreCase in GXObjectWAttributes; it returns null when none matches.
		/// Every stored Name must be non-null, because Equals is called on it.
		/// </summary>
		public GXSubTypeAttribute GetAttribute(string attName)
		{
			foreach (GXSubTypeAttribute attribute in attributes)
			{
				if (attribute.Name.Equals(attName))
					return attribute;
			}
			return null;
		}
		/// <summary>
		/// Returns true when any pair lists attName as its SuperType; with pairs (A, X) and (B, X),
		/// IsSupertype("X") is true and IsSupertype("A") is false.
		/// </summary>
		public bool IsSupertype(string attName)
		{
			foreach (GXSubTypeAttribute attribute in attributes)
			{
				if (attribute.SuperType.Equals(attName))
					return true;
			}
			return false;
		}
		public override bool IsTransaction()
		{
			return false;
		}
		public override bool IsDataView()
		{
			return false;
		}
		public override bool IsTable()
		{
			return false;
		}
		public override bool IsSubTypeGroup()
		{
			return true;
		}
		public override bool IsReport()
		{
			return false;
		}
		public override string ObjPreffix
		{
			get
			{
				return "SG";
			}
			set
			{
			}
		}
	}
}
