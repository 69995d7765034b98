/*
 * Loads the transactions of a model and builds their level structure from the knowledge base.
 * GetTransactions and GetNames each keep one cached list tagged with the model it was loaded for,
 * so asking for another model reloads it, and InitializeLookup drops both. LoadStructure reads the
 * top level first, then walks the structure rows. It adds each attribute to its level and reads
 * each sublevel as a child of its level. A row can only fill a level already attached, so the row
 * naming a sublevel must come before the rows that fill it.
 */
using System;
using System.Collections;
using System.Diagnostics;

namespace GXKnowledgeBase.Lookup
{ 
	internal sealed class TransactionLookup : BaseLookup
	{
		/// <summary>
		/// Level id read by LoadStructure as the top of a transaction structure.
		/// </summary>
		private const int k_FirstLevel = 1;
		private GXObjectList m_Transactions;
		private int m_TransactionsModel;
		private ArrayList m_TransactionNames;
		private int m_TransactionNamesModel;

		#region Constructor

		public TransactionLookup(KnowledgeBase kb): base(kb)	{}

		#endregion

		public override void InitializeLookup()
		{
			base.InitializeLookup();
			// Clearing both lists makes GetTransactions and GetNames reload on their next call;
			// the model tags need no reset because the null test comes first.
			m_Transactions = null;
			m_TransactionNames = null;
		}
		#region Public Methods

		public GXObjectList GetTransactions(int modelId)
		{
			//LOAD the Transactions
			if (m_Transactions == null || m_TransactionsModel != modelId)
			{						
				m_Transactions = m_KB.ObjectLookup.GetObjectsOfClass(modelId, GXClass.Transaction);
				// The cached list is sorted by name, so GetNames builds its names in the same
				// order.
				m_Transactions.SortByName();
				m_TransactionsModel = modelId;
			}
			return m_Transactions;
		}
		public GXObjectList GetPrivateTransactions( int modelid)
		{
			// Not cached: each call queries afresh.
			return m_KB.ObjectLookup.GetObjectsPrivateOfClass(modelid, GXClass.Transaction);
		}

		public ArrayList GetNames(int modelId)
		{
			//LOAD the Transaction names
			if (m_TransactionNames == null || m_TransactionNamesModel != modelId)
			{						
				m_TransactionNames = new ArrayList();
				// Goes through GetTransactions, so loading the names also fills or refreshes the
				// transaction cache for that model.
				GXObjectList transactions = GetTransactions(modelId);
				foreach(GXTransaction trn in transactions)
				{
					m_TransactionNames.Add(trn.Name);
				}
				m_TransactionNamesModel = modelId;
			}
			return m_TransactionNames;
		}


		public void LoadStructure(GXTransaction trn)
		{
			trn.Structure = GetLevel(trn, null, k_FirstLevel);
			using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("TrnStructure", string.Format("MdlId = {0} and TrnId = {1}", trn.Model, trn.Id)))
			{			
				while(query.Read())
				{				
					int trnLevelId = (int) query["TrnLvlId"];
					int objItmTyp =  (int) query["TrnItmTyp"];
					int objItmId = (int) query["TrnItmId"];
					bool isKey = ((int) query["TrnItmIsKey"] == 1);

					GXTrnLevel level = trn.GetLevel(trnLevelId);
					Trace.Assert(level != null);
					if (objItmTyp == (int)TrnStrIts.Attribute) //attribute is added to the level
					{						
						level.AddAttribute(m_KB.GetAttribute(trn.Model, objItmId, true), isKey);
					}
					else //level object is added as sublevel
					{
						// For a level row TrnItmId is the sublevel id, which is read with the
						// current level as its parent.
						level.AddLevel(GetLevel(trn, level, objItmId));
					}
				}
			}
		}

		private GXTrnLevel GetLevel(GXTransaction trn, GXTrnLevel parent, int levelId)
		{
			using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("TrnLvl", string.Format("MdlId={0} AND TrnId={1} AND TrnLvlId={2}", trn.Model, trn.Id, levelId)))			
			{
				if (query.Read())
				{
					GXTrnLevel level = new GXTrnLevel(trn, parent, levelId);
					// Name, description and description attribute are set only when the row has
					// those columns; a stored attribute id of 0 means no description attribute.
					if (query.HasColumn("LvlNam"))
					{
						level.Name = (string) query["LvlNam"];
					}
					if (query.HasColumn("LvlDsc"))
					{
						level.Description = (string) query["LvlDsc"];
					}
					if (query.HasColumn("LvlDscAttId"))
					{
						if ((int)query["LvlDscAttId"]!=0) 
							level.DescriptionAttribute = m_KB.GetAttribute(trn.Model, (int) query["LvlDscAttId"], true);
						else
							level.DescriptionAttribute = null;
					}
					return level;
				}
				else
				{
					// A missing level row throws instead of returning null, so no empty level is
					// attached to the structure.
					throw new KnowledgeBaseException(string.Format("Transaction Level {0}-{1} could not be read.", trn.Id, levelId));
				}
			} 
		}

		public GXTable GetTrnLevelTable(GXTrnLevel level)
		{
			using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("TrnLvl", string.Format("MdlId = {0} and TrnId = {1} and TrnLvlId = {2}", level.Transaction.Model, level.Transaction.Id, level.Id)))
			{
				if (query.Read())
				{					
					return m_KB.GetTable(level.Transaction.Model, (int) query["TblId"]);
				}
				else
				{
					throw new KnowledgeBaseException(string.Format("Transaction Level {0}-{1} does not have an associated table.", level.Transaction.Name, level.Id));
				}
			} 
		}

		public AttriList GetTransactionSuperKey(GXTransaction trn)
		{
			// Is the transaction based on an existing super key?
			int maxKeys = 0;
			// Keeps the highest count of positions where a superordination's subordinated
			// attribute equals the primary key attribute at the same index, then returns that many
			// leading key attributes. For example, key A,B,C with a superordination whose
			// subordinated attributes are A,B counts 2 and returns A,B.
			foreach (GXTableSubordination subordination in trn.Table.SuperordinatedTables)
			{
				// A superordination covering as many attributes as the whole key, or no more than
				// the best count so far, is skipped.
				if (subordination.SubordinationAttributes.Count < trn.PK.Count && 
					subordination.SubordinationAttributes.Count > maxKeys) 
				{

					int count = 0;
					for (int i = 0; i < subordination.SubordinationAttributes.Count; i++) 
					{
						if (subordination.SubordinationAttributes[i].SubordinatedAttribute.Equals(trn.PK[i])) count++;
					}
					if (count > maxKeys) maxKeys = count;
				}
			}

			AttriList attList = new AttriList();
			for (int i = 0; i < maxKeys; i++) 
				attList.Add(trn.PK[i]);

                   
			return attList;
		}

		#endregion
	}	
}
