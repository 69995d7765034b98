using System;
using System.Collections;
using Jalnora.ReverseEngineering.Core.Actions;
using Jalnora.ReverseEngineering.Core.Warnings;
using Jalnora.ReverseEngineering.Data;
using Jalnora.ReverseEngineering.Data.Query;
using Jalnora.ReverseEngineering.Config;

namespace Jalnora.ReverseEngineering.Core.DB
{
	/// <summary>
	/// A table, or a table built from a view (IsViewMask), with its indexes and foreign keys.
	/// </summary>
	public class DBTable : DBObject
	{
		#region Attributes
		private DBIndexCollection indexes;
		private DBForeignKeyCollection foreignKeys; 
		private int lastFKId;
		private bool hasDataviewInKB;
		private bool isViewMask;	//indica si el DBTable se construyo a partir de un DBView
		private string synonymOf;
		#endregion

		#region Properties
		public DBTable()
		{
			indexes = new DBIndexCollection();
			foreignKeys = new DBForeignKeyCollection();
			lastFKId = 0;
			hasDataviewInKB = false;
			isViewMask = false;
			synonymOf = "";
		}

		public DBTable(DBView view):this()
		{
			isViewMask = true;
			synonymOf = "";
			Description = view.Description;
			RecordFormat = view.RecordFormat;
			Name = view.Name;
			ExternalName = view.ExternalName;
			LoadedFormKB = view.LoadedFormKB;
			Schema = view.Schema;
			AvoidChangesInAnalysis = view.AvoidChangesInAnalysis;
			// Shares the view's attribute collection rather than copying it.
			Attributes = view.Attributes;
		}

		public DBIndexCollection Indexes
		{
			get {return indexes;}
			set {indexes = value;}
		}

		public DBForeignKeyCollection ForeignKeys
		{
			get {return foreignKeys;}
		}

		public bool HasDataviewInKB
		{
			get {return hasDataviewInKB;}
			set {hasDataviewInKB = value;}
		}

		public bool IsViewMask
		{
			get {return isViewMask;}
			set {isViewMask = value;}
		}

		public string SynonymOf
		{
			get {return synonymOf;}
			set {synonymOf = value;}
		}
		#endregion

		#region Methods
		/// <summary>
		/// attName must exist by ExternalName. A plain attribute is first replaced by a
		/// DBFKAttribute in the same position, so that the cast below holds.
		/// </summary>
		public void AttributeAsFK(DBForeignKey foreignKey, string attName, string fkAttName)
		{
			DBAttribute att = GetAttribute(attName);			
			if (!att.IsForeignKey)
			{
				DBFKAttribute newAtt = new DBFKAttribute(att);
				newAtt.IsForeignKey = true;
				attributes.Replace(att, newAtt);
				att = newAtt;										
			}
			foreignKey.FKAttributes.Add(att);
			((DBFKAttribute) att).ForeignKeys.Add(new DBAttributeFK(foreignKey.DBFKId, foreignKey.FKTableName, fkAttName));

		}		

		public DBForeignKeyCollection GetFKsForAttribute(DBFKAttribute fkAtt)
		{
			DBForeignKeyCollection fks = new DBForeignKeyCollection();
			IEnumerator myEnumerator = foreignKeys.GetEnumerator();
			while ( myEnumerator.MoveNext() )
			{
				DBForeignKey fk = (DBForeignKey) myEnumerator.Current;
				if ( fk.FKAttributes.Contains(fkAtt) )
				{
					fks.Add(fk);
				}
			}			
			return fks;
		}

		
		public DBAttributeCollection GetKey()
		{
			DBAttributeCollection pk = new DBAttributeCollection();
			DBAttribute attribute;			
			IEnumerator myEnumerator = attributes.GetEnumerator();
			while ( myEnumerator.MoveNext() )
			{
				attribute = (DBAttribute) myEnumerator.Current;		
				if ( attribute.IsPrimaryKey )
				{
					pk.Add(attribute);
				}
			}			
			return pk;
		}

		public DBIndex GetIndex(string indexName)
		{
			DBIndex index;			
			IEnumerator myEnumerator = indexes.GetEnumerator();
			while ( myEnumerator.MoveNext() )
			{
				index = (DBIndex) myEnumerator.Current;		
				if ( index.ExternalName.Equals(indexName) )
				{
					return index;
				}
			}			
			return null;
		}

		/// <summary>
		/// Copies attributes, attributes characteristics and relations from another DBTable.
		/// </summary>
		public void CopyAttsAndRelationsFrom(DBTable dbTable)
		{
			//Tabla auxiliar que va a tener los atributos que necesitan ser actualizados
			DBAttributeCollection attsUpdated = new DBAttributeCollection();
			//Tabla auxiliar que va a tener los atributos que necesitan ser agregados
			DBAttributeCollection attsAdded = new DBAttributeCollection();

			//Obtengo los atributos que necesito actualizar y los que necesito agregar
			foreach (DBAttribute att in dbTable.Attributes)		
			{
				// Existing attributes matched by ExternalName are removed, and copies from the
				// source are appended to the end.
				DBAttribute attOld = GetAttribute(att.ExternalName);
				if (attOld != null)	//Si existe el atributo, lo agrego a la lista de atributos por actualizar 
					attsUpdated.Add(attOld);
				if (att.IsForeignKey)
					attsAdded.Add(new DBFKAttribute((DBFKAttribute) att));
				else
					attsAdded.Add(new DBAttribute(att));
			}

			//Elimino los atributos que voy a actualizar y luego agregar
			foreach (DBAttribute att in attsUpdated)
				attributes.Remove(att);

			// Replaced attributes therefore lose their original position in the list.
			foreach (DBAttribute att in attsAdded)
				attributes.Add(att);
			//Cambio las relaciones
			this.foreignKeys = dbTable.ForeignKeys;
			
		}

		/// <summary>
		/// Copies problem indexes (unique and duplicate) from another table.
		/// </summary>
		public void CopyIndexesFrom(DBTable dbTable)
		{
			//Tabla auxiliar que va a tener los indices que necesitan ser actualizados
			DBIndexCollection idxsUpdated = new DBIndexCollection();
			//Tabla auxiliar que va a tener los indices que necesitan ser agregados
			DBIndexCollection idxsAdded = new DBIndexCollection();

			//Obtengo los indices que necesito actualizar y los que necesito agregar
			foreach (DBIndex idx in dbTable.Indexes)		
			{
				//Copio solo los indices que son problemas, los otro (si son necesarios) estan bien
				if (!idx.UniqueDuplicate.Equals("Unique"))
				{
					DBIndex idxOld = GetIndex(idx.ExternalName);
					if (idxOld != null)	//Si existe el indice, lo agrego a la lista de indices por actualizar 
						idxsUpdated.Add(idxOld);
					idxsAdded.Add(new DBIndex(idx));
				}
			}

			//Elimino los indices que voy a actualizar y luego agregar
			foreach (DBIndex idx in idxsUpdated)
				indexes.Remove(idx);

			foreach (DBIndex idx in idxsAdded)
				indexes.Add(idx);
			
		}
		#endregion
				#region Miscelaneous Methods
		/// <summary>
		/// Returns the current value, then increments it; the first call returns 0. The count is
		/// kept per table.
		/// </summary>
		public int GetFKId()
		{
			return lastFKId ++;
		}
		#endregion

		public override bool IsView()
		{
			return false;
		}

		public override bool IsTable()
		{
			return true;
		}
	}
}
