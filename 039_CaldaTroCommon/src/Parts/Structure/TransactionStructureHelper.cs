/*
 * Chooses the default description attribute for a transaction level. It prefers the first suitable
 * non-key attribute and otherwise falls back to the level's last primary key attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Graphs;
using System.Collections;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.Structure;
using Jalnora.Architecture.Common.CrossReference;

namespace CaldaTro.Common.Parts.Structure
{
	public static class TransactionStructureHelper
	{
		public static TransactionAttribute DefaultDescriptionAttribute(TransactionLevel level)
		{
			return DefaultDescriptionAttribute(level, null);
		}

		/// <summary>
		/// Skips keys, excluded attributes, binary, long text, audio and video types, and
		/// attributes that are missing from the table, external redundant or foreign keys. For
		/// example, with attributes CustomerId (key), Photo (binary), CountryId (foreign key) and
		/// CustomerName, the result is CustomerName.
		/// </summary>
		public static TransactionAttribute DefaultDescriptionAttribute(TransactionLevel level, IEnumerable<TransactionAttribute> excludeCandidates)
		{
			
			if(excludeCandidates == null)
				excludeCandidates = new List<TransactionAttribute>();
			
			// A level with no associated table gets no default, even when it has attributes.
			if(level.AssociatedTable == null)
				return null;

			foreach(TransactionAttribute attribute in level.Attributes)
			{
				if(attribute.IsKey || excludeCandidates.Contains(attribute))
					continue;
				if(attribute.Attribute.Type == eDBType.BINARY
				    || attribute.Attribute.Type == eDBType.LONGVARCHAR
				    || attribute.Attribute.Type == eDBType.AUDIO
				    || attribute.Attribute.Type == eDBType.VIDEO)
						continue;
				
				TableAttribute tableAtt = level.AssociatedTable.TableStructure.GetAttribute(attribute.Key);
				if(tableAtt == null || tableAtt.IsExternalRedundant || level.AssociatedTable.TableStructure.ForeignKeyAttributes.Contains(tableAtt))
					continue;

				return attribute;
			}

			// The last primary key is the fallback, unless it is excluded or is also a foreign key
			// in the table.
			if(level.PrimaryKey.Count > 0)
			{
				TransactionAttribute lastKey = level.PrimaryKey[level.PrimaryKey.Count - 1];
				if(!excludeCandidates.Contains(lastKey) && !level.AssociatedTable.TableStructure.ForeignKeyAttributes.Contains(lastKey.TableAttribute))
					return lastKey;
			}

			return null;
		}
	}
}
