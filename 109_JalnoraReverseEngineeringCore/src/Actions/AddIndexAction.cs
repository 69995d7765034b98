/*
 * Adds an index to the table and data view registered under ObjectName. Callers set the index
 * properties and add AttributeOrder entries that name external columns. Execute builds one
 * GXIndex, resolving each column again through the selected database object, and adds that same
 * instance to both containers.
 */
using System.Collections;
using Jalnora.ReverseEngineering.Core.GX;
using Jalnora.ReverseEngineering.Core.DB;

namespace Jalnora.ReverseEngineering.Core.Actions
{
	public class AddIndexAction : AddAction
	{
		private string indexName;
		private string recordFormat;
		private string externalName;
		private string uniqueDuplicate;
		private bool isPKIndex;
		private bool isFKIndex;
		private ArrayList attributes;

		public AddIndexAction()
		{
			// recordFormat defaults to an empty string; the other strings stay null until they are
			// set.
			recordFormat = "";
			attributes = new ArrayList();
		}

		public string IndexName
		{
			get
			{
				return indexName;
			}
			set
			{
				indexName = value;
			}
		}

		public string RecordFormat
		{
			get
			{
				return recordFormat;
			}
			set
			{
				recordFormat = value;
			}
		}

		public string ExternalName
		{
			get
			{
				return externalName;
			}
			set
			{
				externalName = value;
			}
		}

		public string UniqueDuplicate
		{
			get
			{
				return uniqueDuplicate;
			}
			set
			{
				uniqueDuplicate = value;
			}
		}

		public bool IsPKIndex
		{
			get
			{
				return isPKIndex;
			}
			set
			{
				isPKIndex = value;
			}
		}

		public bool IsFKIndex
		{
			get
			{
				return isFKIndex;
			}
			set
			{
				isFKIndex = value;
			}
		}

		public void AddAttribute(AttributeOrder attribute)
		{
			attributes.Add(attribute);
		}

		public ArrayList Attributes
		{
			get
			{
				return attributes;
			}
		}

		public override string Message
		{
			get
			{
				return "Adding index " + indexName + " to " + objectName;
			}
		}

		public override void Execute()
		{ 
			// The index is built before the lookups, so it is created even when neither container
			// exists, and is then dropped.
			GXIndex index = CreateIndex();
			GXTable table = GetTable(objectName);
			if (table != null)
			{
				table.Indexes.Add(index);
			}
			GXDataView dv = GetDataView(objectName);
			if (dv != null)
			{
				dv.Indexes.Add(index);
			}
		}

		private GXIndex CreateIndex()
		{
			GXIndex newIndex = new GXIndex();
			newIndex.Name = indexName;
			newIndex.RecordFormat = recordFormat;
			newIndex.ExternalName = externalName;
			newIndex.UniqueDuplicate = uniqueDuplicate;
			newIndex.IsPKIndex = isPKIndex;
			newIndex.IsFKIndex = isFKIndex;
			
			AddAttributesToIndex(newIndex);
            return newIndex;
		}

		/// <summary>
		/// For each entry, fetches the column by its external name and writes a new AttributeOrder
		/// with the column's analysis key name, its external name and the entry's order. The
		/// caller's entries are left unchanged, and the index keeps the list's order.
		/// </summary>
		private void AddAttributesToIndex(GXIndex newIndex)
		{
			AttributeOrder att;
			AttributeOrder attribute;
			// The database object is fetched once before the loop and reused for every column.
			DBObject dbo = DVGSystemClass.Instance.GetSelectedObject(externalObjectName);
			IEnumerator e = attributes.GetEnumerator();
			while (e.MoveNext())
			{
				att = (AttributeOrder)e.Current;
				attribute = new AttributeOrder();
                DBAttribute dba = dbo.GetAttribute(att.externalAttributeName);
				attribute.attributeName = dba.AnalysisKeyName;
				attribute.externalAttributeName = dba.ExternalName;
				attribute.order = att.order;
				newIndex.AddAttribute(attribute);
			}
		}

		public override string ToString(){
			return "Add the index " + IndexName + " to " + ObjectName;
		}
	}
} 
