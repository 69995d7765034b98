/*
 * Records the redundancy and nullability of each transaction attribute when the item is first
 * read, and later applies them to another transaction through CopyExtraDataTo. Restore clears the
 * recorded data so that the next read records it again. KeepContent always reports true.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common;
using CaldaTro.Common.Enums;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects.Commands;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.KnowledgeManager.Resources;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Packages.KnowledgeManager.KmwActions;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Packages.KnowledgeManager.Services.ExportItems
{
	internal class TransactionExportItem : ExportItem
	{
		readonly List<EntityKey> m_RedundantAttributes;
		readonly Dictionary<EntityKey, TableAttribute.IsNullableValue> m_NullableAttributes;
		bool m_ExtraDataLoaded;

		public TransactionExportItem(string readerData, KMFileInfo kminfo)
			: base(readerData, ObjClass.Transaction, kminfo)
		{
			m_RedundantAttributes = new List<EntityKey>();
			m_NullableAttributes = new Dictionary<EntityKey, TableAttribute.IsNullableValue>();
			m_ExtraDataLoaded = false;
		}

		protected override void ReadData(KBObject kbObject)
		{
			base.ReadData(kbObject);
			// Only the first read is recorded; later reads leave the stored values unchanged until
			// Restore.
			if (!m_ExtraDataLoaded)
			{
				Transaction trn = (Transaction)kbObject;
				foreach (TransactionAttribute att in trn.Structure.GetAttributes())
				{
					// Keys are added with Add, so each attribute is expected only once in the
					// structure.
					m_NullableAttributes.Add(att.Key, att.IsNullable);
					if (att.IsRedundant)
						m_RedundantAttributes.Add(att.Key);
				}
				m_ExtraDataLoaded = true;
			}
		}

		/// <summary>
		/// ReadData must have run first, or the call throws. Attributes missing from the nullable
		/// map keep their current nullability. The result is true if any value changed.
		/// </summary>
		public bool CopyExtraDataTo(Transaction trn)
		{
			if (!m_ExtraDataLoaded)
				throw new InvalidOperationException(Messages.TrnTableDataNotLoaded);
			bool changed = false;
			foreach (TransactionAttribute trnAtt in trn.Structure.GetAttributes())
			{
				bool shouldBeRedundant = this.m_RedundantAttributes.Contains(trnAtt.Key);
				if (trnAtt.IsRedundant != shouldBeRedundant)
				{
					trnAtt.IsRedundant = shouldBeRedundant;
					changed = true;
				}
				if (m_NullableAttributes.ContainsKey(trnAtt.Key))
				{
					if (trnAtt.IsNullable != m_NullableAttributes[trnAtt.Key])
					{
						trnAtt.IsNullable = m_NullableAttributes[trnAtt.Key];
						changed = true;
					}
				}
			}
			return changed;
		}

		protected override internal bool KeepContent
		{
			get
			{
				return true;
			}
			// Assigned values are ignored.
			set
			{
				// uses always TRUE
			}
		}

		public override void Restore()
		{
			base.Restore();
			m_RedundantAttributes.Clear();
			m_NullableAttributes.Clear();
			m_ExtraDataLoaded = false;

		}

	}
}
