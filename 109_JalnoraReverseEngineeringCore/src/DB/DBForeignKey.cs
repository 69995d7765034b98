/*
 * Models one foreign key of a table: its database identifier, the referenced table and the local
 * DBFKAttribute members. Every instance takes a sequence number from a static counter, and Equals
 * compares only that number. The name-mapping methods read each member's link whose Id equals this
 * key's DBFKId, so every member needs such a link.
 */
using System;
using System.Collections;
using Jalnora.ReverseEngineering.Data;
using Jalnora.ReverseEngineering.Data.Query;

namespace Jalnora.ReverseEngineering.Core.DB
{
	public class DBForeignKey
	{
		//Attributes
		private string dbFKId;
		private long fkId;
		/// <summary>
		/// Shared by all instances, so sequence numbers are unique among keys created in the
		/// process and are not reset per table.
		/// </summary>
		private static long lastFKId = 0;
		private string fkTableName;
		private bool isSubtypeGroup;
		private DBAttributeCollection fkAttributes;		
		//Properties
		public DBForeignKey ()
		{
			dbFKId = "";
			// Post-increment: the first key created gets 0, the next 1, and so on.
			fkId = lastFKId ++;
			isSubtypeGroup = false;
			fkTableName = "";
			fkAttributes = new DBAttributeCollection();			
		}

		public DBForeignKey(string dbId, string tableName):this()
		{
			dbFKId = dbId;
			fkTableName = tableName;
		}

		public string DBFKId
		{
			get {return dbFKId;}
			set {dbFKId = value;}
		}

		public long FKId
		{
			get {return fkId;}		
		}

		public string FKTableName
		{
			get {return fkTableName;}
			set {fkTableName = value;}
		}

		public bool IsSubtypeGroup
		{
			get {return isSubtypeGroup;}
			set {isSubtypeGroup = value;}
		}


		public DBAttributeCollection FKAttributes
		{
			get {return fkAttributes;}
		}
			

		/// <summary>
		/// True when any member points at the same referenced attribute as fkAtt does through this
		/// key. Members are cast to DBFKAttribute, and a member or fkAtt without a link for dbFKId
		/// makes GetById return null, so the call throws.
		/// </summary>
		public bool HasAttributePointingSameAttribute (DBFKAttribute fkAtt)
		{
			DBFKAttribute att;
			IEnumerator myEnumerator = fkAttributes.GetEnumerator();
			while ( myEnumerator.MoveNext() )
			{
				att = (DBFKAttribute) myEnumerator.Current;		
				if (att.ForeignKeys.GetById(dbFKId).FKAttributeName.Equals(fkAtt.ForeignKeys.GetById(dbFKId).FKAttributeName))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Maps a referenced attribute name to the ExternalName of the local member pointing at it,
		/// or "" when none does.
		/// </summary>
		public string AttNameForFKAttribute(string fkAttName)
		{
			DBFKAttribute att;
			IEnumerator myEnumerator = fkAttributes.GetEnumerator();
			while ( myEnumerator.MoveNext() )
			{
				att = (DBFKAttribute) myEnumerator.Current;		
				if (att.ForeignKeys.GetById(dbFKId).FKAttributeName.Equals(fkAttName))
				{
					return att.ExternalName;
				}
			}
			return "";
		}

		/// <summary>
		/// Reverse of AttNameForFKAttribute: local ExternalName in, referenced attribute name out,
		/// "" when no member has that name.
		/// </summary>
		public string FKAttNameForAttribute(string attName)
		{
			DBFKAttribute att;
			IEnumerator myEnumerator = fkAttributes.GetEnumerator();
			while ( myEnumerator.MoveNext() )
			{
				att = (DBFKAttribute) myEnumerator.Current;		
				if (att.ExternalName.Equals(attName))
				{
					return att.ForeignKeys.GetById(dbFKId).FKAttributeName;
				}
			}
			return "";
		}

		/// <summary>
		/// Indicates whether another foreign key points to the same table.
		/// </summary>
		public bool PointsSameTable(DBForeignKey fKey)
		{
			return this.fkTableName.Equals(fKey.fkTableName);
		}

		#region Overriden methods
		//To avoid adding two or more times the dbId property.
		public override bool Equals(object obj)
		{
			// Casts the argument, so passing null or a non-DBForeignKey throws; two keys are equal
			// only when their sequence numbers match, even if their table or members differ.
			return (this.fkId == ((DBForeignKey) obj).fkId);
		}
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
		#endregion

	}
}
